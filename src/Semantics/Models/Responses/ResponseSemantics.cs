using FennoNor.Global.Models;
using System.Collections.Generic;

namespace FennoNor.Semantics.Models.Responses
{
    public class ResponseSemantics
    {
        public Alert Alert { get; set; }
        public List<SemanticsConcept> Semantics { get; set; }
        /// <summary>
        /// Level and name of each concept of the graph, by SMID.
        /// </summary>
        public Dictionary<ulong, ushort> Levels { get; set; }
        public Dictionary<ulong, string> Names { get; set; }
    }
}
