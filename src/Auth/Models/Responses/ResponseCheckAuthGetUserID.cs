/*
 * Result of the rights check: a user ID, which is zero on failure, plus an alert.
 */
using FennoNor.Global.Models;

namespace FennoNor.Auth.Models.Responses
{
    public class ResponseCheckAuthGetUserID
    {
        public uint UserID { get; set; }
        public Alert alert { get; set; }
    }
}
