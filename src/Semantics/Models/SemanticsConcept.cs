using FennoNor.Global.Models;

namespace FennoNor.Semantics.Models
{
    /// <summary>
    /// One row of a semantic graph. Its own id comes from ASMObject; the linked concepts A and B are
    /// SMIDs, and 0 stands for none.
    /// </summary>
    public class SemanticsConcept : ASMObject
    {
        public ulong ParentSMID { get; set; }
        public ushort Level { get; set; }
        public ulong SMID_A { get; set; }
        public ulong SMID_B { get; set; }
        public ushort Level_A { get; set; }
        public ushort Level_B { get; set; }
        public double? Value_A { get; set; }
        public double? Value_B { get; set; }
        public double? Value_C { get; set; }
        public double? Value_D { get; set; }
        public short Route { get; set; }
        public ushort Deep { get; set; }
        public ushort Type { get; set; }
        public bool Flag { get; set; }
    }
}
