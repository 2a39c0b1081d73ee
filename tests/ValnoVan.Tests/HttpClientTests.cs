/*
 * Exercises HttpClient with no licence present. Calls that need the engine fail with
 * ProductNotLicensed (12002), and the tests count OnError codes to show how many times each
 * failing call raised it. Other tests check rules that work without the engine: header parsing,
 * authentication, port and Secure coupling, code page checks, trace settings and argument checks.
 * ThrowError decides whether a refused method returns false or throws HttpClientException. The
 * failing HostAddress, URL and RemotePort setters shown here throw either way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class HttpClientTests
    {
        /// <summary>
        /// The code that the refused calls in these tests are expected to report.
        /// </summary>
        const HttpClient.ErrorCode Refused = HttpClient.ErrorCode.ProductNotLicensed;

        // A client whose OnError codes are collected in errors.
        static HttpClient Client(List<int> errors)
        {
            // Each raised code is cast to int so the tests can compare against plain arrays such
            // as { 12002 }. Two entries mean OnError was raised twice.
            var client = new HttpClient();
            client.OnError += (sender, e) => errors.Add((int)e.Error);
            return client;
        }

        /// <summary>
        /// Initialize without a key reports ProductNotLicensed and raises OnError exactly once.
        /// </summary>
        [Fact]
        public void InitializeIsRefusedForWantOfALicence()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            Assert.False(client.Initialize());
            Assert.False(client.IsInitialized);
            Assert.Equal(Refused, client.LastError);
            Assert.Equal(new[] { 12002 }, errors);
        }

        /// <summary>
        /// A given but rejected key reports InvalidLicense (12001) instead. After Dispose,
        /// Initialize throws ObjectDisposedException rather than reporting a code.
        /// </summary>
        [Fact]
        public void InitializeWithAKeyIsRefusedAndDisposedClientCannotStart()
        {
            var errors = new List<int>();
            var client = Client(errors);
            Assert.False(client.Initialize("KEY"));
            Assert.Equal(HttpClient.ErrorCode.InvalidLicense, client.LastError);
            Assert.Equal(new[] { 12001 }, errors);
            client.Dispose();
            Assert.Throws<ObjectDisposedException>(() => client.Initialize());
        }

        /// <summary>
        /// With ThrowError set, OnError is still raised once, and the exception is thrown as well.
        /// ToString prefixes the message with "Error 12002: ", and LastErrorString holds the bare
        /// text.
        /// </summary>
        [Fact]
        public void ThrowErrorRaisesOnErrorThenThrowsTheException()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            client.ThrowError = true;
            string text = "old";
            var e = Assert.Throws<HttpClientException>(() => client.GetText("http://localhost/index.html", ref text));
            Assert.Equal(12002, e.Number);
            Assert.Equal(Refused, e.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("Error 12002: The product is not licensed", e.ToString());
            Assert.Equal(new[] { 12002 }, errors);
            Assert.Equal("The product is not licensed", client.LastErrorString);
        }

        /// <summary>
        /// ErrorText gives an empty string for code 0. LastError can be set directly, and when no
        /// text is found for a code, LastErrorString falls back to "Unknown error N", here 10060
        /// for OperationTimeout.
        /// </summary>
        [Fact]
        public void ErrorTextsComeFromTheEngineOrFallBack()
        {
            using var client = new HttpClient();
            Assert.Equal("The product is not licensed", HttpClient.ErrorText(Refused));
            Assert.Equal(string.Empty, HttpClient.ErrorText(0));
            client.LastError = HttpClient.ErrorCode.OperationTimeout;
            Assert.Equal(HttpClient.ErrorCode.OperationTimeout, client.LastError);
            Assert.Equal("Unknown error 10060", client.LastErrorString);
        }

        /// <summary>
        /// Trace settings made before initialization are only stored, so no trace file appears.
        /// </summary>
        [Fact]
        public void TraceSettingsAreStoredUntilInitialised()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            using var client = new HttpClient { TraceFile = file, TraceFlags = HttpClient.TraceOptions.Error, Trace = true };
            Assert.True(client.Trace);
            Assert.Equal(file, client.TraceFile);
            Assert.Equal(HttpClient.TraceOptions.Error, client.TraceFlags);
            Assert.False(File.Exists(file));
        }

        /// <summary>
        /// A refused Connect leaves IsConnected false and raises OnError exactly once.
        /// </summary>
        [Fact]
        public void ConnectIsRefusedOnce()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            Assert.False(client.Connect("localhost", 80));
            Assert.False(client.IsConnected);
            Assert.Equal(Refused, client.LastError);
            Assert.Equal(new[] { 12002 }, errors);
        }

        /// <summary>
        /// With Blocking off, Connect still fails straight away. OnConnect is never raised, and
        /// OnError fires once.
        /// </summary>
        [Fact]
        public void NonBlockingConnectIsRefusedWithoutAConnectEvent()
        {
            var errors = new List<int>();
            bool connected = false;
            using var client = Client(errors);
            client.Blocking = false;
            client.OnConnect += (sender, e) => connected = true;
            Assert.False(client.Connect("localhost"));
            Assert.False(connected);
            Assert.Equal(new[] { 12002 }, errors);
        }

        /// <summary>
        /// A refused download resets its outputs: the text reference becomes empty and the length
        /// reference becomes 0, so stale values are not read as results. Each call adds one 12002.
        /// </summary>
        [Fact]
        public void DownloadsAreRefusedBeforeAnyRequest()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            string text = "old";
            Assert.False(client.GetText("http://localhost/index.html", ref text));
            Assert.Equal(string.Empty, text);
            int length = 16;
            Assert.False(client.GetData("/index.html", new byte[16], ref length));
            Assert.Equal(0, length);
            Assert.Equal(new[] { 12002, 12002 }, errors);
        }

        /// <summary>
        /// Both the name "windows-1252" and the number 1252 are accepted as encodings, since only
        /// the engine's 12002 appears in the list. An unknown code page such as 12345 throws
        /// NotSupportedException and leaves 1252 in place.
        /// </summary>
        [Fact]
        public void WindowsCodePagesAreAvailable()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            string text = null;
            Assert.False(client.GetText("/index.html", ref text, "windows-1252"));
            client.CodePage = 1252;
            Assert.Equal(1252, client.CodePage);
            Assert.Throws<NotSupportedException>(() => client.CodePage = 12345);
            Assert.Equal(1252, client.CodePage);
            Assert.False(client.GetText("/index.html", ref text, 1252));
            Assert.Equal(new[] { 12002, 12002 }, errors);
        }

        /// <summary>
        /// Neither GetFile nor GetFileSize creates the target file when refused, and each raises
        /// OnError once. The Guid name keeps an old file from affecting the check.
        /// </summary>
        [Fact]
        public void GetFileIsRefusedAndWritesNothing()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html");
            var errors = new List<int>();
            using var client = Client(errors);
            Assert.False(client.GetFile(file, "http://localhost/index.html"));
            long size = 5;
            Assert.False(client.GetFileSize("/index.html", ref size));
            Assert.False(File.Exists(file));
            Assert.Equal(new[] { 12002, 12002 }, errors);
        }

        /// <summary>
        /// GetFileZone returns None, empties the host reference and sets LastError to
        /// ProductNotLicensed, but raises no OnError, unlike the download methods. A null file name
        /// throws ArgumentNullException.
        /// </summary>
        [Fact]
        public void GetFileZoneReportsNoneWithoutAnEvent()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            string host = "old";
            Assert.Equal(HttpClient.SecurityZone.None, client.GetFileZone("index.html", ref host));
            Assert.Equal(string.Empty, host);
            Assert.Equal(Refused, client.LastError);
            Assert.Empty(errors);
            Assert.Throws<ArgumentNullException>(() => client.GetFileZone(null));
        }

        /// <summary>
        /// PostData is refused once, in the same way as GetText.
        /// </summary>
        [Fact]
        public void PostDataIsRefused()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            string response = null;
            Assert.False(client.PostData("http://localhost/api", "a=1", ref response));
            Assert.Equal(new[] { 12002 }, errors);
        }

        /// <summary>
        /// A length of 3 for a 2-byte buffer makes Command return false with InvalidParameter
        /// rather than throw, because ThrowError is off.
        /// </summary>
        [Fact]
        public void CommandRejectsALengthBeyondTheBuffer()
        {
            using var client = new HttpClient();
            Assert.False(client.Command("POST", "/api", new byte[2], 3));
            Assert.Equal(HttpClient.ErrorCode.InvalidParameter, client.LastError);
        }

        /// <summary>
        /// CreateForm and AddField each end in ProductNotLicensed and each raise OnError once.
        /// </summary>
        [Fact]
        public void FormBuildingReachesTheEngine()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            Assert.False(client.CreateForm("/form", HttpClient.HttpFormMethod.Post, HttpClient.HttpFormType.Encoded));
            Assert.False(client.AddField("a", "1"));
            Assert.Equal(new[] { 12002, 12002 }, errors);
        }

        /// <summary>
        /// AddHeaders accepts lines ending in CRLF or LF, sets each "name: value" line as a request
        /// header and skips the line without a colon. The value is trimmed to "Test/1.0". Input of
        /// only blanks returns false.
        /// </summary>
        [Fact]
        public void AddHeadersSetsRequestHeadersAndSkipsLinesWithoutAColon()
        {
            using var client = new HttpClient();
            Assert.True(client.AddHeaders("User-Agent: Test/1.0\r\nno colon here\nAccept: text/html"));
            Assert.Equal("Test/1.0", client.UserAgent);
            Assert.False(client.AddHeaders("  "));
        }

        /// <summary>
        /// A line with a colon but an empty name makes AddHeaders fail with code 12391 through
        /// LastError and OnError. The User-Agent line before it stays set.
        /// </summary>
        [Fact]
        public void AddHeadersStopsAtAHeaderWithoutAName()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            Assert.False(client.AddHeaders("User-Agent: Test/2.0\r\n: value\r\nAccept: text/html"));
            Assert.Equal(12391, (int)client.LastError);
            Assert.Equal(new[] { 12391 }, errors);
            Assert.Equal("Test/2.0", client.UserAgent);
        }

        /// <summary>
        /// HeaderValue acts on the header named by HeaderField, and the value is trimmed to
        /// "Agent/3". An empty value removes the header, so UserAgent reads back as empty.
        /// </summary>
        [Fact]
        public void HeaderValueSetsTrimsAndRemovesTheNamedHeader()
        {
            using var client = new HttpClient { HeaderField = "User-Agent", HeaderValue = " Agent/3 " };
            Assert.Equal("Agent/3", client.UserAgent);
            client.HeaderValue = "";
            Assert.Equal(string.Empty, client.UserAgent);
        }

        /// <summary>
        /// ClearHeaders leaves the UserAgent value in place.
        /// </summary>
        [Fact]
        public void ClearHeadersKeepsTheUserAgent()
        {
            using var client = new HttpClient { UserAgent = "Agent/4" };
            client.ClearHeaders();
            Assert.Equal("Agent/4", client.UserAgent);
        }

        /// <summary>
        /// With no session there are no cookies. CookieCount is 0, GetCookie returns false and
        /// empties the reference, and CookieName[1] throws IndexOutOfRangeException.
        /// </summary>
        [Fact]
        public void CookiesAreEmptyWithoutASession()
        {
            using var client = new HttpClient();
            Assert.Equal(0, client.CookieCount);
            string value = null;
            Assert.False(client.GetCookie("id", ref value));
            Assert.Equal(string.Empty, value);
            Assert.Throws<IndexOutOfRangeException>(() => client.CookieName[1]);
        }

        /// <summary>
        /// An empty user name and password set Authentication to None even though Basic is asked
        /// for. Credentials given without a type default to Basic, and both are stored.
        /// </summary>
        [Fact]
        public void AuthenticationTypeFollowsTheCredentials()
        {
            using var client = new HttpClient();
            Assert.True(client.Authenticate("", "", HttpClient.HttpAuthentication.Basic));
            Assert.Equal(HttpClient.HttpAuthentication.None, client.Authentication);
            Assert.True(client.Authenticate("user", "secret"));
            Assert.Equal(HttpClient.HttpAuthentication.Basic, client.Authentication);
            Assert.Equal("user", client.UserName);
            Assert.Equal("secret", client.Password);
        }

        /// <summary>
        /// A refused AsyncGetFile leaves no task behind, so TaskCount stays 0, and it raises
        /// OnError once.
        /// </summary>
        [Fact]
        public void AsyncGetFileIsRefusedWithoutATask()
        {
            var errors = new List<int>();
            using var client = Client(errors);
            Assert.False(client.AsyncGetFile("f.zip", "/f.zip"));
            Assert.Equal(Refused, client.LastError);
            Assert.Equal(0, client.TaskCount);
            Assert.Equal(new[] { 12002 }, errors);
        }

        /// <summary>
        /// HostName is trimmed. With AutoResolve on, a name that is not resolved is kept, and
        /// HostAddress stays empty without an exception.
        /// </summary>
        [Fact]
        public void HostNameIsKeptWhenItCannotBeResolved()
        {
            using var client = new HttpClient { AutoResolve = true, HostName = " localhost " };
            Assert.Equal("localhost", client.HostName);
            Assert.Equal(string.Empty, client.HostAddress);
        }

        /// <summary>
        /// Both setters throw even with ThrowError off. HostAddress reports the engine's 12002,
        /// while URL reports InvalidParameter.
        /// </summary>
        [Fact]
        public void RefusedLookupsThrowWhateverThrowErrorSays()
        {
            using var client = new HttpClient { ThrowError = false };
            Assert.Equal(12002, Assert.Throws<HttpClientException>(() => client.HostAddress = "127.0.0.1").Number);
            Assert.Equal(HttpClient.ErrorCode.InvalidParameter,
                Assert.Throws<HttpClientException>(() => client.URL = "http://localhost:8080/index.html").ErrorCode);
        }

        /// <summary>
        /// Secure swaps only 80 and 443. With Secure, 80 becomes 443; without it, 443 becomes 80;
        /// 8080 is left alone.
        /// </summary>
        [Theory]
        [InlineData(80, true, 443)]
        [InlineData(8080, true, 8080)]
        [InlineData(443, false, 80)]
        public void SecureSwapsOnlyTheDefaultPorts(int port, bool secure, int expected)
        {
            using var client = new HttpClient { RemotePort = port, Secure = secure };
            Assert.Equal(expected, client.RemotePort);
        }

        /// <summary>
        /// The Redirect and Secure bits turn on AutoRedirect and Secure. KeepAlive stays false
        /// because its bit is absent, and Secure moves the default port 80 to 443.
        /// </summary>
        [Fact]
        public void OptionsSetTheRedirectKeepAliveAndSecureFlags()
        {
            using var client = new HttpClient { Options = HttpClient.HttpOptions.Redirect | HttpClient.HttpOptions.Secure };
            Assert.True(client.AutoRedirect);
            Assert.False(client.KeepAlive);
            Assert.True(client.Secure);
            Assert.Equal(443, client.RemotePort);
        }

        /// <summary>
        /// 70000 lies above 65535, so the setter throws InvalidServicePort and RemotePort keeps
        /// 8080.
        /// </summary>
        [Fact]
        public void RemotePortOutOfRangeThrows()
        {
            using var client = new HttpClient { RemotePort = 8080 };
            var e = Assert.Throws<HttpClientException>(() => client.RemotePort = 70000);
            Assert.Equal(HttpClient.ErrorCode.InvalidServicePort, e.ErrorCode);
            Assert.Equal(8080, client.RemotePort);
        }
    }
}
