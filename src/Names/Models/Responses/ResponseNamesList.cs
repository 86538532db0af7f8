/*
 * Result of GetNamesList: an alert and a map from ulong identifiers to name strings.
 */
using FennoNor.Global.Models;
using System.Collections.Generic;

namespace FennoNor.Names.Models.Responses
{
    public class ResponseNamesList
    {
        public Alert alert { get; set; }
        public Dictionary<ulong, string> result { get; set; }
    }
}
