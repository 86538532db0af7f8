/*
 * Posts a filter request for double-valued fields to the remote double-where service and returns
 * its deserialized reply. Get picks the endpoint through GetUri and sends the request as JSON. A
 * null request or an empty reply becomes a BadRequest alert.
 */
using Newtonsoft.Json;
using FennoNor.Double.Models.Requests;
using FennoNor.Double.Models.Responses;
using FennoNor.Global.Models;
using SMUtility;

namespace FennoNor.Double.Methods
{
    public static class DoubleWhere
    {
        const string Path = "/API/UMKB/GetDoubleWhere";

        private static string GetUri(Config.Server connectConfig)
        {
            switch (connectConfig)
            {
                case Config.Server.Dev:
                    return $"https://dev.umkb.example{Path}";
                case Config.Server.Prod:
                    return $"https://umkb.example{Path}";
                default:
                    // Unknown servers give a null endpoint, which is passed to the post as is.
                    return null;
            }
        }

        public static ResponseGetDoubleWhere Get(RequestGetDoubleWhere request, Config.Server server)
        {
            if (request == null)
                return new ResponseGetDoubleWhere
                {
                    Alert = Alert.BadRequest()
                };

            WebUtility.Result result = WebUtility.Post(GetUri(server), JsonConvert.SerializeObject(request), "application/json");

            if (string.IsNullOrEmpty(result.Answer))
            {
                return new ResponseGetDoubleWhere
                {
                    Alert = Alert.BadRequest()
                };
            }

            // The reply is returned exactly as deserialized, with no catch. A malformed answer
            // therefore throws to the caller, and a JSON null reply returns null.
            return JsonConvert.DeserializeObject<ResponseGetDoubleWhere>(result.Answer);
        }
    }
}
