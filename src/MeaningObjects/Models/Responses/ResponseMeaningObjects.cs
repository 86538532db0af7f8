/*
 * Parsing result as a list with one dictionary per entry, each mapping a ushort key to a scenario.
 * It also carries the exception and alert that MeaningObject.Get sets.
 */
using FennoNor.Global.Models;
using FennoNor.MeaningObjects.Models;
using FennoNor.MeaningObjects.Models.Extensions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FennoNor.MeaningObjects.Models.Responses
{
    [DataContract]
    public class ResponseMeaningObjects : List<Dictionary<ushort, ParsingScenario>>
    {
        [DataMember]
        public System.Exception Exception { get; set; }

        [DataMember]
        public Alert Alert { get; set; }
    }
}
