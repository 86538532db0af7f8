/*
 * Data contract for a modeling reply: a main alert, an alert list, a log, counts of added,
 * updated, deleted and failed items, and a comment. The DataMember names fix the JSON keys, which
 * both DataContractSerializer and Json.NET honor. Renaming a property therefore does not change
 * the wire format.
 */
using FennoNor.Modeling.Models;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FennoNor.Global.Models
{
    [DataContract]
    public class ResponseModeling
    {
        [DataMember(Name = "alert")]
        public Alert Alert { get; set; }
        [DataMember(Name = "alerts")]
        public List<Alert> Alerts { get; set; }
        [DataMember(Name = "log")]
        public List<Logsrept> log { get; set; }
        [DataMember(Name = "totaladd")]
        public int totaladd { get; set; }
        [DataMember(Name = "totalupdata")]
        public int totalupdata { get; set; }
        [DataMember(Name = "totaldelet")]
        public int totaldelet { get; set; }
        [DataMember(Name = "totalerror")]
        public int totalerror { get; set; }
        [DataMember(Name = "coment")]
        public string coment { get; set; }
    }
}
