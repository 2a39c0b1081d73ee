/*
 * Checks TelnetClient against an engine that refuses with ProductNotLicensed, separating what the
 * class checks itself from what it passes on. Empty user names and passwords, bad lengths and
 * counts, and out-of-range ports fail with their own codes before the engine. The refusal itself
 * reaches the caller through LastError, OnError, or a TelnetClientException when ThrowError is
 * set. Security and threading settings are stored on the object and reflected in Secure and
 * Options.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class TelnetClientTests
    {
        const TelnetClient.ErrorCode Refused = TelnetClient.ErrorCode.ProductNotLicensed;

        [Fact]
        public void LicenceIsRefusedWithAKeyAndWithout()
        {
            using var telnet = new TelnetClient();
            Assert.False(telnet.IsInitialized);
            Assert.False(telnet.Initialize("key"));
            Assert.Equal(TelnetClient.ErrorCode.InvalidLicense, telnet.LastError);
            Assert.False(telnet.Initialize());
            // The keyless call overwrites InvalidLicense, so LastError holds only the latest
            // failure.
            Assert.Equal(Refused, telnet.LastError);
        }

        [Theory]
        [InlineData("Reset")]
        [InlineData("Uninitialize")]
        public void ApplicationThreadModelOutlivesResetAndUninitialize(string method)
        {
            using var c = ThreadModelCaller.Call<TelnetClient>(TelnetClient.ThreadModelAttribute.Model.FreeThread, method);
            // Call receives the model and the method name; the returned client must still report
            // FreeThread afterwards.
            Assert.Equal(TelnetClient.ThreadingModel.FreeThread, c.ThreadModel);
        }

        [Fact]
        public void RefusalRaisesOnErrorOrThrowsTheException()
        {
            using var telnet = new TelnetClient();
            TelnetClient.ErrorEventArgs seen = null;
            telnet.OnError += (s, e) => seen = e;
            // Abort fails, and the handler receives the code and its description, which also
            // matches LastErrorString.
            Assert.False(telnet.Abort());
            Assert.Equal(Refused, seen.Error);
            Assert.Equal("The product is not licensed", seen.Description);
            Assert.Equal("The product is not licensed", telnet.LastErrorString);

            telnet.ThrowError = true;
            var e = Assert.Throws<TelnetClientException>(() => telnet.Abort());
            Assert.Equal(12002, e.Number);
            Assert.Equal(Refused, e.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            // ToString is formatted as Error, the number, a colon and the message.
            Assert.Equal("Error 12002: The product is not licensed", e.ToString());
        }

        [Fact]
        public void TraceIsStoredUntilTheClassIsInitialised()
        {
            using var telnet = new TelnetClient { TraceFile = "telnet.log", TraceFlags = TelnetClient.TraceOptions.Error, Trace = true };
            Assert.True(telnet.Trace);
            Assert.Equal("telnet.log", telnet.TraceFile);
        }

        [Fact]
        public void ConnectIsRefused()
        {
            using var telnet = new TelnetClient { ThrowError = true };
            var e = Assert.Throws<TelnetClientException>(() => telnet.Connect("127.0.0.1", 23));
            Assert.Equal(12002, e.Number);
            // IsConnected stays false after the thrown refusal.
            Assert.False(telnet.IsConnected);
        }

        [Fact]
        public void LoginIsRefused()
        {
            using var telnet = new TelnetClient();
            Assert.False(telnet.Login("user", "pw"));
            Assert.Equal(Refused, telnet.LastError);
        }

        [Theory]
        [InlineData("", "pw", TelnetClient.ErrorCode.InvalidUserName)]
        [InlineData("user", "", TelnetClient.ErrorCode.InvalidPassword)]
        public void LoginNeedsAUserAndAPassword(string user, string password, TelnetClient.ErrorCode expected)
        {
            using var telnet = new TelnetClient();
            // An empty user name fails as InvalidUserName and an empty password as
            // InvalidPassword, both before the engine.
            Assert.False(telnet.Login(user, password));
            Assert.Equal(expected, telnet.LastError);
        }

        [Fact]
        public void DataExchangeIsRefused()
        {
            using var telnet = new TelnetClient();
            string line = "x";
            Assert.False(telnet.Search("login:"));
            Assert.False(telnet.WriteLine("ls"));
            Assert.False(telnet.ReadLine(ref line));
            // ReadLine empties its ref argument on failure, and Write signals failure with -1.
            Assert.Equal("", line);
            Assert.Equal(-1, telnet.Write("ls"));
            Assert.Equal(Refused, telnet.LastError);
        }

        [Fact]
        public void SessionControlIsRefused()
        {
            using var telnet = new TelnetClient();
            // Break fails before any handler is attached; Cancel afterwards raises OnError
            // carrying the refusal.
            Assert.False(telnet.Break());
            TelnetClient.ErrorEventArgs seen = null;
            telnet.OnError += (s, e) => seen = e;
            telnet.Cancel();
            Assert.Equal(Refused, seen.Error);
        }

        [Fact]
        public void ASecureProtocolTurnsSecureOnAndTheSecureConnectIsRefused()
        {
            using var telnet = new TelnetClient { SecureProtocol = TelnetClient.SecurityProtocols.Tls12 };
            // Tls12 turns Secure on, the secure Connect is still refused, and setting None turns
            // Secure off again.
            Assert.True(telnet.Secure);
            Assert.Equal(TelnetClient.SecurityProtocols.Tls12, telnet.SecureProtocol);
            Assert.False(telnet.Connect("127.0.0.1", 992));
            Assert.Equal(Refused, telnet.LastError);
            telnet.SecureProtocol = TelnetClient.SecurityProtocols.None;
            Assert.False(telnet.Secure);
        }

        [Fact]
        public void NamesAndServicesAreResolvedByTheEngine()
        {
            using var telnet = new TelnetClient { HostName = "localhost" };
            Assert.Equal("localhost", telnet.HostName);
            // HostName keeps the text given while HostAddress stays empty. Setting a service name
            // needs the engine and throws with Number 12002.
            Assert.Equal("", telnet.HostAddress);
            Assert.Equal(12002, Assert.Throws<TelnetClientException>(() => telnet.RemoteService = "telnet").Number);
        }

        [Fact]
        public void ThreadingIsKeptInTheOptionsAndAttachingIsRefused()
        {
            using var telnet = new TelnetClient { ThreadModel = (TelnetClient.ThreadingModel)2 };
            // 2 reads back as FreeThread and sets the FreeThread flag in Options.
            Assert.Equal(TelnetClient.ThreadingModel.FreeThread, telnet.ThreadModel);
            Assert.True(telnet.Options.HasFlag(TelnetClient.TelnetOptions.FreeThread));
            Assert.False(telnet.AttachThread());
        }

        [Fact]
        public void ArgumentsAreCheckedBeforeTheEngine()
        {
            using var telnet = new TelnetClient();
            // A length of 5 for a 4-byte buffer fails with InvalidParameter before the engine;
            // resetting LastError keeps each check separate.
            Assert.Equal(-1, telnet.Read(new byte[4], 5));
            Assert.Equal(TelnetClient.ErrorCode.InvalidParameter, telnet.LastError);
            telnet.LastError = TelnetClient.ErrorCode.None;
            // Writing a character with a count of 0 fails the same way.
            Assert.Equal(-1, telnet.Write('x', 0));
            Assert.Equal(TelnetClient.ErrorCode.InvalidParameter, telnet.LastError);
            telnet.LastError = TelnetClient.ErrorCode.None;
            Assert.False(telnet.WriteLine(""));
            // WriteLine with an empty string returns false but leaves LastError at None.
            Assert.Equal(TelnetClient.ErrorCode.None, telnet.LastError);
            // A bare line break is no empty argument: it goes to the engine, which refuses it.
            Assert.False(telnet.WriteLine());
            Assert.Equal(Refused, telnet.LastError);
        }

        [Fact]
        public void RemotePortIsChecked()
        {
            using var telnet = new TelnetClient();
            var e = Assert.Throws<TelnetClientException>(() => telnet.RemotePort = 65536);
            // 65536 is one past the largest port, so the setter throws InvalidServicePort.
            Assert.Equal(TelnetClient.ErrorCode.InvalidServicePort, e.ErrorCode);
        }

        [Fact]
        public void CodePageTakesAWindowsCodePage()
        {
            using var telnet = new TelnetClient { CodePage = 1252 };
            Assert.Equal(1252, telnet.CodePage);
            // 1252 is accepted, while 65002 throws ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => telnet.CodePage = 65002);
        }
    }
}
