/*
 * Asks a remote rights service which user an auth key belongs to. The request is posted as JSON
 * and the reply is read into a ResponseCheckAuthGetUserID. A null request, a transport exception,
 * a null reply and a parse error each still return a response object with UserID 0 and an alert.
 * Callers therefore check the alert for these cases instead of catching exceptions.
 */
using Newtonsoft.Json;
using FennoNor.Auth.Models.Responses;
using FennoNor.Global.Models;
using FennoNor.Global.Models.Requests;
using SMUtility;
using System;

namespace FennoNor.Auth.Methods
{
    public class Auth
    {
        /// <summary>
        /// Picks the endpoint for the given server. Any value other than Dev or Prod yields an
        /// empty string, and that empty string is passed on to the post unchanged.
        /// </summary>
        private static string GetUriAuthGetUserId(Config.Server Server)
        {
            switch (Server)
            {
                case Config.Server.Dev:
                    return "https://dev.umkb.example/api/umkb/CheckRightsUserid";
                case Config.Server.Prod:
                    return "https://umkb.example/api/umkb/CheckRightsUserid";
                default:
                    return "";
            }
        }

        /// <summary> Проверка прав пользователя </summary>
        public static ResponseCheckAuthGetUserID CheckAuthGetUserID(RequestAuthKey request, Config.Server server)
        {
            if (request == null)
            {
                return new ResponseCheckAuthGetUserID
                {
                    UserID = 0,
                    alert = Alert.BadRequest("Плохой, неверный запрос")
                };
            }

            var answer = WebUtility.Post(GetUriAuthGetUserId(server), JsonConvert.SerializeObject(request), "application/json");

            // Transport failures are read from answer.Exception. All of them get the same fixed
            // InternalServerError text.
            if (answer.Exception != null)
            {
                return new ResponseCheckAuthGetUserID
                {
                    UserID = 0,
                    alert = Alert.InternalServerError("Внутренняя ошибка сервера")
                };
            }

            try
            {
                // An empty answer deserializes to null and becomes InternalServerError, as a
                // transport exception does.
                var deserialize = JsonConvert.DeserializeObject<ResponseCheckAuthGetUserID>(answer.Answer);

                return deserialize ?? new ResponseCheckAuthGetUserID
                {
                    UserID = 0,
                    alert = Alert.InternalServerError("Внутренняя ошибка сервера")
                };
            }
            catch (Exception e)
            {
                // A malformed reply puts the parser's own message in the alert, unlike the fixed
                // text used for the other server errors.
                return new ResponseCheckAuthGetUserID
                {
                    UserID = 0,
                    alert = Alert.InternalServerError(e.Message)
                };
            }
        }

    }
}
