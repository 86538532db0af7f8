/*
 * Access data sent with requests: key, login, auth key and application, allowed gateways and
 * lib/ID pairs, an optional request count and function numbers. ModelingNames sends the key.
 */
using System.Collections.Generic;

namespace FennoNor.Global.Models
{
    public class Permit
    {
        public string key { get; set; }

        public string login { get; set; }

        public string authkey { get; set; }

        public string application { get; set; }

        public List<Gateway> gateway { get; set; }

        public List<Pair> libids { get; set; }

        public uint? RequestCount { get; set; }

        public ICollection<uint> Functions { get; set; }
    }
}
