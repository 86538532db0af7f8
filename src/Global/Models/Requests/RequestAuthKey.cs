/*
 * Auth-key request type that adds nothing to its base RequestAuth.
 */
using UMKBRequests.Models.API.Semantic;

namespace FennoNor.Global.Models.Requests
{
    public class RequestAuthKey : RequestAuth
    {

    }
}
