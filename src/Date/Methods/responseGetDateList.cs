/*
 * Wire shape of the date-list reply: a list of alerts and a list of field lists, which GetDateList
 * flattens.
 */
using FennoNor.Date.Models;
using FennoNor.Global.Models;
using System.Collections.Generic;

namespace FennoNor.Date.Methods
{
    public class responseGetDateList
    {
        public List<Alert> alerts { get; set; }
        public List<List<FieldsDate>> result { get; set; }
    }
}
