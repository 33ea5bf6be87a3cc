namespace Zalvotia.Ics.Blend.Localization;

/// <summary>The Blend module's texts, in BlendResource.resx beside this class.</summary>
public class BlendResource
{
}
