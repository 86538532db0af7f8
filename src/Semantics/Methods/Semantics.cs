/*
 * Sends JSON requests to a remote semantic-graph service and turns the JSON replies into
 * ResponseSemantics objects that hold lists of SemanticsConcept. Four private helpers map a
 * Config.Server value to an endpoint URL. GetGraphList and GetGraphByWhere serialize the caller's
 * request as it is, then parse string-typed rows, joining library and item numbers into ulong ids
 * through LibId.GetULongId. GetGraph and Get first rebuild the request as an OldRequestSemantic,
 * then copy reply rows that are already typed. After the post returns, each public method reports
 * failure through the Alert of its result instead of throwing.
 */
using Newtonsoft.Json;
using FennoNor.Global.Models;
using FennoNor.Semantics.Models;
using FennoNor.Semantics.Models.Requests;
using FennoNor.Semantics.Models.Responses;
using SMLite.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using UMKBRequests;
using UMKBRequests.Models.API.Semantic;
using Alert = FennoNor.Global.Models.Alert;


namespace FennoNor.Semantics.Methods {
    public class Semantics {
        /// <summary>
        /// Passed as the timeout argument of every WebUtils.Post call in this class, so all four
        /// endpoints share one limit.
        /// </summary>
        private const int MaxRequestTime = 1200000;

        /// <summary>
        /// Returns the endpoint that GetGraph posts to; the other three helpers follow the same
        /// Dev/Prod pattern for their own endpoints.
        /// </summary>
        private static string UriGraphsNewBigId(Config.Server Server){
            switch (Server) {
                case Config.Server.Dev:
                    return "https://dev.medkb.example/api/umkb/getsemanticnewbigid";
                case Config.Server.Prod:
                    return "https://medkb.example/api/umkb/getsemanticnewbigid";
            }
            // Any Config.Server value other than Dev or Prod falls through to an empty URL.
            return "";
        }

        private static string UriGraphListNewBigId(Config.Server Server) {
            switch (Server) {
                case Config.Server.Dev:
                    return "https://dev.medkb.example/api/umkb/getsemanticListnewbigid";
                case Config.Server.Prod:
                    return "https://medkb.example/api/umkb/getsemanticListnewbigid";
            }
            return "";
        }

        private static string UriGetGraphList(Config.Server Server) {
            switch (Server) {
                case Config.Server.Dev:
                    return "https://dev.medkb.example/api/umkb/getbellist";
                case Config.Server.Prod:
                    return "https://medkb.example/api/umkb/getbellist";
            }
            return "";
        }

        private static string UriGetGraphByWhere(Config.Server Server){
            switch (Server) {
                case Config.Server.Dev:
                    return "https://dev.medkb.example/api/umkb/getbelwhere";
                case Config.Server.Prod:
                    return "https://medkb.example/api/umkb/getbelwhere";
            }
            return "";
        }

