/*
 * Fetches date-valued fields for a set of SMIDs from the remote date-list service and groups them
 * by object. GetDateList converts each SMID to a BigID with SMConcept and posts the request as
 * JSON to the endpoint chosen by GetUriDateList. It then flattens the nested reply lists into a
 * dictionary keyed by the SMID rebuilt from each field's lib and master_id. Failures come back as
 * a ResponseDate with a BadRequest alert and no Result.
 */
using Newtonsoft.Json;
using FennoNor.Date.Models;
using FennoNor.Date.Models.Requests;
using FennoNor.Date.Models.Responses;
using FennoNor.Global.Methods;
using FennoNor.Global.Models;
using FennoNor.Names.Models;
using SMUtility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FennoNor.Date.Methods
{
    public class Date
    {
        /// <summary>
        /// Any server other than Dev or Prod leaves the endpoint empty.
        /// </summary>
        static string GetUriDateList(Config.Server server)
        {
            string uri = string.Empty;

            switch (server)
            {
                case Config.Server.Dev:
                    uri = "https://dev.umkb.example/api/umkb/GetDateList";
                    break;
                case Config.Server.Prod:
                    uri = "https://umkb.example/api/umkb/GetDateList";
                    break;
                default:
                    break;
            }

            return uri;
        }

        public static ResponseDate GetDateList(RequestDate request, Config.Server server)
        {
            // An empty SMID list returns at once with OK and an empty dictionary, so no call is
            // made.
            if (request.SMIDs.Count() == 0)
            {
                return new ResponseDate
                {
                    Alert = Alert.OK(), 
                    Result = new Dictionary<ulong, List<FieldsDate>>()
                };
            }

            // IDs are always sent as BigIDs, and the reply is asked for in that form. For example,
            // SMID 1234560007 splits into lib 7 and id 123456, giving BigID 7 * 10,000,000 +
            // 123456 = 70123456.
            var request_ = new requestGetDateList
            {
                permit = request.Permit,
                bigids = request.SMIDs.Select(x => SMConcept.SMIDToBigID(x).ToString()),
                responseTypeID = ResponseTypeID.BigId,
                SelectField = request.SelectField
            };

            WebUtility.Result result = WebUtility.Post(GetUriDateList(server), JsonConvert.SerializeObject(request_), "application/json");

            // An empty reply yields BadRequest with Result left null.
            if (string.IsNullOrEmpty(result.Answer))
            {
                return new ResponseDate
                {
                    Alert = Alert.BadRequest()
                };
            }

            ResponseDate response = null;

            try
            {
                var deser = JsonConvert.DeserializeObject<responseGetDateList>(result.Answer);

                if (deser == null)
                {
                    return new ResponseDate
                    {
                        Alert = Alert.BadRequest()
                    };
                }

                // Only the first alert is kept; a null or empty list becomes BadRequest.
                response = new ResponseDate
                {
                    Alert = deser.alerts != null && deser.alerts.Count > 0 ? deser.alerts[0] : Alert.BadRequest(),
                    Result = new Dictionary<ulong, List<FieldsDate>>()
                };

                if (deser.result != null)
                {
                    foreach (var fields in deser.result)
                    {
                        // Fields are grouped by master_id, not id. Lib 7 with master_id 123456
                        // gives key 1234560007, and every later field with the same pair is
                        // appended to that list.
                        foreach (var field in fields)
                            if (response.Result.TryGetValue(SMConcept.LibIDToSMID(field.lib, field.master_id), out List<FieldsDate> list))
                                list.Add(field);
                            else response.Result.Add(SMConcept.LibIDToSMID(field.lib, field.master_id), new List<FieldsDate>() { field });
                    }
                }

            }
            catch (Exception e)
            {
                // Errors while parsing or grouping replace any partly built response, so Result is
                // null on this path.
                response = new ResponseDate
                {
                    Alert = Alert.BadRequest(e.Message)
                };
            }

            return response;
        }
    }
}
