/*
 * A plain mutable record of public fields with no methods, so anything that reads or writes it
 * reaches every field directly.
 */
using System.Collections.Generic;

namespace FennoNor.Modeling.Models
{
    /// <summary>
    /// There is no constructor, so string fields start as null and numeric fields as 0 until a
    /// caller assigns them.
    /// </summary>
    public class fieldsGARDELIA
    {
        public string action ;
        public int mode ;
        public string model ;
        public int user ;
        /// <summary>
        /// Unlike the string fields lib_a, lib_b, lib_1 and lib_2, this one is a ushort, limited to
        /// 0 through 65535.
        /// </summary>
        public ushort lib ;
        public string where ;
        public string csv_id ;
        /// <summary>
        /// Only id is an int; every other id-like field here is a string.
        /// </summary>
        public int id ;
        public string csv_parent_id ;
        public string parent_id ;
        public string sort ;
        public string level ;
        public string nature ;
        public string code ;
        public string csv_id_a ;
        public string lib_a ;
        public string id_a ;
        public string csv_id_b ;
        public string lib_b ;
        public string id_b ;
        public string sex ;
        public string value_a ;
        public string value_b ;
        public string value_c ;
        public string value_d ;
        public string ratio ;
        public string confirmed ;
        public string count ;
        public string flag ;
        public string csv_master_id ;
        public string master_id ;
        public string lang ;
        public string field ;
        public string text ;
        public string weight ;
        public string popularity ;
        public string value ;
        public string source_id ;
        public string row ;
        public string column ;
        public string type ;
        public string value_1 ;
        public string value_2 ;
        public string value_3 ;
        public string value_4 ;
        public string lib_1 ;
        public string id_1 ;
        public string lib_2 ;
        public string id_2 ;
        public string fs ;
        public string user_id ;
        public string self_rating ;
        public string not_confirmed ;
        public string comment;
        public int kluch;

        /// <summary>
        /// This is the only field given a starting value, so each instance has its own empty list
        /// and callers can Add to it without a null check.
        /// </summary>
        public List<string[]> stray_field = new List<string[]>();
    }
}
