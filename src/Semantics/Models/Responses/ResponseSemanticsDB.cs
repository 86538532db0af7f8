/*
 * Answer of a row listing: an alert and the rows, every field held as text.
 */
using FennoNor.Global.Models;
using System.Collections.Generic;

namespace FennoNor.Semantics.Models.Responses
{
    public class ResponseSemanticsDB
    {
        public Alert Alert { get; set; }
        public List<SemanticsConceptDB> Result { get; set; }
    }
}
