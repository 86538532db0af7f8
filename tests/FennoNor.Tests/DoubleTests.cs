/*
 * Checks the filtered per-lib field query against the service that the shared "service" collection
 * fixture starts. A request maps lib numbers to filter sets, and Get posts it and returns the
 * matching rows for each lib. A null request, or an answer with an empty body, comes back as code
 * 400.
 */
using System.Collections.Generic;
using System.Linq;
using FennoNor.Double.Methods;
using FennoNor.Double.Methods.Kludge;
using FennoNor.Double.Models.Kludge;
using FennoNor.Double.Models.Requests;
using Xunit;

namespace FennoNor.Tests
{
    [Collection("service")]
    public class DoubleTests
    {
        [Fact]
        public void Get_ReturnsTheFieldsOfEachLibThatMeetItsFilters()
        {
            // Lib 5 asks only for the dose_max field of masters 12 and 13, and lib 7 has an empty
            // filter set; the test expects that empty set to still yield lib 7's single row.
            var request = new RequestGetDoubleWhere().SetRequestData(
                (5, FilterDictionary.GetFilters(field: new HashSet<string> { "dose_max" }, master_id: new HashSet<string> { "12", "13" })),
                (7, FilterDictionary.GetFilters()));

            var response = DoubleWhere.Get(request, Config.Server.Prod);

            Assert.Equal(200, response.Alert.code);
            Assert.Equal(new uint[] { 12, 13 }, response.Result[5].Select(f => f.master_id));
            Assert.Equal(0.001, response.Result[7].Single().value);
        }

        [Fact]
        public void GetFilters_HoldsOnlyTheGivenFilters_AndSetRequestDataAddsToTheMap()
        {
            Assert.Empty(FilterDictionary.GetFilters());
            // The assertion expects id before weight even though weight is named first in the
            // call, so key order does not follow the order of the call's arguments.
            Assert.Equal(new[] { "id", "weight" }, FilterDictionary.GetFilters(weight: new HashSet<string>(), id: new HashSet<string>()).Keys);

            var request = new RequestGetDoubleWhere().SetRequestData((5, FilterDictionary.GetFilters()));
            Assert.Same(request, request.SetRequestData((7, FilterDictionary.GetFilters())));
            Assert.Equal(new ushort[] { 5, 7 }, request.Request.Keys);
        }

        [Fact]
        public void Get_NullRequestOrEmptyAnswer_IsBadRequest()
        {
            Assert.Equal(400, DoubleWhere.Get(null, Config.Server.Prod).Alert.code);
            // With no map the service fails and answers with an empty body.
            Assert.Equal(400, DoubleWhere.Get(new RequestGetDoubleWhere(), Config.Server.Prod).Alert.code);
        }
    }
}
