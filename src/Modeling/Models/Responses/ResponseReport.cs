/*
 * Report from the modeling endpoint: per-operation log entries, totals of added, updated, deleted
 * and failed operations, and a comment.
 */
using System.Collections.Generic;

namespace FennoNor.Modeling.Models.Responses
{
    public class ResponseReport
    {
        public List<Logsrept> log { get; set; }

        public int totaladd { get; set; }

        public int totalupdata { get; set; }

        public int totaldelet { get; set; }

        public int totalerror { get; set; }

        public string coment { get; set; }
    }
}
