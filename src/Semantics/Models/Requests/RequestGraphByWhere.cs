using System.Collections.Generic;

namespace FennoNor.Semantics.Models.Requests
{
    /// <summary>
    /// Maps row field names to their accepted values, as FilterDictionary does for DoubleWhere.
    /// </summary>
    public class RequestGraphByWhere : RequestGraphList
    {
        public Dictionary<string, HashSet<string>> Where { get; set; }
    }
}
