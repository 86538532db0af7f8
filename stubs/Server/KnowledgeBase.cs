// Stand-in for the knowledge-base service, which can't be had here: it answers the library's paths from
// the data of a JSON file (data.json beside it, or the file given as --data), reading the library's own
// request classes and answering with its response classes.
using System.Globalization;
using System.Text.RegularExpressions;
using FennoNor.Auth.Models.Responses;
using FennoNor.Date.Methods;
using FennoNor.Date.Models;
using FennoNor.Double.Models;
using FennoNor.Double.Models.Requests;
using FennoNor.Double.Models.Responses;
using FennoNor.Global.Models;
using FennoNor.Global.Models.Requests;
using FennoNor.MeaningObjects.Methods.Extentions;
using FennoNor.MeaningObjects.Models.Requests;
using FennoNor.MeaningObjects.Models.Responses;
using FennoNor.Modeling.Models;
using FennoNor.Modeling.Models.Requests;
using FennoNor.Names.Models;
using FennoNor.Names.Models.Requests;
using FennoNor.Names.Models.Responses;
using FennoNor.Semantics.Models;
using FennoNor.Semantics.Models.Requests;
using FennoNor.Semantics.Models.Responses;
using Newtonsoft.Json;
using UMKBRequests;
using UMKBRequests.Models.API.Semantic;
using Alert = FennoNor.Global.Models.Alert;
using FieldsUMKB = FennoNor.Modeling.Models.FieldsUMKB;

namespace StandIn
{
    public class Data
    {
        public List<User> users { get; set; } = new();
        /// <summary> Pattern and level of the concepts of each library. </summary>
        public Dictionary<ushort, Library> libs { get; set; } = new();
        /// <summary> Names of concepts: lib and master_id give the concept, (lib, id) the name. </summary>
        public List<FieldsNames> names { get; set; } = new();
        public List<FieldsDate> dates { get; set; } = new();
        public List<FieldsDouble> doubles { get; set; } = new();
        /// <summary> Rows of each semantic library, each linking concept A to concept B. </summary>
        public Dictionary<ushort, List<SemanticsConceptDB>> semantics { get; set; } = new();
    }

    public class User
    {
        public string login { get; set; }
        public string authkey { get; set; }
        public uint userId { get; set; }
    }

    public class Library
    {
        public string pattern { get; set; }
        public ushort level { get; set; }
        public string levelname { get; set; }
    }

    public static class KnowledgeBase
    {
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var file = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
            var data = JsonConvert.DeserializeObject<Data>(File.ReadAllText(file));
            var app = builder.Build();

            void Post<TRequest>(string path, Func<TRequest, object> answer) => app.MapPost(path, async (HttpRequest http) =>
            {
                var body = await new StreamReader(http.Body).ReadToEndAsync();
                lock (data)
                    return Results.Content(JsonConvert.SerializeObject(answer(JsonConvert.DeserializeObject<TRequest>(body))), "application/json");
            });

            Post<RequestAuthKey>("/api/umkb/CheckRightsUserid", r =>
            {
                var user = data.users.FirstOrDefault(u => u.login == r?.login && u.authkey == r?.authkey);
                return user == null
                    ? new ResponseCheckAuthGetUserID { UserID = 0, alert = Alert.Unauthorized() }
                    : new ResponseCheckAuthGetUserID { UserID = user.userId, alert = Alert.OK() };
            });

            // The body of Date.GetDateList has the shape of KeyLibIds.
            Post<KeyLibIds>("/api/umkb/GetDateList", r => new responseGetDateList
            {
                alerts = new List<Alert> { Alert.OK() },
                result = r.bigids.Select(b => IdParser.ParseBigId(ulong.Parse(b)))
                    .Select(c => data.dates.Where(d => d.lib == c.Item1 && d.master_id == c.Item2 && (r.SelectField == null || r.SelectField.Contains(d.field))).ToList())
                    .ToList(),
            });

            Post<RequestGetDoubleWhere>("/API/UMKB/GetDoubleWhere", r => new ResponseGetDoubleWhere
            {
                Alert = Alert.OK(),
                Result = r.Request.ToDictionary(l => l.Key, l => data.doubles.Where(d => d.Lib == l.Key && Matches(d, l.Value)).ToList()),
            });

            Post<RequestNames>("/api/umkb/GetNamesDB", r => new ResponseNamesListDB
            {
                alert = Alert.OK(),
                result = NamedConcepts(data, r).ToDictionary(c => Key(c.lib, c.id, r.responseTypeID), c => c.names),
            });

            Post<RequestNames>("/api/umkb/GetNameListDB", r => new ResponseNamesList
            {
                alert = Alert.OK(),
                result = NamedConcepts(data, r).ToDictionary(c => r.responseTypeID == ResponseTypeID.BigId ? IdParser.GetBigId(c.lib, c.id) : IdParser.GetNewBigId(c.lib, c.id),
                                                              c => BestName(c.names)),
            });

