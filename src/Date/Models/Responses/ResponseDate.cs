/*
 * Date lookup result: an alert plus field lists keyed by SMID. Result may be null when the alert
 * reports a failure.
 */
using FennoNor.Global.Models;
using System.Collections.Generic;

namespace FennoNor.Date.Models.Responses
{
    public class ResponseDate
    {
        public Alert Alert { get; set; }
        public Dictionary<ulong, List<FieldsDate>> Result { get; set; }
    }
}
