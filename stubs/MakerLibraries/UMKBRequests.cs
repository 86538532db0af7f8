// Stand-in for the maker's UMKBRequests library: its HTTP post, the id encodings and the wire models that the project uses.
using System;
using System.Collections.Generic;

namespace UMKBRequests
{
    public static class WebUtils
    {
        public class Result
        {
            public string Answer { get; set; }
            public Exception Exception { get; set; }
        }

        /// <summary>
        /// Never throws; the same post as SMUtility.WebUtility, with its own timeout.
        /// </summary>
        public static Result Post(string url, string body, string contentType, int timeoutMs)
        {
            var result = SMUtility.WebUtility.Post(url, body, contentType, timeoutMs);
            return new Result { Answer = result.Answer, Exception = result.Exception };
        }
    }

    /// <summary>
    /// Two encodings of lib and id: SMID (new BigId) is id * 10000 + lib, BigID is lib * 10000000 + id.
    /// </summary>
    public static class IdParser
    {
        public static ulong GetNewBigId(ushort lib, uint id) => id * 10000UL + lib;
        public static (ushort, uint) ParseNewBigId(ulong smid) => ((ushort)(smid % 10000), (uint)(smid / 10000));
        public static ulong GetBigId(ushort lib, uint id) => lib * 10000000UL + id;
        public static (ushort, uint) ParseBigId(ulong bigId) => ((ushort)(bigId / 10000000), (uint)(bigId % 10000000));

        public static ulong ParseBigIdToNewBigId(ulong bigId)
        {
            var (lib, id) = ParseBigId(bigId);
            return GetNewBigId(lib, id);
        }

        public static ulong ParseNewBigIdToBigId(ulong smid)
        {
            var (lib, id) = ParseNewBigId(smid);
            return GetBigId(lib, id);
        }
    }

    public enum CodeAnswer
    {
        ok = 200,
    }

    /// <summary>
    /// One row of a modeling batch.
    /// </summary>
    public class FieldsUMKB
    {
        public string CsvId { get; set; }
        public string Action { get; set; }
        public string Model { get; set; }
        public uint Id { get; set; }
        public ushort Lib { get; set; }
        public string MasterId { get; set; }
        public string Field { get; set; }
        public string Lang { get; set; }
        public string Text { get; set; }
        public string Weight { get; set; }
    }
}

namespace UMKBRequests.Models.API.Codes
{
    public class Libids
    {
        public uint id { get; set; }
        public ushort lib { get; set; }
    }
}

namespace UMKBRequests.Responses.UMKB
{
    public class ResponseGetNamesMoreDB
    {
    }
}

namespace UMKBRequests.Models.API.Semantic
{
    public class Alert
    {
        public int code { get; set; }
        public string title { get; set; }
        public string message { get; set; }
        public string level { get; set; }
        public bool sticky { get; set; }
    }

    public class Alerts : List<Alert>
    {
    }

    /// <summary>
    /// What a caller fills to have a user checked.
    /// </summary>
    public class RequestAuth
    {
        public string key { get; set; }
        public string login { get; set; }
        public string authkey { get; set; }
    }

    public class RequestParseMeaningObjects
    {
    }

    public class ParsingScenario
    {
        public uint idScenario { get; set; }
        public List<MeaningObject> meaningObject { get; set; } = new List<MeaningObject>();
    }

    /// <summary>
    /// A meaning object with its concept's BigID in id.
    /// </summary>
    public class MeaningObject
    {
        public uint id { get; set; }
        public string val { get; set; }
        public string name { get; set; }
        public ushort level { get; set; }
        public string levelname { get; set; }
        public string pattern { get; set; }
        public string shortname { get; set; }
    }

    /// <summary>
    /// Graph request: libid for one element, libids (with routs) for several.
    /// </summary>
    public class OldRequestSemantic
    {
        public string key { get; set; }
        public bool binarization { get; set; }
        public bool valmore { get; set; }
        public IEnumerable<string> libid { get; set; }
        public List<List<string>> libids { get; set; }
        public IEnumerable<ushort> level { get; set; }
        public IEnumerable<ushort> lib { get; set; }
        public IEnumerable<ushort> tool { get; set; }
        public short route { get; set; }
        public IEnumerable<short> routs { get; set; }
        public ushort deep { get; set; }
    }

    public class ResultSemanticNewBigId
    {
        public Alert alerts { get; set; }
        public List<SemanticNewBigId> graph { get; set; }
        /// <summary>
        /// Level and name of each concept of the graph, by SMID.
        /// </summary>
        public Dictionary<ulong, ushort> levels { get; set; }
        public Dictionary<ulong, string> names { get; set; }
    }

    /// <summary>
    /// One row of a graph, with its ids in the SMID form.
    /// </summary>
    public class SemanticNewBigId
    {
        public ulong id { get; set; }
        public ulong parent_id { get; set; }
        public ushort level { get; set; }
        public ulong ida { get; set; }
        public ulong idb { get; set; }
        public ushort levela { get; set; }
        public ushort levelb { get; set; }
        public double? value_a { get; set; }
        public double? value_b { get; set; }
        public double? value_c { get; set; }
        public double? value_d { get; set; }
        public short route { get; set; }
        public ushort deep { get; set; }
        public ushort type { get; set; }
    }
}
