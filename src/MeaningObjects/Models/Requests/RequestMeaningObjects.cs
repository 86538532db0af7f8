/*
 * Parsing request that MeaningObject.Get sends as JSON: the library's base request plus the texts
 * to parse.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using UMKBRequests.Models.API.Semantic;

namespace FennoNor.MeaningObjects.Models.Requests
{
    [DataContract]
    public class RequestMeaningObjects : RequestParseMeaningObjects
    {
        [DataMember]
        public IEnumerable<string> texts { get; set; }
    }
}
