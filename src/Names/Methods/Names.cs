/*
 * Fetches names from the server with two JSON POST calls that share one pattern. A null request or
 * an empty answer returns a response holding a default BadRequest alert; otherwise the answer is
 * deserialized as is. GetNamesDB returns lists of name fields under each key, and GetNamesList
 * returns a map from ulong IDs to strings. Failures while posting or parsing are not caught.
 */
using FennoNor.Global.Models;
using Newtonsoft.Json;
using SMUtility;
using FennoNor.Names.Models;
using FennoNor.Names.Models.Responses;
using FennoNor.Names.Models.Requests;

namespace FennoNor.Names.Methods
{
    public static class Names
    {
        /// <summary>
        /// Servers other than Dev and Prod give an empty string; the same holds for the list URI
        /// below.
        /// </summary>
        private static string GetUriGetNameDB(Config.Server server)
        {
            switch (server)
            {
                case Config.Server.Dev: return "https://dev.kb.example/api/umkb/GetNamesDB";
                case Config.Server.Prod: return "https://kb.example/api/umkb/GetNamesDB";
                default: return "";
            }
        }

        private static string GetUriGetNameListDB(Config.Server server)
        {
            switch (server)
            {
                case Config.Server.Dev: return "https://dev.kb.example/api/umkb/GetNameListDB";
                case Config.Server.Prod: return "https://kb.example/api/umkb/GetNameListDB";
                default: return "";
            }
        }

        public static ResponseNamesListDB GetNamesDB(RequestNames request, Config.Server server)
        {
            if (request == null)
                return new ResponseNamesListDB { alert = Alert.BadRequest() };
            var res = WebUtility.Post(GetUriGetNameDB(server), JsonConvert.SerializeObject(request), "application/json");
            if (string.IsNullOrEmpty(res.Answer))
                return new ResponseNamesListDB { alert = Alert.BadRequest() };
            // If the JSON has no alert, the alert initialized in ResponseNamesListDB stays as an
            // empty Alert.
            return JsonConvert.DeserializeObject<ResponseNamesListDB>(res.Answer);
        }

        public static ResponseNamesList GetNamesList(RequestNames request, Config.Server server)
        {
            if (request == null)
                return new ResponseNamesList { alert = Alert.BadRequest() };
            var res = WebUtility.Post(GetUriGetNameListDB(server), JsonConvert.SerializeObject(request), "application/json");
            if (string.IsNullOrEmpty(res.Answer))
                return new ResponseNamesList { alert = Alert.BadRequest() };
            // ResponseNamesList has no default alert, so it stays null when the answer omits one.
            return JsonConvert.DeserializeObject<ResponseNamesList>(res.Answer);
        }
    }
}
