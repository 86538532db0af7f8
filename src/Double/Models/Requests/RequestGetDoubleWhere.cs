/*
 * Body posted to the double-where service: credentials plus, per lib key, a map from field names
 * to value sets.
 */
using FennoNor.Double.Models.Kludge;
using System;
using System.Collections.Generic;

namespace FennoNor.Double.Models.Requests
{
    public class RequestGetDoubleWhere
    {
        public string Key { get; set; }
        public string Login { get; set; }
        public string Authkey { get; set; }
        public Dictionary<ushort, Dictionary<string, HashSet<string>>> Request { get; set; }
    }
}
