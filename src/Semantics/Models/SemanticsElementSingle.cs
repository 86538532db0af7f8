namespace FennoNor.Semantics.Models
{
    /// <summary>
    /// The element of a single-graph request.
    /// </summary>
    public class SemanticsElementSingle : SemanticsElement
    {
    }
}
