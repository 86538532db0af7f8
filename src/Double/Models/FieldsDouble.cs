/*
 * One double-valued field record, listed under a ushort key in ResponseGetDoubleWhere's Result.
 */
namespace FennoNor.Double.Models
{
    public class FieldsDouble
    {
        public ushort Lib { get; set; }
        public uint id { get; set; }
        public uint master_id { get; set; }
        public string field { get; set; }
        public double value { get; set; }
        public string weight { get; set; }
        public string source_id { get; set; }
    }
}