        public static ResponseSemantics GetGraphList(RequestGraphList request, Config.Server server) {
            WebUtils.Result wrResult = WebUtils.Post(UriGetGraphList(server), JsonConvert.SerializeObject(request), "application/json", MaxRequestTime);
            // A transport exception or an empty answer returns a fixed Bad Request alert before
            // any parsing is attempted.
            if (wrResult.Exception != null || string.IsNullOrEmpty(wrResult.Answer))
                return new ResponseSemantics() { Alert = Alert.BadRequest("Плохой, неверный запрос", "Bad Request") };

            try {
                // Deserialization sits inside the try, so malformed JSON becomes an alert carrying
                // the exception message rather than an exception for the caller.
                ResponseSemanticsDB resultSemanticGraph = JsonConvert.DeserializeObject<ResponseSemanticsDB>(wrResult.Answer);
                // When the service reports a non-ok code, only its Alert is returned and Semantics
                // is not assigned.
                if (resultSemanticGraph.Alert.code != (int)CodeAnswer.ok)
                    return new ResponseSemantics() {
                        Alert = resultSemanticGraph.Alert
                    };
                
                return new ResponseSemantics() {
                    Alert = resultSemanticGraph.Alert,
                    Semantics = resultSemanticGraph.Result.Select(plex => {
                        // The row ID arrives as text and is joined with the request's Lib;
                        // Convert.ToUInt32 throws on non-numeric or negative text, and the catch
                        // below then fails the whole response.
                        SemanticsConcept cpt = new SemanticsConcept() { SMID = LibId.GetULongId(request.Lib, Convert.ToUInt32(plex.ID)) };
                        // A null or empty ParentID gives ParentSMID 0; otherwise the parent is
                        // placed in the same library as the row, namely request.Lib.
                        cpt.ParentSMID = string.IsNullOrEmpty(plex.ParentID) ? 0 : LibId.GetULongId(request.Lib, Convert.ToUInt32(plex.ParentID));
                        cpt.Level = Convert.ToUInt16(plex.Level);
                        // SMID_A takes its library from the row's own Lib_A, not from request.Lib,
                        // and both parts must be present: Lib_A "" with ID_A "15" gives 0.
                        cpt.SMID_A = string.IsNullOrEmpty(plex.Lib_A) || string.IsNullOrEmpty(plex.ID_A) ? 0UL : LibId.GetULongId(Convert.ToUInt16(plex.Lib_A), Convert.ToUInt32(plex.ID_A));
                        cpt.SMID_B = string.IsNullOrEmpty(plex.Lib_B) || string.IsNullOrEmpty(plex.ID_B) ? 0UL : LibId.GetULongId(Convert.ToUInt16(plex.Lib_B), Convert.ToUInt32(plex.ID_B));
                        // double.Parse(string) reads the number using the current culture, so a
                        // value such as "1.5" depends on the thread's decimal separator; empty
                        // text becomes null.
                        cpt.Value_A = string.IsNullOrEmpty(plex.Value_A) ? null : double.Parse(plex.Value_A);
                        cpt.Value_B = string.IsNullOrEmpty(plex.Value_B) ? null : double.Parse(plex.Value_B);
                        cpt.Value_C = string.IsNullOrEmpty(plex.Value_C) ? null : double.Parse(plex.Value_C);
                        cpt.Value_D = string.IsNullOrEmpty(plex.Value_D) ? null : double.Parse(plex.Value_D);
                        // Route, Deep and Type are fixed at zero on this path, while GetGraph and
                        // Get copy them from the reply; Level_A and Level_B are never set here.
                        cpt.Route = 0;
                        cpt.Deep = 0;
                        cpt.Type = 0;
                        // Boolean.Parse accepts only "true" or "false", ignoring case and
                        // surrounding whitespace; any other text throws and fails the whole list.
                        cpt.Flag = string.IsNullOrEmpty(plex.Flag) ? false : Boolean.Parse(plex.Flag);
                        return cpt;
                    }).ToList()
                };
            } catch (Exception wException) {
                // Because ToList runs inside the try, the lazy Select is enumerated here, and any
                // conversion error in any row yields this single alert instead of a partial list.
                return new ResponseSemantics() { Alert = Alert.BadRequest(wException.Message, "Bad Request") };
            }
        }
        /// <summary>
        /// Posts to the getbelwhere endpoint and maps rows exactly as GetGraphList does, so a
        /// change to either mapping needs to be mirrored in the other.
        /// </summary>
        public static ResponseSemantics GetGraphByWhere(RequestGraphByWhere request, Config.Server server) {
            WebUtils.Result wrResult = WebUtils.Post(UriGetGraphByWhere(server), JsonConvert.SerializeObject(request), "application/json", MaxRequestTime);
            if (wrResult.Exception != null || string.IsNullOrEmpty(wrResult.Answer))
                return new ResponseSemantics() { Alert = Alert.BadRequest("Плохой, неверный запрос", "Bad Request") };

            try {
                ResponseSemanticsDB resultSemanticGraph = JsonConvert.DeserializeObject<ResponseSemanticsDB>(wrResult.Answer);
                if (resultSemanticGraph.Alert.code != (int)CodeAnswer.ok)
                    return new ResponseSemantics() {
                        Alert = resultSemanticGraph.Alert
                    };

                return new ResponseSemantics() {
                    Alert = resultSemanticGraph.Alert,
                    Semantics = resultSemanticGraph.Result.Select(plex => {
                        SemanticsConcept cpt = new SemanticsConcept() { SMID = LibId.GetULongId(request.Lib, Convert.ToUInt32(plex.ID)) };
                        cpt.ParentSMID = string.IsNullOrEmpty(plex.ParentID) ? 0 : LibId.GetULongId(request.Lib, Convert.ToUInt32(plex.ParentID));
                        cpt.Level = Convert.ToUInt16(plex.Level);
                        cpt.SMID_A = string.IsNullOrEmpty(plex.Lib_A) || string.IsNullOrEmpty(plex.ID_A) ? 0UL : LibId.GetULongId(Convert.ToUInt16(plex.Lib_A), Convert.ToUInt32(plex.ID_A));
                        cpt.SMID_B = string.IsNullOrEmpty(plex.Lib_B) || string.IsNullOrEmpty(plex.ID_B) ? 0UL : LibId.GetULongId(Convert.ToUInt16(plex.Lib_B), Convert.ToUInt32(plex.ID_B));
                        cpt.Value_A = string.IsNullOrEmpty(plex.Value_A) ? null : double.Parse(plex.Value_A);
                        cpt.Value_B = string.IsNullOrEmpty(plex.Value_B) ? null : double.Parse(plex.Value_B);
                        cpt.Value_C = string.IsNullOrEmpty(plex.Value_C) ? null : double.Parse(plex.Value_C);
                        cpt.Value_D = string.IsNullOrEmpty(plex.Value_D) ? null : double.Parse(plex.Value_D);
                        cpt.Route = 0;
                        cpt.Deep = 0;
                        cpt.Type = 0;
                        cpt.Flag = string.IsNullOrEmpty(plex.Flag) ? false : Boolean.Parse(plex.Flag);
                        return cpt;
                    }).ToList()
                };
            } catch (Exception wException) {
                return new ResponseSemantics() { Alert = Alert.BadRequest(wException.Message, "Bad Request") };
            }
        }


