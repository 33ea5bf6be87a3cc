/*
 * Permission names, built from the group, so records give "Blend.Records".
 */
namespace Zalvotia.Ics.Blend;

public static class BlendPermissions
{
    public const string GroupName = "Blend";

    public static class Records
    {
        public const string Default = GroupName + ".Records";
    }
}
