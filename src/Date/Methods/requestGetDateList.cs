using FennoNor.Global.Models;
using System.Collections.Generic;

namespace FennoNor.Date.Methods
{
    /// <summary>
    /// Wire body for GetDateList, serialized with Newtonsoft using these exact property names.
    /// </summary>
    internal class requestGetDateList
    {
        public Permit permit { get; set; }
        /// <summary>
        /// Date.GetDateList fills only bigids and leaves libids null.
        /// </summary>
        public IEnumerable<string> libids { get; set; }
        public IEnumerable<string> bigids { get; set; }

        /// <summary>
        /// Для того чтобы установить формат возвражаемых Id (lib id, или Bigid) 
        /// </summary>
        public Names.Models.ResponseTypeID responseTypeID { get; set; }

        public IEnumerable<string> SelectField { get; set; }
    }
}
