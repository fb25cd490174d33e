/*
 * Three version states, numbered implicitly from zero in declaration order.
 */
namespace ToolSet.ColorPicker.TorroLor.Common.Enums
{
    public enum VersionStatus
    {
        Newer,
        UpToDate,
        Outdated,
    }
}
