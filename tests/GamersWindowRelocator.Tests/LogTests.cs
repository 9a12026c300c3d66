/*
 * Checks that the Galrovik.Log helpers reach the matching SOAP operations by reading the lines the
 * stub server logs per request. The log grows across the whole collection, so each test counts its
 * lines first and looks only at the new ones, in call order.
 */
using System;
using System.Linq;
using Xunit;

namespace GamersWindowRelocator.Tests
{
    [Collection("StandIn")]
    public class LogTests
    {
        [Fact]
        public void VisitAndErrorReachTheAnonymousOperationsWithTheCredential()
        {
            StandIn.Serve(StandIn.ProductVersion);
            int before = StandIn.Calls().Length;

            // The visit goes out anonymously with the machine and user names joined by a bar as
            // its origin and a fixed message; the "en-US" argument is not among the asserted
            // fields.
            Galrovik.Log.RegistraVisita("en-US");
            Galrovik.Log.RegistraError("Disk full", "at Main()");

            string[] calls = StandIn.Calls().Skip(before).ToArray();
            Assert.Equal(2, calls.Length);
            Assert.Contains("\"operation\": \"RegistraSucesoAnonimo\", \"IDWebSite\": \"8\", \"userName\": \"YOUR_LOG_SERVICE_USER\"", calls[0]);
            Assert.Contains("\"origen\": \"" + Environment.MachineName + "|" + Environment.UserName + "\", \"mensaje\": \"Version Check\"", calls[0]);
            Assert.Contains("\"operation\": \"RegistraErrorAnonimo\", \"IDWebSite\": \"8\"", calls[1]);
            Assert.Contains("\"mensaje\": \"Disk full\", \"stackTrace\": \"at Main()\"", calls[1]);
        }

        [Fact]
        public void SessionOverloadsReachTheirOperations()
        {
            StandIn.Serve(StandIn.ProductVersion);
            int before = StandIn.Calls().Length;

            // Overloads that take a session go to the non-anonymous operations, which add
            // SessionID.
            Galrovik.Log.RegistraSuceso("web", "Login", "S-1");
            Galrovik.Log.RegistraError("Disk full", "at Main()", "S-2");

            string[] calls = StandIn.Calls().Skip(before).ToArray();
            Assert.Contains("\"operation\": \"RegistraSuceso\"", calls[0]);
            Assert.Contains("\"origen\": \"web\", \"mensaje\": \"Login\", \"SessionID\": \"S-1\"", calls[0]);
            Assert.Contains("\"operation\": \"RegistraError\"", calls[1]);
            Assert.Contains("\"mensaje\": \"Disk full\", \"stackTrace\": \"at Main()\", \"SessionID\": \"S-2\"", calls[1]);
        }
    }
}
