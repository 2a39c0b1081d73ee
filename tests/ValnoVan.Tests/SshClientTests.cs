/*
 * Checks SshClient against an engine that refuses with ProductNotLicensed, separating what the
 * class decides itself from what it passes on. Argument checks, proxy rules, setting bounds and
 * the terminal width clamp act first with their own codes. Calls that pass them report the refusal
 * through LastError, OnError, or an SshClientException when ThrowError is set. The Refused
 * constant names the shared refusal code.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class SshClientTests
    {
        const SshClient.ErrorCode Refused = SshClient.ErrorCode.ProductNotLicensed;

        [Fact]
        public void LicenceIsRefusedWithAKeyAndWithout()
        {
            using var ssh = new SshClient();
            Assert.False(ssh.IsInitialized);
            Assert.False(ssh.Initialize("key"));
            Assert.Equal(SshClient.ErrorCode.InvalidLicense, ssh.LastError);
            Assert.False(ssh.Initialize());
            // The keyless call overwrites InvalidLicense, so LastError holds only the latest
            // failure.
            Assert.Equal(Refused, ssh.LastError);
        }

        [Theory]
        [InlineData("Reset")]
        [InlineData("Uninitialize")]
        public void ApplicationThreadModelOutlivesResetAndUninitialize(string method)
        {
            // Call receives the model and the method name; the returned client must still report
            // FreeThread afterwards.
            using var c = ThreadModelCaller.Call<SshClient>(SshClient.ThreadModelAttribute.Model.FreeThread, method);
            Assert.Equal(SshClient.ThreadingModel.FreeThread, c.ThreadModel);
        }

        [Fact]
        public void RefusalRaisesOnErrorOrThrowsTheException()
        {
            using var ssh = new SshClient();
            SshClient.ErrorEventArgs seen = null;
            ssh.OnError += (s, e) => seen = e;
            // Control fails, and the handler receives both the code and its description, which
            // also matches LastErrorString.
            Assert.False(ssh.Control(SshClient.ControlCodes.Ping));
            Assert.Equal(Refused, seen.Error);
            Assert.Equal("The product is not licensed", seen.Description);
            Assert.Equal("The product is not licensed", ssh.LastErrorString);

            ssh.ThrowError = true;
            var e = Assert.Throws<SshClientException>(() => ssh.Control(SshClient.ControlCodes.Ping));
            Assert.Equal(12002, e.Number);
            Assert.Equal(Refused, e.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            // ToString is formatted as Error, the number, a colon and the message, rather than the
            // default exception text.
            Assert.Equal("Error 12002: The product is not licensed", e.ToString());
        }

        [Fact]
        public void TraceIsStoredUntilTheClassIsInitialised()
        {
            using var ssh = new SshClient { TraceFile = "ssh.log", TraceFlags = SshClient.TraceOptions.Error, Trace = true };
            Assert.True(ssh.Trace);
            Assert.Equal("ssh.log", ssh.TraceFile);
        }

        [Fact]
        public void ShellSessionIsRefused()
        {
            using var ssh = new SshClient { ThrowError = true };
            var e = Assert.Throws<SshClientException>(() => ssh.Connect("127.0.0.1", 22, "user", "secret"));
            Assert.Equal(12002, e.Number);
            // IsConnected stays false after the thrown refusal.
            Assert.False(ssh.IsConnected);
        }

        [Fact]
        public void RemoteCommandIsRefused()
        {
            using var ssh = new SshClient();
            // Execute returns empty text on refusal, not null.
            Assert.Equal("", ssh.Execute("127.0.0.1", 22, "user", "secret", "uname -a", 20));
            Assert.Equal(Refused, ssh.LastError);
        }

        [Fact]
        public void DataExchangeIsRefused()
        {
            using var ssh = new SshClient();
            string line = "x";
            Assert.False(ssh.WriteLine("ls"));
            Assert.False(ssh.Search("$ "));
            Assert.False(ssh.ReadLine(ref line));
            // ReadLine empties its ref argument, and Read signals failure with -1.
            Assert.Equal("", line);
            Assert.Equal(-1, ssh.Read(ref line));
            Assert.Equal(Refused, ssh.LastError);
        }

        [Fact]
        public void SessionControlIsRefused()
        {
            using var ssh = new SshClient();
            int errors = 0;
            ssh.OnError += (s, e) => errors++;
            Assert.False(ssh.Break());
            // Break fails without raising OnError, while Cancel raises it once, so the two calls
            // report failure differently.
            Assert.Equal(0, errors);
            ssh.Cancel();
            Assert.Equal(1, errors);
        }

        [Fact]
        public void NonBlockingConnectGetsItsWindowAndIsRefused()
        {
            using var ssh = new SshClient { Blocking = false };
            // Turning Blocking off does not stop Connect from reaching the engine.
            Assert.False(ssh.Connect("127.0.0.1", 22, "user", "secret"));
            Assert.Equal(Refused, ssh.LastError);
        }

        [Fact]
        public void ProxyIsUsedToConnectButRefusedForACommand()
        {
            using var ssh = new SshClient { ProxyType = SshClient.ProxyTypes.Http, ProxyHost = "localhost", ProxyPort = 8080 };
            Assert.False(ssh.Connect("127.0.0.1", 22, "user", "secret"));
            // With an HTTP proxy set, Connect reaches the engine, but Execute fails earlier with
            // InvalidProxyType.
            Assert.Equal(Refused, ssh.LastError);
            Assert.Equal("", ssh.Execute("127.0.0.1", 22, "user", "secret", "uname -a", 20));
            Assert.Equal(SshClient.ErrorCode.InvalidProxyType, ssh.LastError);
        }

        [Fact]
        public void SecureChannelRules()
        {
            using var ssh = new SshClient { SecureProtocol = SshClient.SecurityProtocols.Unknown };
            // Unknown reads back as Default, and turning Secure off throws InvalidOption.
            Assert.Equal(SshClient.SecurityProtocols.Default, ssh.SecureProtocol);
            var e = Assert.Throws<SshClientException>(() => ssh.Secure = false);
            Assert.Equal(SshClient.ErrorCode.InvalidOption, e.ErrorCode);
        }

        [Fact]
        public void NamesAndServicesAreResolvedByTheEngine()
        {
            using var ssh = new SshClient { HostName = "localhost" };
            Assert.Equal("localhost", ssh.HostName);
            // HostName keeps the text given, but HostAddress stays empty. Setting an address or a
            // service name needs the engine and throws with Number 12002.
            Assert.Equal("", ssh.HostAddress);
            Assert.Equal(12002, Assert.Throws<SshClientException>(() => ssh.HostAddress = "127.0.0.1").Number);
            Assert.Equal(12002, Assert.Throws<SshClientException>(() => ssh.RemoteService = "ssh").Number);
        }

        [Fact]
        public void ArgumentsAreCheckedBeforeTheEngine()
        {
            using var ssh = new SshClient();
            Assert.Equal(-1, ssh.Read(new byte[4], 5));
            // A length of 5 for a 4-byte buffer fails with InvalidParameter before the engine;
            // resetting LastError keeps each check separate.
            Assert.Equal(SshClient.ErrorCode.InvalidParameter, ssh.LastError);
            ssh.LastError = SshClient.ErrorCode.None;
            Assert.Equal(-1, ssh.Write('x', 0));
            // Writing a character with a count of 0 fails the same way.
            Assert.Equal(SshClient.ErrorCode.InvalidParameter, ssh.LastError);
            ssh.LastError = SshClient.ErrorCode.None;
            Assert.False(ssh.WriteLine(""));
            // WriteLine with an empty string returns false but leaves LastError at None.
            Assert.Equal(SshClient.ErrorCode.None, ssh.LastError);
            // A bare line break is no empty argument: it goes to the engine, which refuses it.
            Assert.False(ssh.WriteLine());
            Assert.Equal(Refused, ssh.LastError);
        }

        [Fact]
        public void SettingsAreCheckedAndClamped()
        {
            using var ssh = new SshClient { Columns = 1 };
            // A width of 1 is replaced by 80 instead of being rejected.
            Assert.Equal(80, ssh.Columns);
            Assert.Equal(SshClient.ErrorCode.InvalidServicePort, Assert.Throws<SshClientException>(() => ssh.RemotePort = 65536).ErrorCode);
            // A 512-character command throws with Number 12214, and a 32-character terminal name
            // throws with InvalidParameter.
            Assert.Equal(12214, Assert.Throws<SshClientException>(() => ssh.Command = new string('x', 512)).Number);
            Assert.Equal(SshClient.ErrorCode.InvalidParameter, Assert.Throws<SshClientException>(() => ssh.Terminal = new string('x', 32)).ErrorCode);
        }

        [Fact]
        public void CodePageTakesAWindowsCodePage()
        {
            using var ssh = new SshClient { CodePage = 1252 };
            Assert.Equal(1252, ssh.CodePage);
            // 1252 is accepted, while 65002 throws ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => ssh.CodePage = 65002);
        }
    }
}
