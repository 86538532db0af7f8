/*
 * Input to GetDateList: the permit, the SMIDs to look up and the field names to select.
 * responseTypeID defaults to LongId.
 */
using FennoNor.Global.Models;
using System.Collections.Generic;

namespace FennoNor.Date.Models.Requests
{
    public class RequestDate
    {
        public Permit Permit { get; set; }
        public Names.Models.ResponseTypeID responseTypeID { get; set; } = Names.Models.ResponseTypeID.LongId;
        public IEnumerable<ulong> SMIDs { get; set; }

        public IEnumerable<string> SelectField { get; set; }
    }
}
