namespace FennoNor.Semantics.Models
{
    /// <summary>
    /// A semantic row as the service stores it, every field as text; ID and ParentID are ids in the
    /// requested library.
    /// </summary>
    public class SemanticsConceptDB
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string Level { get; set; }
        public string Lib_A { get; set; }
        public string ID_A { get; set; }
        public string Lib_B { get; set; }
        public string ID_B { get; set; }
        public string Value_A { get; set; }
        public string Value_B { get; set; }
        public string Value_C { get; set; }
        public string Value_D { get; set; }
        public string Flag { get; set; }
    }
}
