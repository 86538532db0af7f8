/*
 * One name record as exchanged with the names API and used by ModelingNames: library, record and
 * master IDs, language, field, text, weight and popularity.
 */
namespace FennoNor.Names.Models
{
    public class FieldsNames
    {
        public ushort lib { get; set; }
        public uint id { get; set; }
        public uint master_id { get; set; }
        public string lang { get; set; }
        public string field { get; set; }
        public string text { get; set; }
        public byte weight { get; set; }
        public string popularity { get; set; }
    }
}