        /// <summary>
        /// Translates the single-element request into the OldRequestSemantic shape. The request is
        /// built outside the try, so a null SemanticsElementSingle throws to the caller instead of
        /// returning an alert.
        /// </summary>
        public static ResponseSemantics GetGraph(RequestSemanticSingle request, Config.Server server)
        {
            OldRequestSemantic oldrequestSemantic = new OldRequestSemantic() { key = request.Key, binarization = request.Binarization };
            // SMIDs are sent as strings; the Select is lazy and is enumerated only when the
            // request is serialized below.
            oldrequestSemantic.libid = request.SemanticsElementSingle.SMIDs.Select(smid=>smid.ToString());
            oldrequestSemantic.level = request.SemanticsElementSingle.Levels;
            oldrequestSemantic.lib = request.SemanticsElementSingle.Libs;
            oldrequestSemantic.tool = request.SemanticsElementSingle.Tools;
            oldrequestSemantic.route = request.SemanticsElementSingle.Route;
            oldrequestSemantic.deep = request.SemanticsElementSingle.Deep;
            WebUtils.Result wrResult = WebUtils.Post(UriGraphsNewBigId(server), JsonConvert.SerializeObject(oldrequestSemantic), "application/json", MaxRequestTime);
            if (wrResult.Exception != null || String.IsNullOrEmpty(wrResult.Answer))
                return new ResponseSemantics() { Alert = Alert.BadRequest("Плохой, неверный запрос", "Bad Request") };
            try
            {
                ResultSemanticNewBigId resultSemanticGraph = JsonConvert.DeserializeObject<ResultSemanticNewBigId>(wrResult.Answer);
                // The reply carries its status in alerts, which Alert.AlertFromBase converts to
                // the Alert type used in the response.
                if (resultSemanticGraph.alerts.code != (int)CodeAnswer.ok)
                    return new ResponseSemantics()
                    {
                        Alert = Alert.AlertFromBase(resultSemanticGraph.alerts)
                    };
                // Graph rows are copied field by field with no string parsing, and Levels and
                // Names from the reply are passed through unchanged.
                return new ResponseSemantics()
                {
                    Alert = Alert.AlertFromBase(resultSemanticGraph.alerts),
                    Semantics = resultSemanticGraph.graph.Select(plex => new SemanticsConcept()
                                                                             { SMID = plex.id, ParentSMID = plex.parent_id, Level = plex.level, SMID_A = plex.ida,  SMID_B = plex.idb,
                                                                               Level_A = plex.levela, Level_B = plex.levelb,
                                                                               Value_A=plex.value_a,
                                                                               Value_B=plex.value_b, Value_C=plex.value_c, Value_D=plex.value_d,
                                                                               Route =plex.route, Deep=plex.deep, Type=plex.type}).ToList(),
                    Levels = resultSemanticGraph.levels,
                    Names = resultSemanticGraph.names,
                };
            }
            catch (Exception wException)
            {
                return new ResponseSemantics() { Alert = Alert.BadRequest(wException.Message, "Bad Request") };
            }
        }

