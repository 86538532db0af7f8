/*
 * One date-valued field record. GetDateList groups these records by the SMID built from lib and
 * master_id.
 */
using System;

namespace FennoNor.Date.Models
{
    public class FieldsDate
    {
        public ushort lib { get; set; }
        public uint id { get; set; }
        public uint master_id { get; set; }
        public string field { get; set; }
        public DateTime value { get; set; }
        public string weight { get; set; }
        public string source_id { get; set; }
    }
}
