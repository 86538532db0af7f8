using System.Collections.Generic;

namespace FennoNor.Semantics.Models
{
    /// <summary>
    /// The SMIDs a graph starts from, narrowed by levels and libs, followed Deep steps.
    /// </summary>
    public class SemanticsElement
    {
        public IEnumerable<ulong> SMIDs { get; set; }
        public IEnumerable<ushort> Levels { get; set; } = new List<ushort>();
        public IEnumerable<ushort> Libs { get; set; } = new List<ushort>();
        public IEnumerable<ushort> Tools { get; set; } = new List<ushort>();
        public short Route { get; set; }
        public ushort Deep { get; set; }
    }
}
