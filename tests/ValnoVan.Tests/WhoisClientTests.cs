/*
 * Checks how an unlicensed WhoisClient reports its refusal: through LastError, OnError, or a
 * WhoisClientException when ThrowError is set. Read lengths and the remote port are validated
 * before any licence check. The thread model declared by the calling assembly, set up through
 * ThreadModelCaller, still holds after Reset and Uninitialize.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class WhoisClientTests
    {
        /// <summary>
        /// Shorthand for the error that every refused operation in these tests reports.
        /// </summary>
        const WhoisClient.ErrorCode Refused = WhoisClient.ErrorCode.ProductNotLicensed;

        [Fact]
        public void LicenceIsRefusedWithAKeyAndWithout()
        {
            using var whois = new WhoisClient();
            Assert.False(whois.IsInitialized);
            // The same codes as TextMessage: InvalidLicense when a key is passed,
            // ProductNotLicensed when none is.
            Assert.False(whois.Initialize("key"));
            Assert.Equal(WhoisClient.ErrorCode.InvalidLicense, whois.LastError);
            Assert.False(whois.Initialize());
            Assert.Equal(Refused, whois.LastError);
        }

        [Theory]
        [InlineData("Reset")]
        [InlineData("Uninitialize")]
        public void ApplicationThreadModelOutlivesResetAndUninitialize(string method)
        {
            // The client is built and Reset or Uninitialize is called from a dynamic assembly
            // marked FreeThread, and the model must still read FreeThread afterwards.
            using var c = ThreadModelCaller.Call<WhoisClient>(WhoisClient.ThreadModelAttribute.Model.FreeThread, method);
            Assert.Equal(WhoisClient.ThreadingModel.FreeThread, c.ThreadModel);
        }

        [Fact]
        public void RefusalRaisesOnErrorOrThrowsTheException()
        {
            using var whois = new WhoisClient();
            WhoisClient.ErrorEventArgs seen = null;
            whois.OnError += (s, e) => seen = e;
            Assert.False(whois.Search("example.com"));
            Assert.Equal(Refused, seen.Error);
            Assert.Equal("The product is not licensed", seen.Description);
            Assert.Equal("The product is not licensed", whois.LastErrorString);

            // Same call as above, but with ThrowError set the refusal arrives as an exception
            // rather than a false return.
            whois.ThrowError = true;
            var e = Assert.Throws<WhoisClientException>(() => whois.Search("example.com"));
            Assert.Equal(12002, e.Number);
            Assert.Equal(Refused, e.ErrorCode);
            // The HResult ends in 0x2EE2, which is 12002, matching Number.
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("The product is not licensed", e.Message);
        }

        [Fact]
        public void TraceIsStoredUntilTheClassIsInitialised()
        {
            // The trace settings read back unchanged even though Initialize was never called.
            using var whois = new WhoisClient { TraceFile = "whois.log", TraceFlags = WhoisClient.TraceOptions.Error, Trace = true };
            Assert.True(whois.Trace);
            Assert.Equal("whois.log", whois.TraceFile);
        }

        [Fact]
        public void LookupIsRefused()
        {
            using var whois = new WhoisClient();
            string reply = "x";
            Assert.False(whois.Connect("127.0.0.1", 43));
            Assert.False(whois.IsConnected);
            // A failed Read returns -1 and leaves the caller's string as it was ("x").
            Assert.Equal(-1, whois.Read(ref reply));
            Assert.Equal("x", reply);
            Assert.Equal(Refused, whois.LastError);
        }

        [Fact]
        public void NonBlockingConnectGetsItsWindowAndIsRefused()
        {
            using var whois = new WhoisClient { Blocking = false };
            Assert.False(whois.Connect("127.0.0.1", 43));
            Assert.Equal(Refused, whois.LastError);
            WhoisClient.ErrorEventArgs seen = null;
            whois.OnError += (s, e) => seen = e;
            // Cancel on a non-blocking client raises OnError with the refusal, so the handler is
            // attached only after Connect.
            whois.Cancel();
            Assert.Equal(Refused, seen.Error);
        }

        [Fact]
        public void NamesAndServicesAreResolvedByTheEngine()
        {
            using var whois = new WhoisClient { HostName = "localhost" };
            Assert.Equal("localhost", whois.HostName);
            // Setting HostName does not fill in HostAddress.
            Assert.Equal("", whois.HostAddress);
            // Setting RemoteService throws even though ThrowError is off, unlike Search, which
            // returns false.
            Assert.Equal(12002, Assert.Throws<WhoisClientException>(() => whois.RemoteService = "whois").Number);
        }

        [Fact]
        public void ThreadingIsKeptInTheOptionsAndAttachingIsRefused()
        {
            // A raw value of 2 reads back as FreeThread and also sets the FreeThread flag in
            // Options.
            using var whois = new WhoisClient { ThreadModel = (WhoisClient.ThreadingModel)2 };
            Assert.Equal(WhoisClient.ThreadingModel.FreeThread, whois.ThreadModel);
            Assert.True(whois.Options.HasFlag(WhoisClient.WhoisOptions.FreeThread));
            Assert.False(whois.AttachThread());
        }

        [Fact]
        public void ReadArgumentsAreCheckedBeforeTheEngine()
        {
            using var whois = new WhoisClient();
            string reply = "";
            // Asking for 5 bytes into a 4-byte buffer fails with InvalidParameter, not the licence
            // refusal, so the check runs first.
            Assert.Equal(-1, whois.Read(new byte[4], 5));
            Assert.Equal(WhoisClient.ErrorCode.InvalidParameter, whois.LastError);
            // LastError is cleared so the next assertion proves that the second Read set it again.
            whois.LastError = WhoisClient.ErrorCode.None;
            // A length of zero is rejected the same way.
            Assert.Equal(-1, whois.Read(ref reply, 0));
            Assert.Equal(WhoisClient.ErrorCode.InvalidParameter, whois.LastError);
        }

        [Fact]
        public void RemotePortIsChecked()
        {
            using var whois = new WhoisClient();
            // 65536 is one past the highest TCP port, 65535, and the setter throws
            // InvalidServicePort without ThrowError being set.
            var e = Assert.Throws<WhoisClientException>(() => whois.RemotePort = 65536);
            Assert.Equal(WhoisClient.ErrorCode.InvalidServicePort, e.ErrorCode);
        }
    }
}
