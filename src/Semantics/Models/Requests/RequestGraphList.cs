/*
 * Carries the library number; RequestGraphByWhere adds a field filter to it.
 */
namespace FennoNor.Semantics.Models.Requests
{
    public class RequestGraphList
    {
        public ushort Lib { get; set; }
    }
}
