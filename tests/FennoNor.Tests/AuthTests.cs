/*
 * Checks Auth.CheckAuthGetUserID against the shared service fixture. Matching login and key give
 * the user's id with code 200. A null request gives 400, while an unreached service or an empty
 * answer gives 500, each with UserID 0. The failing cases run inside service.At, which points the
 * call at another address for its length.
 */
using FennoNor.Global.Models.Requests;
using Xunit;

namespace FennoNor.Tests
{
    /// <summary>
    /// Joins the xUnit collection "service", so ServiceFixture is shared with the other classes
    /// there and their tests don't run in parallel with these.
    /// </summary>
    [Collection("service")]
    public class AuthTests
    {
        readonly ServiceFixture service;
        public AuthTests(ServiceFixture service) => this.service = service;

        [Fact]
        public void CheckAuthGetUserID_GivesTheUserOfMatchingCredentials()
        {
            var response = Auth.Methods.Auth.CheckAuthGetUserID(new RequestAuthKey { login = "doctor", authkey = "d0c7-a11" }, Config.Server.Prod);

            Assert.Equal(17u, response.UserID);
            Assert.Equal(200, response.alert.code);
        }

        [Fact]
        public void CheckAuthGetUserID_NullRequestUnreachedServiceOrEmptyAnswer()
        {
            // A null request makes no call, so even an unreached service gives BadRequest.
            var nullRequest = service.At(ServiceFixture.Unreached, () => Auth.Methods.Auth.CheckAuthGetUserID(null, Config.Server.Dev));
            Assert.Equal((0u, 400), (nullRequest.UserID, nullRequest.alert.code));

            // Only the login is set: the 500 checked here comes from the failed post, not from a
            // refusal of the credentials.
            var unreached = service.At(ServiceFixture.Unreached, () => Auth.Methods.Auth.CheckAuthGetUserID(new RequestAuthKey { login = "doctor" }, Config.Server.Dev));
            Assert.Equal((0u, 500), (unreached.UserID, unreached.alert.code));

            // A path the service doesn't know answers 404 with an empty body.
            var empty = service.At(service.Url + "/nowhere?", () => Auth.Methods.Auth.CheckAuthGetUserID(new RequestAuthKey { login = "doctor" }, Config.Server.Dev));
            // An empty answer gives the same 500 and UserID 0 as a service that can't be reached.
            Assert.Equal((0u, 500), (empty.UserID, empty.alert.code));
        }
    }
}
