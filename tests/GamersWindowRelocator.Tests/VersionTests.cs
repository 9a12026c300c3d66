using System.Net;
using System.Windows.Forms;
using Xunit;

namespace GamersWindowRelocator.Tests
{
    [Collection("StandIn")]
    public class VersionTests
    {
        [Fact]
        public void SameVersionIsReportedOnlyOnDemand()
        {
            StandIn.Serve(StandIn.ProductVersion);

            Assert.Empty(StandIn.Answering("OK", () => Version.CheckForUpdates(false)));
            Assert.Equal(new[] { "No updates available" }, StandIn.Answering("OK", () => Version.CheckForUpdates(true)));
        }

        [Fact]
        public void AnotherVersionIsOffered()
        {
            StandIn.Serve("9.9.9");

            Assert.Equal(new[] { "Version 9.9.9 available\rDo you want to install it?" }, StandIn.Answering("No", () => Version.CheckForUpdates(false)));
        }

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
