/*
 * Tests name lookups. GetNamesDB takes concept ids in three forms (SMID strings, BigID strings and
 * lib/id pairs) and returns each concept's names, keyed as an SMID string unless responseTypeID
 * asks for another form. GetNamesList returns one name per SMID. A null request or a failing
 * service gives code 400.
 */
using System.Collections.Generic;
using System.Linq;
using FennoNor.Global.Models;
using FennoNor.Names.Models;
using FennoNor.Names.Models.Requests;
using Xunit;

namespace FennoNor.Tests
{
    [Collection("service")]
    public class NamesTests
    {
        [Fact]
        public void GetNamesDB_GroupsNamesPerConcept_KeyedInTheAskedForm()
        {
            var request = new RequestNames { longids = new[] { "120005" }, bigids = new List<string> { "50000013" }, libids = new List<Pair> { new Pair(7, 3) } };

            var response = Names.Methods.Names.GetNamesDB(request, Config.Server.Prod);

            Assert.Equal(200, response.alert.code);
            // BigID 50000013 is keyed as SMID 130005 and the pair (7, 3) as 30007, following the
            // order longids, bigids, libids.
            Assert.Equal(new object[] { "120005", "130005", "30007" }, response.result.Keys);
            Assert.Equal(new[] { "аспирин", "aspirin", "ацетилсалициловая" }, response.result["120005"].Select(n => n.text));

            // Filtering to the name field with locale ru leaves a single name, and responseTypeID
            // makes its key the BigID 50000012 instead of the SMID.
            request = new RequestNames { longids = new[] { "120005" }, SelectField = new HashSet<string> { "name" }, locale = "ru", responseTypeID = ResponseTypeID.BigId };
            Assert.Equal("аспирин", Names.Methods.Names.GetNamesDB(request, Config.Server.Prod).result["50000012"].Single().text);
        }

        [Fact]
        public void GetNamesList_GivesOneNamePerConcept()
        {
            var response = Names.Methods.Names.GetNamesList(new RequestNames { longids = new[] { "120005", "130005" } }, Config.Server.Prod);

            Assert.Equal(200, response.alert.code);
            Assert.Equal(new Dictionary<ulong, string> { [120005] = "аспирин", [130005] = "парацетамол" }, response.result);
        }

        [Fact]
        public void NullRequestOrEmptyAnswer_IsBadRequest()
        {
            Assert.Equal(400, Names.Methods.Names.GetNamesDB(null, Config.Server.Prod).alert.code);
            Assert.Equal(400, Names.Methods.Names.GetNamesList(null, Config.Server.Prod).alert.code);
            // An id that is no number makes the service fail with an empty body.
            var bad = new RequestNames { longids = new[] { "x" } };
            Assert.Equal(400, Names.Methods.Names.GetNamesDB(bad, Config.Server.Prod).alert.code);
            Assert.Equal(400, Names.Methods.Names.GetNamesList(bad, Config.Server.Prod).alert.code);
        }
    }
}
