/*
 * Points requests at a free loopback port with nothing listening, so the on-demand update check
 * fails, and expects exactly one message that is not the no-updates one.
 */
using System.Net;
using Xunit;

namespace GamersWindowRelocator.Tests
{
    [Collection("StandIn")]
    public class VersionTests
    {
        [Fact]
        public void SiteThatDoesNotAnswerShowsTheError()
        {
            StandIn.Serve(StandIn.ProductVersion);
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + StandIn.FreePort());

            var shown = StandIn.Answering("OK", () => Version.CheckForUpdates(true));

            Assert.Single(shown);
            Assert.NotEqual("No updates available", shown[0]);
        }
    }
}
