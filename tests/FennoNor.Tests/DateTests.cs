/*
 * Checks Date.GetDateList, which returns the date fields of the requested SMIDs keyed by SMID. The
 * fields of one concept come back in one list. A repeated SMID gives its fields twice under one
 * key, and SelectField keeps only the named fields. No SMIDs gives 200 with an empty result. An
 * unreached service or an answer of another shape gives 400, and the misparsed answer leaves
 * Result null.
 */
using System.Linq;
using FennoNor.Date.Models.Requests;
using Xunit;

namespace FennoNor.Tests
{
    [Collection("service")]
    public class DateTests
    {
        readonly ServiceFixture service;
        public DateTests(ServiceFixture service) => this.service = service;

        [Fact]
        public void GetDateList_GroupsFieldsBySMID()
        {
            var response = Date.Methods.Date.GetDateList(new RequestDate { SMIDs = new ulong[] { 120005, 130005 } }, Config.Server.Prod);

            Assert.Equal(200, response.Alert.code);
            // Assert.Equal compares the sequences in order, so the two fields must come back in
            // this order.
            Assert.Equal(new[] { "registered", "updated" }, response.Result[120005].Select(f => f.field));
            // Single also requires exactly one date field for this SMID.
            Assert.Equal(2021, response.Result[130005].Single().value.Year);
        }

        [Fact]
        public void GetDateList_MergesInnerListsOfOneConcept_AndNarrowsBySelectField()
        {
            // The service answers one inner list per requested id, so a repeated SMID comes back twice.
            var response = Date.Methods.Date.GetDateList(new RequestDate { SMIDs = new ulong[] { 120005, 120005 }, SelectField = new[] { "updated" } }, Config.Server.Prod);

            // Both inner lists of the repeated SMID land under one key rather than failing on a
            // duplicate key.
            Assert.Equal(new[] { 120005UL }, response.Result.Keys);
            Assert.Equal(new[] { "updated", "updated" }, response.Result[120005].Select(f => f.field));
        }

        [Fact]
        public void GetDateList_NoSMIDs_AndAnswersThatFail()
        {
            // Even at an unreached address this gives 200, so an empty SMIDs list is answered
            // without a post.
            var empty = service.At(ServiceFixture.Unreached, () => Date.Methods.Date.GetDateList(new RequestDate { SMIDs = new ulong[0] }, Config.Server.Dev));
            Assert.Equal(200, empty.Alert.code);
            Assert.Empty(empty.Result);

            var request = new RequestDate { SMIDs = new ulong[] { 120005 } };
            // A failed post gives 400 here, where the auth call gives 500 for the same case.
            Assert.Equal(400, service.At(ServiceFixture.Unreached, () => Date.Methods.Date.GetDateList(request, Config.Server.Dev)).Alert.code);

            // An answer of another shape (the parser's list) doesn't parse: BadRequest with the message.
            var misparsed = service.At(service.Url + "/api/pars/MeaningObjects?", () => Date.Methods.Date.GetDateList(request, Config.Server.Dev));
            Assert.Equal(400, misparsed.Alert.code);
            Assert.Contains("JSON", misparsed.Alert.message);
            // An answer that fails to parse leaves Result null, not an empty dictionary.
            Assert.Null(misparsed.Result);
        }
    }
}