            Post<RequestModeling>("/api/umkb/modeling", r => Model(data, r));

            // A plain parser: the words that are a concept's name, and the numbers, of each text.
            Post<RequestMeaningObjects>("/api/pars/MeaningObjects", r =>
            {
                var response = new ResponseMeaningObjects();
                foreach (var text in r.texts ?? new List<string>())
                {
                    var scenario = new UMKBRequests.Models.API.Semantic.ParsingScenario { idScenario = 1 };
                    foreach (Match word in Regex.Matches(text, @"\d+(?:[.,]\d+)?|\p{L}+"))
                    {
                        if (char.IsDigit(word.Value[0]))
                        {
                            scenario.meaningObject.Add(new UMKBRequests.Models.API.Semantic.MeaningObject { val = word.Value, pattern = "Number" });
                            continue;
                        }
                        var name = data.names.FirstOrDefault(n => string.Equals(n.text, word.Value, StringComparison.OrdinalIgnoreCase));
                        if (name == null)
                            continue;
                        var lib = data.libs.GetValueOrDefault(name.lib) ?? new Library();
                        scenario.meaningObject.Add(new UMKBRequests.Models.API.Semantic.MeaningObject
                        {
                            id = (uint)IdParser.GetBigId(name.lib, name.master_id),
                            val = word.Value,
                            name = name.text,
                            level = lib.level,
                            levelname = lib.levelname,
                            pattern = lib.pattern,
                        });
                    }
                    response.Add(new Dictionary<ushort, FennoNor.MeaningObjects.Models.ParsingScenario> { [(ushort)scenario.idScenario] = scenario.ToFennoNorParsingScenarion() });
                }
                return response;
            });

            Post<RequestGraphList>("/api/umkb/getbellist", r => Rows(data, r.Lib, null));
            Post<RequestGraphByWhere>("/api/umkb/getbelwhere", r => Rows(data, r.Lib, r.Where));
            Post<OldRequestSemantic>("/api/umkb/getsemanticnewbigid", r => Graph(data, r, new[] { (r.libid, r.route) }));
            Post<OldRequestSemantic>("/api/umkb/getsemanticListnewbigid", r => Graph(data, r, r.libids.Select((smids, i) => ((IEnumerable<string>)smids, r.routs.ElementAt(i)))));
            return app;
        }

        /// <summary> Every field of the condition holds one of its accepted values. </summary>
        static bool Matches(object row, Dictionary<string, HashSet<string>> where) =>
            where == null || where.All(w => w.Value.Contains(Convert.ToString(row.GetType().GetProperty(w.Key)?.GetValue(row), CultureInfo.InvariantCulture)));

        /// <summary> The text of the heaviest name, null when there is none. </summary>
        static string BestName(IEnumerable<FieldsNames> names) => names.OrderByDescending(n => n.weight).FirstOrDefault()?.text;

        static object Key(ushort lib, uint id, ResponseTypeID type) => type switch
        {
            ResponseTypeID.BigId => IdParser.GetBigId(lib, id),
            ResponseTypeID.ILib => new Pair(lib, id).ToString(),
            _ => IdParser.GetNewBigId(lib, id),
        };

        /// <summary> The concepts that longids (SMIDs), bigids or libids give, with their names narrowed by SelectField and locale. </summary>
        static IEnumerable<(ushort lib, uint id, List<FieldsNames> names)> NamedConcepts(Data data, RequestNames r) =>
            (r.longids ?? new List<string>()).Select(s => IdParser.ParseNewBigId(ulong.Parse(s)))
                .Concat((r.bigids ?? new List<string>()).Select(s => IdParser.ParseBigId(ulong.Parse(s))))
                .Concat((r.libids ?? new List<Pair>()).Select(p => (p.lib, p.id)))
                .Distinct()
                .Select(c => (c.Item1, c.Item2, data.names.Where(n => n.lib == c.Item1 && n.master_id == c.Item2
                    && (r.SelectField == null || r.SelectField.Contains(n.field)) && (r.locale == null || n.lang == r.locale)).ToList()))
                .Where(c => c.Item3.Count > 0);

        /// <summary> Applies each row to the names; a row it cannot apply is logged false and counted as an error. </summary>
        static ResponseModeling Model(Data data, RequestModeling r)
        {
            var report = new ResponseModeling { Alert = Alert.OK(), log = new List<Logsrept>() };
            foreach (var row in r.modeling ?? new List<FieldsUMKB>())
            {
                var log = new Logsrept { action = row.Action, model = row.Model, csv_id = row.CsvId, lib = row.Lib, id = (int)row.Id };
                report.log.Add(log);
                try
                {
                    var name = data.names.FirstOrDefault(n => n.lib == row.Lib && n.id == row.Id);
                    if (row.Model != "names" || (row.Action != "add" && name == null))
                        throw new Exception($"no {row.Model} {row.Lib}:{row.Id}");
                    switch (row.Action)
                    {
                        case "add":
                            name = new FieldsNames { lib = row.Lib, id = data.names.Where(n => n.lib == row.Lib).Select(n => n.id).DefaultIfEmpty().Max() + 1 };
                            Set(name, row);
                            data.names.Add(name);
                            log.id = (int)name.id;
                            report.totaladd++;
                            break;
                        case "updat":
                            Set(name, row);
                            report.totalupdata++;
                            break;
                        case "delet":
                            data.names.Remove(name);
                            report.totaldelet++;
                            break;
                        default:
                            throw new Exception($"unknown action {row.Action}");
                    }
                    log.result = true;
                }
                catch (Exception e)
                {
                    log.coment = e.Message;
                    report.totalerror++;
                }
            }
            return report;
        }