        /// <summary>
        /// Merges every SemanticsElement of the request into one OldRequestSemantic and posts it to
        /// the list endpoint.
        /// </summary>
        public static ResponseSemantics Get(RequestSemantics request, Config.Server server) {
            OldRequestSemantic oldrequestSemantic = new OldRequestSemantic() { key = request.Key, binarization=request.Binarization, valmore=request.Valmore };
            List<List<string>> lListSmid = new List<List<string>>();
            // Each list is attached to the request before the loop fills it, so the additions made
            // in the loop appear in what gets serialized.
            oldrequestSemantic.libids = lListSmid;
            List<ushort> lLevels = new List<ushort>();
            oldrequestSemantic.level = lLevels;
            List<ushort> lLibs = new List<ushort>();
            oldrequestSemantic.lib = lLibs;
            List<ushort> lTools = new List<ushort>();
            oldrequestSemantic.tool = lTools;
            List<short> lRoutes = new List<short>();
            oldrequestSemantic.routs = lRoutes;
            foreach (SemanticsElement element in request.SemanticsElement) {
                // SMIDs keep one inner list per element and routes get one entry per element, but
                // levels, libs and tools are flattened. For two elements with Levels [1,2] and
                // [3], level becomes [1,2,3] while libids holds two lists.
                lListSmid.Add(element.SMIDs.Select(smid => smid.ToString()).ToList());
                lLevels.AddRange(element.Levels);
                lLibs.AddRange(element.Libs);
                lTools.AddRange(element.Tools);
                lRoutes.Add(element.Route);
                // Each pass overwrites deep, so the value sent is the last element's Deep; with no
                // elements, deep is never assigned.
                oldrequestSemantic.deep = element.Deep;
            }

            // Serialization happens outside the try, as in GetGraph, so only the transport result
            // and the parsing below are turned into alerts.
            WebUtils.Result wrResult = WebUtils.Post(UriGraphListNewBigId(server), JsonConvert.SerializeObject(oldrequestSemantic), "application/json", MaxRequestTime);
            if (wrResult.Exception != null || String.IsNullOrEmpty(wrResult.Answer))
                return new ResponseSemantics() { Alert = Alert.BadRequest("Плохой, неверный запрос", "Bad Request") };
            try {
                ResultSemanticNewBigId resultSemanticGraph = JsonConvert.DeserializeObject<ResultSemanticNewBigId>(wrResult.Answer);
                if (resultSemanticGraph.alerts.code != (int)CodeAnswer.ok)
                    return new ResponseSemantics() {
                        Alert = Alert.AlertFromBase(resultSemanticGraph.alerts)
                    };
                // Uses the same typed row copy as GetGraph, including Level_A, Level_B, Route,
                // Deep and Type.
                return new ResponseSemantics() {
                    Alert = Alert.AlertFromBase(resultSemanticGraph.alerts),
                    Semantics = resultSemanticGraph.graph.Select(plex => new SemanticsConcept(){ 
                                                                   SMID = plex.id, ParentSMID = plex.parent_id, Level = plex.level, SMID_A = plex.ida, SMID_B = plex.idb,
                                                                   Level_A = plex.levela, Level_B = plex.levelb,
                                                                   Value_A =plex.value_a, Value_B=plex.value_b, Value_C=plex.value_c, Value_D=plex.value_d,
                                                                   Route =plex.route, Deep=plex.deep, Type=plex.type}).ToList(),
                    Levels = resultSemanticGraph.levels,
                    Names = resultSemanticGraph.names,
               };
            } catch (Exception wException) {
                // Any exception from deserialization or from enumerating graph is returned as a
                // Bad Request alert carrying the exception message.
                return new ResponseSemantics() { Alert = Alert.BadRequest(wException.Message, "Bad Request") };
            }
        }
    }
}
