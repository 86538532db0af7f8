/*
 * Request shape for selecting records: a permit, identifiers as big IDs, long IDs or lib/ID pairs,
 * the fields to return, the ID form of the response (ILib by default), and locale preferences with
 * an option to force the default locale.
 */
using FennoNor.Names.Models;
using System.Collections.Generic;

namespace FennoNor.Global.Models
{
    public class KeyLibIds
    {
        public Permit permit { get; set; }

        public List<string> bigids { get; set; }

        public List<string> longids { get; set; }

        public List<Pair> libids { get; set; }

        public HashSet<string> SelectField { get; set; }

        public ResponseTypeID responseTypeID { get; set; } = ResponseTypeID.ILib;

        public string locale { get; set; }

        public HashSet<string> Locales { get; set; }

        public List<string> FirstLocales { get; set; }

        public bool isForcedDefaultLocale { get; set; } = false;
    }
}
