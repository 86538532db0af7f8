/*
 * Pairs a library identifier with an integer action code; Permit holds a list of these.
 */
using SMLite.Models;

namespace FennoNor.Global.Models
{
    public class Gateway
    {
        public LibId LibId { get; set; }

        public int action { get; set; }
    }
}
