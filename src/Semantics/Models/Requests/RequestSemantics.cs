/*
 * Graph request with a key, two switches and its start elements, which are an empty list unless
 * set.
 */
using System.Collections.Generic;

namespace FennoNor.Semantics.Models.Requests
{
    public class RequestSemantics
    {
        public string Key { get; set; }
        public bool Binarization { get; set; }
        public bool Valmore { get; set; }
        public IEnumerable<SemanticsElement> SemanticsElement { get; set; } = new List<SemanticsElement>();
    }
}
