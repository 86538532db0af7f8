/*
 * Gives the library's Libids type a name in this namespace without adding members.
 */
using UMKBRequests.Models.API.Codes;

namespace FennoNor.Global.Models
{
    public class LibID : Libids
    {
    }
}
