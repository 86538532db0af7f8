/*
 * Graph request with one start element, beside RequestSemantics, which takes several.
 */
namespace FennoNor.Semantics.Models.Requests
{
    public class RequestSemanticSingle
    {
        public string Key { get; set; }
        public bool Binarization { get; set; }
        public SemanticsElementSingle SemanticsElementSingle { get; set; }
    }
}
