/*
 * Double-where reply: an alert and records under ushort keys. Result stays null on local
 * BadRequest replies.
 */
using FennoNor.Global.Models;
using System.Collections.Generic;

namespace FennoNor.Double.Models.Responses
{
    public class ResponseGetDoubleWhere
    {
        public Alert Alert { get; set; }
        public Dictionary<ushort, List<FieldsDouble>> Result { get; set; }
    }
}
