/*
 * Posts a meaning-object parsing request as JSON to the server's MeaningObjects endpoint and
 * returns the parsed result. A transport error, an empty answer, unparseable JSON or any other
 * thrown exception comes back as a ResponseMeaningObjects with a BadRequest alert and the
 * exception, instead of propagating. A successful result gets an OK alert.
 */
using Newtonsoft.Json;
using FennoNor.Global.Models;
using FennoNor.MeaningObjects.Models;
using FennoNor.MeaningObjects.Models.Requests;
using FennoNor.MeaningObjects.Models.Responses;
using SMUtility;
using System.Net.Http;

namespace FennoNor.MeaningObjects.Methods
{
    public static class MeaningObject
    {
        /// <summary>
        /// Servers other than Dev and Prod give an empty string.
        /// </summary>
        private static string UriMeaningObjects(Config.Server Server)
        {
            switch (Server)
            {
                case Config.Server.Dev: return "https://dev.kb.example/api/pars/MeaningObjects";
                case Config.Server.Prod: return "https://kb.example/api/pars/MeaningObjects";
                default: return "";
            }
        }

        public static ResponseMeaningObjects Get(RequestMeaningObjects request, Config.Server server)
        {
            try
            {
                var result = UMKBRequests.WebUtils.Post(UriMeaningObjects(server), JsonConvert.SerializeObject(request), "application/json", 1200000);
                // An error reported in the result is returned at once, without going through the
                // catch.
                if (result.Exception != null)
                    return new ResponseMeaningObjects { Alert = Alert.BadRequest(result.Exception.Message), Exception = result.Exception };

                // Throwing here sends empty answers to the catch below, so they get the same
                // response shape as other failures.
                if (string.IsNullOrEmpty(result.Answer))
                    throw new System.Exception("Answer is null or empty!");
                var response = JsonConvert.DeserializeObject<ResponseMeaningObjects>(result.Answer);
                if (response == null)
                    throw new System.Exception("Couldn't parse json response to \"ResponseMeaningObjects\"!");

                // Set after deserialization, so it replaces any alert value the JSON carried.
                response.Alert = Alert.OK();
                return response;
            }
            catch (System.Exception ex)
            {
                return new ResponseMeaningObjects { Alert = Alert.BadRequest(ex.Message), Exception = ex };
            }
        }
    }
}