        static void Set(FieldsNames name, FieldsUMKB row)
        {
            var (master_id, weight) = (uint.Parse(row.MasterId), byte.Parse(row.Weight));
            name.master_id = master_id;
            name.field = row.Field;
            name.lang = row.Lang;
            name.text = row.Text;
            name.weight = weight;
        }

        static ResponseSemanticsDB Rows(Data data, ushort lib, Dictionary<string, HashSet<string>> where) =>
            data.semantics.TryGetValue(lib, out var rows)
                ? new ResponseSemanticsDB { Alert = Alert.OK(), Result = rows.Where(row => Matches(row, where)).ToList() }
                : new ResponseSemanticsDB { Alert = NotFound($"library {lib}") };

        static Alert NotFound(string what) => new Alert { code = 404, title = "Not Found", message = what, level = "", sticky = false };

        /// <summary>
        /// The rows that lead out of each start's SMIDs (their concept A), narrowed by the request's
        /// levels and semantic libs, followed deep steps from concept B on.
        /// </summary>
        static ResultSemanticNewBigId Graph(Data data, OldRequestSemantic r, IEnumerable<(IEnumerable<string> smids, short route)> starts)
        {
            var graph = new List<SemanticNewBigId>();
            var levels = new Dictionary<ulong, ushort>();
            var names = new Dictionary<ulong, string>();
            ushort Level(ulong smid) => data.libs.GetValueOrDefault(IdParser.ParseNewBigId(smid).Item1)?.level ?? 0;
            double? Value(string value) => string.IsNullOrEmpty(value) ? null : double.Parse(value, CultureInfo.InvariantCulture);
            ulong SMID(string lib, string id) => string.IsNullOrEmpty(lib) || string.IsNullOrEmpty(id) ? 0 : IdParser.GetNewBigId(ushort.Parse(lib), uint.Parse(id));

            foreach (var (smids, route) in starts)
            {
                var frontier = new HashSet<ulong>(smids.Select(ulong.Parse));
                var visited = new HashSet<ulong>(frontier);
                var unknown = frontier.FirstOrDefault(smid => !data.names.Any(n => IdParser.GetNewBigId(n.lib, n.master_id) == smid));
                if (unknown != 0)
                    return new ResultSemanticNewBigId { alerts = NotFound($"concept {unknown}") };

                for (ushort deep = 1; deep <= Math.Max((ushort)1, r.deep) && frontier.Count > 0; deep++)
                {
                    var next = new HashSet<ulong>();
                    foreach (var (lib, rows) in data.semantics.Where(s => r.lib == null || !r.lib.Any() || r.lib.Contains(s.Key)))
                        foreach (var row in rows.Where(row => frontier.Contains(SMID(row.Lib_A, row.ID_A)) && (r.level == null || !r.level.Any() || r.level.Contains(ushort.Parse(row.Level)))))
                        {
                            var (a, b) = (SMID(row.Lib_A, row.ID_A), SMID(row.Lib_B, row.ID_B));
                            if (visited.Add(b))
                                next.Add(b);
                            graph.Add(new SemanticNewBigId
                            {
                                id = IdParser.GetNewBigId(lib, uint.Parse(row.ID)),
                                parent_id = string.IsNullOrEmpty(row.ParentID) ? 0 : IdParser.GetNewBigId(lib, uint.Parse(row.ParentID)),
                                level = ushort.Parse(row.Level),
                                ida = a,
                                idb = b,
                                levela = Level(a),
                                levelb = Level(b),
                                value_a = Value(row.Value_A),
                                value_b = Value(row.Value_B),
                                value_c = Value(row.Value_C),
                                value_d = Value(row.Value_D),
                                route = route,
                                deep = deep,
                                type = lib,
                            });
                            foreach (var smid in new[] { a, b })
                            {
                                levels[smid] = Level(smid);
                                names[smid] = BestName(data.names.Where(n => IdParser.GetNewBigId(n.lib, n.master_id) == smid));
                            }
                        }
                    frontier = next;
                }
            }
            return new ResultSemanticNewBigId { alerts = Alert.OK(), graph = graph, levels = levels, names = names };
        }
    }
}
