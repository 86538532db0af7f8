/*
 * Posts a modeling request as JSON to the server's modeling endpoint and deserializes the report.
 * A null request or an empty answer gives an empty ResponseReport instead of an error. Unlike
 * MeaningObject.Get, exceptions from posting or parsing are not caught here.
 */
using Newtonsoft.Json;
using FennoNor.Global.Models;
using FennoNor.Modeling.Models.Requests;
using FennoNor.Modeling.Models.Responses;
using SMUtility;
using System.Net.Http;

namespace FennoNor.Modeling.Methods
{
    public class Modeling
    {
        /// <summary>
        /// Servers other than Dev and Prod give an empty string.
        /// </summary>
        private static string GetUriModeling(Config.Server Server)
        {
            switch (Server)
            {
                case Config.Server.Dev: return "https://dev.kb.example/api/umkb/modeling";
                case Config.Server.Prod: return "https://kb.example/api/umkb/modeling";
                default: return "";
            }
        }

        public static ResponseReport Send(RequestModeling request, Config.Server server)
        {
            if (request == null)
                return new ResponseReport();
            WebUtility.Result res = WebUtility.Post(GetUriModeling(server), JsonConvert.SerializeObject(request), "application/json");
            if (string.IsNullOrEmpty(res.Answer))
                return new ResponseReport();
            // A literal JSON "null" answer deserializes to null rather than to an empty report.
            return JsonConvert.DeserializeObject<ResponseReport>(res.Answer);
        }
    }
}
