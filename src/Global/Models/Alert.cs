/*
 * Extends the base API alert with ready-made status results. Static factories build a new alert
 * with a fixed code, an empty level and sticky off. Instance methods overwrite code, level,
 * message and sticky on an existing alert in place and leave its title unchanged. AlertsCodes
 * pairs an Alerts value with a list of code strings.
 */
using System.Collections.Generic;
using UMKBRequests.Models.API.Semantic;

namespace FennoNor.Global.Models
{
    public class Alert : UMKBRequests.Models.API.Semantic.Alert
    {
        /// <summary>
        /// Copies code, title, message, level and sticky into a new instance of this type; a null
        /// argument throws NullReferenceException.
        /// </summary>
        public static Alert AlertFromBase(UMKBRequests.Models.API.Semantic.Alert alert)
        {
            return new Alert()
            {
                code = alert.code,
                title = alert.title,
                message = alert.message,
                level = alert.level,
                sticky = alert.sticky,
            };
        }

        /// <summary>
        /// Sets level to "success" and turns sticky off; with no argument the message is cleared to
        /// null.
        /// </summary>
        public void Ok(string Message = null)
        {
            code = 200;
            level = "success";
            message = Message;
            sticky = false;
        }

        /// <summary>
        /// Unlike the instance Ok, this sets level to an empty string, so code that checks level
        /// sees different values from the two.
        /// </summary>
        public static Alert OK(string message = "OK", string title = "OK")
        {
            return new Alert()
            {
                code = 200,
                level = "",
                message = message,
                title = title,
                sticky = false,
            };
        }

        /// <summary>
        /// Defaults to sticky, while the static BadRequest overload below builds a non-sticky alert
        /// with an empty level.
        /// </summary>
        public void BadRequest(string Message = null, bool Sticky = true)
        {
            code = 400;
            level = "error";
            message = Message;
            sticky = Sticky;
        }

        /// <summary>
        /// Used by the request methods in this document when a call fails or returns no answer; the
        /// default message is Russian and the title English.
        /// </summary>
        public static Alert BadRequest(string message = "Плохой, неверный запрос", string title = "Bad Request")
        {
            return new Alert()
            {
                code = 400,
                level = "",
                message = message,
                title = title,
                sticky = false,
            };
        }

        public static Alert Unauthorized(string message = "не авторизован", string title = "Unauthorized")
        {
            return new Alert()
            {
                code = 401,
                level = "",
                message = message,
                title = title,
                sticky = false,
            };
        }

        /// <summary>
        /// Sets level "error" and defaults to sticky; the static counterpart is named
        /// InternalServerError and gives an empty level.
        /// </summary>
        public void InternalError(string Message = null, bool Sticky = true)
        {
            code = 500;
            level = "error";
            message = Message;
            sticky = Sticky;
        }

        public static Alert InternalServerError(string message = "Внутренняя ошибка сервера", string title = "Internal Server Error")
        {
            return new Alert()
            {
                code = 500,
                level = "",
                message = message,
                title = title,
                sticky = false,
            };
        }
    }
    public class AlertsCodes
    {
        public Alerts alerts { get; set; }

        public List<string> codes { get; set; }
    }
}
