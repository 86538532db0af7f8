/*
 * Tests reading the semantic graph. GetGraphList returns every row of a lib, and GetGraphByWhere
 * keeps the rows whose fields match a set of allowed values. GetGraph walks from given SMIDs for
 * Deep steps and also returns names and levels of the concepts it touches, while Get sends several
 * start elements in one call. Empty fields map to zero, an unparsable row ends in code 400 with no
 * rows, and a non-200 alert from the service is passed on with no rows.
 */
using System.Collections.Generic;
using System.Linq;
using FennoNor.Semantics.Models;
using FennoNor.Semantics.Models.Requests;
using Xunit;

namespace FennoNor.Tests
{
    [Collection("service")]
    public class SemanticsTests
    {
        [Fact]
        public void GetGraphList_MapsTheRowsOfTheLibrary()
        {
            var response = Semantics.Methods.Semantics.GetGraphList(new RequestGraphList { Lib = 300 }, Config.Server.Prod);

            Assert.Equal(200, response.Alert.code);
            Assert.Equal(new ulong[] { 10300, 20300, 30300 }, response.Semantics.Select(s => s.SMID));
            var first = response.Semantics[0];
            // SMID 10300 unpacks to lib 300, id 1, which gives BigID 300·10000000 + 1 =
            // 3000000001.
            Assert.Equal((300, 1u, 3000000001UL), (first.Lib, first.ID, first.BigID));
            Assert.Equal((0UL, 120005UL, 10902UL, 0.5, true), (first.ParentSMID, first.SMID_A, first.SMID_B, first.Value_A, first.Flag));
            // The second row's parent is the first row, 10300, while the first row's ParentSMID is
            // 0.
            Assert.Equal((10300UL, (ushort)2, false), (response.Semantics[1].ParentSMID, response.Semantics[1].Level, response.Semantics[1].Flag));
            Assert.Equal(2.0, response.Semantics[2].Value_B);
        }

        [Fact]
        public void GetGraphList_EmptyFieldsMapToZero_AndAnUnparsableRowIsBadRequest()
        {
            var missing = Semantics.Methods.Semantics.GetGraphList(new RequestGraphList { Lib = 310 }, Config.Server.Prod).Semantics.Single();
            // Empty fields become 0 for the ids, false for Flag and null for the nullable Value_A.
            Assert.Equal((0UL, 0UL, 30007UL, false, (double?)null), (missing.ParentSMID, missing.SMID_A, missing.SMID_B, missing.Flag, missing.Value_A));

            var bad = Semantics.Methods.Semantics.GetGraphList(new RequestGraphList { Lib = 320 }, Config.Server.Prod);
            Assert.Equal(400, bad.Alert.code);
            // The message contains the value that could not be parsed.
            Assert.Contains("yes", bad.Alert.message);
            Assert.Null(bad.Semantics);
        }

        [Fact]
        public void GetGraphByWhere_KeepsTheRowsThatMeetTheCondition_AndPassesANonOkAlert()
        {
            // Where maps a field name to the set of values allowed for it, so Level 2 keeps only
            // row 20300.
            var where = new Dictionary<string, HashSet<string>> { ["Level"] = new HashSet<string> { "2" } };

            var response = Semantics.Methods.Semantics.GetGraphByWhere(new RequestGraphByWhere { Lib = 300, Where = where }, Config.Server.Prod);
            Assert.Equal(20300UL, response.Semantics.Single().SMID);

            var unknown = Semantics.Methods.Semantics.GetGraphByWhere(new RequestGraphByWhere { Lib = 999, Where = where }, Config.Server.Prod);
            // Lib 999 is unknown to the service, so its 404 is returned unchanged and Semantics
            // stays null.
            Assert.Equal(404, unknown.Alert.code);
            Assert.Null(unknown.Semantics);
        }

        [Fact]
        public void GetGraph_FollowsDeepSteps_AndPassesANonOkAlert()
        {
            var element = new SemanticsElementSingle { SMIDs = new ulong[] { 120005 }, Libs = new ushort[] { 300 }, Deep = 2 };

            var response = Semantics.Methods.Semantics.GetGraph(new RequestSemanticSingle { SemanticsElementSingle = element }, Config.Server.Prod);

            Assert.Equal(200, response.Alert.code);
            // With Deep 2 the walk reaches the child 20300 at step 2, one step below its parent
            // 10300.
            Assert.Equal(new[] { (10300UL, 0UL, (ushort)1), (20300UL, 10300UL, (ushort)2) }, response.Semantics.Select(s => (s.SMID, s.ParentSMID, s.Deep)));
            Assert.Equal(((ushort)1, (ushort)4), (response.Semantics[0].Level_A, response.Semantics[0].Level_B));
            Assert.Equal("парацетамол", response.Names[130005]);
            // Levels is keyed by SMID: 10902 is the SMID_B of row 10300, so its level 4 matches
            // that row's Level_B.
            Assert.Equal(4, response.Levels[10902]);

            element.SMIDs = new ulong[] { 990005 };
            var unknown = Semantics.Methods.Semantics.GetGraph(new RequestSemanticSingle { SemanticsElementSingle = element }, Config.Server.Prod);
            Assert.Equal(404, unknown.Alert.code);
            Assert.Null(unknown.Semantics);
        }

        [Fact]
        public void Get_SendsEveryElementWithItsRoute_AndNoElementsGiveAnEmptyGraph()
        {
            var request = new RequestSemantics
            {
                SemanticsElement = new[]
                {
                    new SemanticsElement { SMIDs = new ulong[] { 120005 }, Libs = new ushort[] { 300 }, Route = 1, Deep = 1 },
                    new SemanticsElement { SMIDs = new ulong[] { 130005 }, Route = 2, Deep = 2 },
                },
            };

            // The libs are sent together and the last Deep goes for all.
            var response = Semantics.Methods.Semantics.Get(request, Config.Server.Prod);
            // Rows reached from 120005 carry Route 1 of the first element, and row 30300 carries
            // Route 2 of the second.
            Assert.Equal(new[] { (10300UL, 0UL, (short)1), (20300UL, 10300UL, (short)1), (30300UL, 0UL, (short)2) },
                         response.Semantics.Select(s => (s.SMID, s.ParentSMID, s.Route)));

            var empty = Semantics.Methods.Semantics.Get(new RequestSemantics(), Config.Server.Prod);
            Assert.Equal(200, empty.Alert.code);
            // Sending no elements is not an error: the answer is code 200 with an empty list
            // rather than null.
            Assert.Empty(empty.Semantics);
        }
    }
}
