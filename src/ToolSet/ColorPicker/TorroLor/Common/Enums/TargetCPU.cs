/*
 * Processor targets with explicit values, so each member keeps its number even if the members are
 * reordered.
 */
namespace ToolSet.ColorPicker.TorroLor.Common.Enums
{
    public enum TargetCPU
    {
        AnyCPU = 0,
        x86 = 1,
        x64 = 2,
    }
}
