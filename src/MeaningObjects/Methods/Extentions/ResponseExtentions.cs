/*
 * Converts parsing results between shapes. ToParsingScenatioExtention walks a
 * ResponseMeaningObjects, a list holding one dictionary per entry. It wraps each scenario in a
 * ParsingScenarioExtension under the same key and keeps the list order. The other two methods map
 * the library's ParsingScenario and MeaningObject types to this project's models and fill SMID
 * from the library's id.
 */
using FennoNor.MeaningObjects.Models;
using FennoNor.MeaningObjects.Models.Extensions;
using FennoNor.MeaningObjects.Models.Responses;
using System.Collections.Generic;
using System.Linq;

namespace FennoNor.MeaningObjects.Methods.Extentions
{
    public static class ResponseExtentions
    {
        public static List<Dictionary<ushort, ParsingScenarioExtension>> ToParsingScenatioExtention(this ResponseMeaningObjects response)
        {
            List<Dictionary<ushort, ParsingScenarioExtension>> responseEX = new List<Dictionary<ushort, ParsingScenarioExtension>>();
            foreach (var position in response)
            {
                Dictionary<ushort, ParsingScenarioExtension> positionEX = new Dictionary<ushort, ParsingScenarioExtension>();
                // The dictionary is added before it is filled, so the output has one entry per
                // input entry, even for an entry with no scenarios.
                responseEX.Add(positionEX);

                foreach (var scenarioKey in position.Keys)
                {
                    // Keys come from the source dictionary, so Add meets no duplicates; each wrap
                    // sorts that scenario's objects by pattern in the extension's constructor.
                    positionEX.Add(scenarioKey, new ParsingScenarioExtension(position[scenarioKey]));
                }
            }
            return responseEX;
        }

        public static ParsingScenario ToFennoNorParsingScenarion(this UMKBRequests.Models.API.Semantic.ParsingScenario parsingScenario)
        {
            // ToList runs the Select at once; a null meaningObject list makes Select throw
            // ArgumentNullException.
            return new ParsingScenario
            {
                IdScenario = parsingScenario.idScenario,
                MeaningObject = parsingScenario.meaningObject.Select(meaningObject => meaningObject.ToFennoNorMeaningObject()).ToList(),
            };
        }

        public static Models.MeaningObject ToFennoNorMeaningObject(this UMKBRequests.Models.API.Semantic.MeaningObject meaningObject)
        {
            // Initializer assignments run in order. BigId's setter derives smid first, then the
            // SMID setter stores the same conversion and recomputes bigId from it, so the final
            // BigId is the round trip of that value.
            return new Models.MeaningObject
            {
                BigId = meaningObject.id,
                Level = meaningObject.level,
                LevelName = meaningObject.levelname,
                Name = meaningObject.name,
                Pattern = meaningObject.pattern,
                ShortName = meaningObject.shortname,
                SMID = UMKBRequests.IdParser.ParseBigIdToNewBigId(meaningObject.id),
                Val = meaningObject.val,
            };
        }
    }
}
