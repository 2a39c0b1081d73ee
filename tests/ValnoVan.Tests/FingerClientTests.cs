/*
 * Tests pin FingerClient while the licence is refused. A blocking Connect with ThrowError throws
 * FingerClientException, while a non-blocking one returns false and reports through OnError and
 * LastError. Property setters check ports and look up services, Uninitialize clears settings but
 * keeps the thread model, Dispose makes later calls throw ObjectDisposedException, and trace
 * settings are kept before initialization.
 */
using System;
using System.IO;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class FingerClientTests
    {
        [Fact]
        public void BlockingQueryReachesTheEngineAndIsRefused()
        {
            using var client = new FingerClient { ThrowError = true };
            var e = Assert.Throws<FingerClientException>(() => client.Connect("127.0.0.1", 79, "bob"));
            Assert.Equal(12002, e.Number);
            Assert.Equal(FingerClient.ErrorCode.errorProductNotLicensed, e.ErrorCode);
            // The refused Connect leaves the client unconnected.
            Assert.False(client.IsConnected);
        }

        [Fact]
        public void NonBlockingQueryReportsTheRefusalThroughOnError()
        {
            using var client = new FingerClient { Blocking = false };
            FingerClient.ErrorCode raised = 0;
            client.OnError += (sender, e) => raised = e.Error;

            Assert.False(client.Connect("127.0.0.1", 79, "bob"));
            Assert.Equal(FingerClient.ErrorCode.errorProductNotLicensed, raised);
            Assert.Equal(FingerClient.ErrorCode.errorProductNotLicensed, client.LastError);
            // Handle stays -1 after the refusal.
            Assert.Equal(-1, client.Handle);
        }

        [Fact]
        public void HostNameThatIsNoAddressIsKeptAsAName()
        {
            using var client = new FingerClient();
            client.HostName = " localhost ";
            Assert.Equal("localhost", client.HostName);
            // The trimmed name is kept, and HostAddress stays empty.
            Assert.Equal("", client.HostAddress);
        }

        [Fact]
        public void RemoteServiceLookupIsRefusedAndLeavesThePort()
        {
            using var client = new FingerClient { RemotePort = 79 };
            // The service lookup throws even with ThrowError off, and the port keeps 79.
            var e = Assert.Throws<FingerClientException>(() => client.RemoteService = "finger");
            Assert.Equal(12002, e.Number);
            Assert.Equal(79, client.RemotePort);
        }

        [Theory]
        [InlineData(-1)]
        [InlineData(65536)]
        public void RemotePortOutOfRangeIsRejected(int port)
        {
            using var client = new FingerClient();
            // Out-of-range ports throw FingerClientException with errorInvalidServicePort rather
            // than an ArgumentOutOfRangeException, and the port keeps its default of 0.
            var e = Assert.Throws<FingerClientException>(() => client.RemotePort = port);
            Assert.Equal(FingerClient.ErrorCode.errorInvalidServicePort, e.ErrorCode);
            Assert.Equal(0, client.RemotePort);
        }

        [Fact]
        public void InitializeIsRefusedWithAndWithoutAKey()
        {
            using var client = new FingerClient();
            Assert.False(client.IsInitialized);

            Assert.False(client.Initialize());
            // No key gives errorProductNotLicensed and a rejected key gives errorInvalidLicense;
            // Version stays empty.
            Assert.Equal(FingerClient.ErrorCode.errorProductNotLicensed, client.LastError);

            Assert.False(client.Initialize("MADE-UP-KEY"));
            Assert.Equal(FingerClient.ErrorCode.errorInvalidLicense, client.LastError);
            Assert.Equal("", client.Version);
        }

        [Fact]
        public void UninitializeResetsAndDisposeEndsTheObject()
        {
            var client = new FingerClient { UserName = "bob", RemotePort = 79, ThrowError = true };
            // Uninitialize resets UserName, RemotePort and ThrowError to their defaults.
            client.Uninitialize();
            Assert.Equal("", client.UserName);
            Assert.Equal(0, client.RemotePort);
            Assert.False(client.ThrowError);

            client.Dispose();
            // After Dispose the object cannot be initialized again.
            Assert.Throws<ObjectDisposedException>(() => client.Initialize());
        }

        [Theory]
        [InlineData("Reset")]
        [InlineData("Uninitialize")]
        public void ApplicationThreadModelOutlivesResetAndUninitialize(string method)
        {
            // Each case passes FreeThread and a method name to ThreadModelCaller.Call and expects
            // modelFreeThread to remain afterwards.
            using var c = ThreadModelCaller.Call<FingerClient>(FingerClient.ThreadModelAttribute.Model.FreeThread, method);
            Assert.Equal(FingerClient.ThreadingModel.modelFreeThread, c.ThreadModel);
        }

        [Fact]
        public void ErrorsAreReportedWithoutThrowingUnlessAsked()
        {
            using var client = new FingerClient();
            string text = null;
            client.OnError += (sender, e) => text = e.Description;

            string reply = "unchanged";
            // Read returns -1, leaves the reply untouched and hands the description to OnError.
            Assert.Equal(-1, client.Read(ref reply));
            Assert.Equal("unchanged", reply);
            Assert.Equal("The product is not licensed", text);
            Assert.Equal("The product is not licensed", client.LastErrorString);

            // LastError can be set directly and reads back unchanged.
            client.LastError = FingerClient.ErrorCode.errorOperationTimeout;
            Assert.Equal(FingerClient.ErrorCode.errorOperationTimeout, client.LastError);
        }

        [Fact]
        public void ExceptionWrapsAGivenCode()
        {
            var e = new FingerClientException(12001);
            Assert.Equal(12001, e.Number);
            // The HResult's low 16 bits, 0x2EE1, equal 12001.
            Assert.Equal(unchecked((int)0x80042EE1), e.HResult);
            Assert.Equal("Error 12001: The license key is not valid", e.ToString());
        }

        [Fact]
        public void ACallersMessageIsKeptWhenNoEngineErrorIsPending()
        {
            using var client = new FingerClient();
            // LastError is cleared first, so the string constructor keeps the caller's text as the
            // message.
            client.LastError = FingerClient.ErrorCode.errorNone;
            Assert.Equal("no such user", new FingerClientException("no such user").Message);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(5)]
        public void ReadRejectsALengthOutsideTheBuffer(int length)
        {
            using var client = new FingerClient();
            // Lengths of 0 and of 5 for a 4-byte buffer both return -1 with errorInvalidParameter.
            Assert.Equal(-1, client.Read(new byte[4], length));
            Assert.Equal(FingerClient.ErrorCode.errorInvalidParameter, client.LastError);
        }

        [Fact]
        public void TraceIsStoredUntilTheClassIsInitialized()
        {
            using var client = new FingerClient();
            string file = Path.Combine(Path.GetTempPath(), "finger.log");
            client.TraceFile = file;
            client.TraceFlags = FingerClient.TraceOptions.traceError;
            client.Trace = true;
            // Unlike DnsClient, the Trace switch, file and flags read back as set while the class
            // is uninitialized.
            Assert.True(client.Trace);
            Assert.Equal(file, client.TraceFile);
            Assert.Equal(FingerClient.TraceOptions.traceError, client.TraceFlags);
        }

        [Fact]
        public void ThreadModelAndOptionsFollowEachOther()
        {
            using var client = new FingerClient { ThreadModel = FingerClient.ThreadingModel.modelFreeThread };
            // Setting the free-thread model turns on the free-thread option.
            Assert.Equal(FingerClient.FingerOptions.optionFreeThread, client.Options);

            client.Options = FingerClient.FingerOptions.optionNone;
            // Clearing the options reads back as the single-thread model.
            Assert.Equal(FingerClient.ThreadingModel.modelSingleThread, client.ThreadModel);

            // AttachThread fails while the class is uninitialized.
            Assert.False(client.AttachThread());
        }
    }
}
