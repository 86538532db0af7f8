/*
 * Request for GetNamesDB and GetNamesList, with the same fields as KeyLibIds: permit, identifiers
 * as long IDs, big IDs or lib/ID pairs, selected fields and locale settings. It defaults
 * responseTypeID to LongId instead of ILib, and longids may be any sequence.
 */
using FennoNor.Global.Models;
using FennoNor.Names.Models;
using System.Collections.Generic;

namespace FennoNor.Names.Models.Requests
{
    public class RequestNames
    {
        public IEnumerable<string> longids { get; set; }

        public Permit permit { get; set; }

        public List<string> bigids { get; set; }

        public List<Pair> libids { get; set; }

        public HashSet<string> SelectField { get; set; }

        public ResponseTypeID responseTypeID { get; set; } = ResponseTypeID.LongId;

        public string locale { get; set; }

        public HashSet<string> Locales { get; set; }

        public List<string> FirstLocales { get; set; }

        public bool isForcedDefaultLocale { get; set; } = false;
    }
}
