namespace Zalvotia.Ics.Blend.Web.Options;

/// <summary>Bound from the "BlendWeb" settings section.</summary>
public class BlendWebOptions
{
    /// <summary>Shows only the Weixin menu instead of the normal one.</summary>
    public bool WeixinMode { get; set; }
}
