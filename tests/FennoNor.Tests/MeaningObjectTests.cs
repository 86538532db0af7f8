/*
 * Tests the meaning-object service and its models. Get sends texts and returns parsing scenarios
 * for each text, and ToParsingScenatioExtention wraps each scenario so its objects can be read by
 * pattern name. ToFennoNorParsingScenarion copies the service model into the library's own model.
 * A MeaningObject keeps its BigId and SMID consistent in both directions. A failed post shows up
 * as code 400, with the caught exception kept on the response.
 */
using System.Collections.Generic;
using System.Linq;
using FennoNor.MeaningObjects.Methods.Extentions;
using FennoNor.MeaningObjects.Models;
using FennoNor.MeaningObjects.Models.Extensions;
using FennoNor.MeaningObjects.Models.Requests;
using Newtonsoft.Json;
using Xunit;
using Base = UMKBRequests.Models.API.Semantic;

namespace FennoNor.Tests
{
    [Collection("service")]
    public class MeaningObjectTests
    {
        /// <summary>
        /// This is the shared fixture of the "service" collection; this class uses it to send one
        /// call to an address where nothing listens.
        /// </summary>
        readonly ServiceFixture service;
        public MeaningObjectTests(ServiceFixture service) => this.service = service;

        [Fact]
        public void Get_ParsesEachText_AndGivesNamedAccessPerScenario()
        {
            var response = MeaningObjects.Methods.MeaningObject.Get(new RequestMeaningObjects { texts = new[] { "Аспирин 500 мг", "парацетамол" } }, Config.Server.Prod);

            Assert.Equal(200, response.Alert.code);
            var scenarios = response.ToParsingScenatioExtention();
            Assert.Equal(2, scenarios.Count);
            var first = scenarios[0][1];
            // BigId 50000012 and SMID 120005 both denote lib 5, id 12, and the name comes back
            // lower-cased although the text began with a capital.
            Assert.Equal((120005UL, 50000012u, "аспирин"), (first.DrugName.SMID, first.DrugName.BigId, first.DrugName.Name));
            Assert.Equal("мг", first.DoseUnit.Val);
            Assert.Equal("500", first.Number.Val);
            // scenarios[1] holds the results for the second text, whose drug is lib 5, id 13.
            Assert.Equal(130005UL, scenarios[1][1].DrugName.SMID);
        }

        [Fact]
        public void Get_ServiceNotReached_IsBadRequestWithTheException()
        {
            // At swaps the server address for this one call only, and its finally block restores
            // the fixture's URL even if the call throws.
            var response = service.At(ServiceFixture.Unreached, () => MeaningObjects.Methods.MeaningObject.Get(new RequestMeaningObjects { texts = new[] { "мг" } }, Config.Server.Dev));

            Assert.Equal(400, response.Alert.code);
            Assert.NotNull(response.Exception);
            // The alert's message is expected to be the exception's own message.
            Assert.Equal(response.Exception.Message, response.Alert.message);
        }

        [Fact]
        public void ToFennoNorParsingScenarion_ConvertsEveryMeaningObject()
        {
            var scenario = new Base.ParsingScenario
            {
                idScenario = 3,
                meaningObject = new List<Base.MeaningObject>
                {
                    new Base.MeaningObject { id = 70000003, val = "mg", name = "мг", level = 2, levelname = "unit", pattern = "DoseUnit", shortname = "m" },
                    new Base.MeaningObject { id = 50000012, pattern = "DrugName" },
                },
            }.ToFennoNorParsingScenarion();

            Assert.Equal(3u, scenario.IdScenario);
            var unit = scenario.MeaningObject[0];
            // BigId 70000003 splits into lib 7 and id 3, which gives SMID 3·10000 + 7 = 30007.
            Assert.Equal((70000003u, 30007UL, "mg", "мг", (ushort)2, "unit", "DoseUnit", "m"), (unit.BigId, unit.SMID, unit.Val, unit.Name, unit.Level, unit.LevelName, unit.Pattern, unit.ShortName));
            Assert.Equal(120005UL, scenario.MeaningObject[1].SMID);
        }

        [Fact]
        public void ParsingScenarioExtension_MapsPatterns_TheLaterOfTwoAlikeWins()
        {
            MeaningObject Of(string pattern, string val) => new MeaningObject { Pattern = pattern, Val = val };
            var scenario = new ParsingScenario { IdScenario = 4, MeaningObject = { Of("Dose", "1"), Of("Dose", "2"), Of("QtyFrequency", "3"), Of("TypeDosage", "4"), Of("Unknown", "5") } };

            var extension = new ParsingScenarioExtension(scenario);

            // Both "Dose" objects map to the same property, so the later one with value "2" is the
            // one kept. No "DrugName" object was given, so DrugName stays null.
            Assert.Equal((4u, "2", "3", "4"), (extension.IdScenario, extension.Dose.Val, extension.QtyFrequence.Val, extension.TypeDosage.Val));
            Assert.Null(extension.DrugName);
        }

        [Fact]
        public void MeaningObject_KeepsBigIdAndSMIDInStep()
        {
            Assert.Equal(120005UL, new MeaningObject { BigId = 50000012 }.SMID);
            // SMID 30007 splits into lib 7 and id 3, which gives BigId 7·10000000 + 3 = 70000003.
            Assert.Equal(70000003u, new MeaningObject { SMID = 30007 }.BigId);
            // Read back with only its id, the SMID is computed on first read.
            Assert.Equal(120005UL, JsonConvert.DeserializeObject<MeaningObject>("{\"id\":50000012}").SMID);
        }
    }
}
