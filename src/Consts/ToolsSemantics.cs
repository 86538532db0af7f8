/*
 * Holds a single numeric constant, LicenseKeys, with the value 1763.
 */
namespace FennoNor.Consts
{
    public class ToolsSemantics
    {
        public const ushort LicenseKeys = 1763;
    }
}
