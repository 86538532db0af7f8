namespace FennoNor.Const
{
    /// <summary>
    /// Const values are compiled into callers, so changes need dependents rebuilt.
    /// </summary>
    public class ToolsSemantics
    {
        /// <summary>
        /// 1763
        /// для License.Tools 
        /// </summary>
        public const ushort LicenseKeys = 1763;
    }
}
