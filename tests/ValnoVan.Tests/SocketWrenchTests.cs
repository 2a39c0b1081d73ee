/*
 * Exercises SocketWrench while its engine refuses every call, to pin down which work the class
 * does itself. Argument checks on null or blank URLs, zero lengths, empty destinations, ports,
 * address families and code pages fail with their own codes or .NET exceptions before the engine
 * is reached; calls that pass them report ProductNotLicensed. Trace, NoDelay, SecureProtocol and
 * ThreadModel are kept on the object without a socket and are reflected in Options. The Refused
 * helper turns the create, call and check pattern into one line per case.
 */
using System;
using System.IO;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class SocketWrenchTests
    {
        /// <summary>
        /// Creates a fresh socket for each job so that codes from an earlier call can't leak in. It
        /// asserts the job returns false and hands back LastError for the caller to compare.
        /// </summary>
        static SocketWrench.ErrorCode Refused(Func<SocketWrench, bool> job)
        {
            using var socket = new SocketWrench();
            Assert.False(job(socket));
            return socket.LastError;
        }

        [Fact]
        public void InitializeIsRefusedWithAndWithoutAKey()
        {
            using var socket = new SocketWrench();
            Assert.False(socket.Initialize("BAD"));
            Assert.Equal(SocketWrench.ErrorCode.InvalidLicense, socket.LastError);
            // The later keyless call replaces InvalidLicense with ProductNotLicensed, so LastError
            // reflects only the most recent call.
            Assert.False(socket.Initialize());
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, socket.LastError);
            Assert.False(socket.IsInitialized);
        }

        [Theory]
        [InlineData("Reset")]
        [InlineData("Uninitialize")]
        public void ApplicationThreadModelOutlivesResetAndUninitialize(string method)
        {
            // Call receives the model and the method name. The returned socket must still report
            // FreeThread after either method runs.
            using var c = ThreadModelCaller.Call<SocketWrench>(SocketWrench.ThreadModelAttribute.Model.FreeThread, method);
            Assert.Equal(SocketWrench.ThreadingModel.FreeThread, c.ThreadModel);
        }

        [Fact]
        public void RefusalIsThrownWhenThrowErrorIsSetAndRaisedOtherwise()
        {
            using var socket = new SocketWrench { ThrowError = true };
            var e = Assert.Throws<SocketWrenchException>(() => socket.Connect("127.0.0.1", 7));
            // The thrown exception carries a Number, the code, an HResult and the message, each
            // pinned here.
            Assert.Equal(12002, e.Number);
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, e.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("The product is not licensed", e.Message);

            // Clearing ThrowError on the same object switches the refusal back to a false return
            // plus an OnError event.
            socket.ThrowError = false;
            SocketWrench.ErrorCode raised = SocketWrench.ErrorCode.None;
            socket.OnError += (s, a) => raised = a.Error;
            Assert.False(socket.Connect("localhost", 7));
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, raised);
            Assert.Equal("The product is not licensed", socket.LastErrorString);
        }

        [Fact]
        public void TraceSettingsAreOnlyStoredBeforeInitialization()
        {
            // The random file name keeps test runs apart.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            using var socket = new SocketWrench { TraceFile = file, TraceFlags = SocketWrench.TraceOptions.Error, Trace = true };
            Assert.True(socket.Trace);
            Assert.Equal(file, socket.TraceFile);
            Assert.Equal(SocketWrench.TraceOptions.Error, socket.TraceFlags);
            // No file is created, because the trace settings are only stored while the socket is
            // uninitialized.
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void ConnectUrlChecksTheUrlBeforeTheEngineParsesIt()
        {
            using var socket = new SocketWrench();
            // A null URL throws ArgumentNullException and a blank one fails with InvalidUrlHost.
            // Only a well-formed URL reaches the engine and its refusal.
            Assert.Throws<ArgumentNullException>(() => socket.ConnectUrl(null));
            Assert.False(socket.ConnectUrl("  "));
            Assert.Equal(SocketWrench.ErrorCode.InvalidUrlHost, socket.LastError);
            Assert.False(socket.ConnectUrl("http://127.0.0.1:8080/"));
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, socket.LastError);
        }

        [Fact]
        public void ServerJobsAreRefused()
        {
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, Refused(s => s.Listen(0)));
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, Refused(s => s.Reject()));
        }

        [Fact]
        public void StreamIoChecksTheLengthAndIsRefusedByTheEngine()
        {
            using var socket = new SocketWrench();
            // A zero length is rejected as InvalidParameter before the engine. The string overload
            // passes that check and meets the refusal, and ReadLine returns empty rather than
            // null.
            Assert.Equal(-1, socket.Write(new byte[4], 0));
            Assert.Equal(SocketWrench.ErrorCode.InvalidParameter, socket.LastError);
            Assert.Equal(-1, socket.Write("GET / HTTP/1.0\r\n\r\n"));
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, socket.LastError);
            Assert.Equal("", socket.ReadLine());
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, socket.LastError);
        }

        [Fact]
        public void WindowsCodePageIsAccepted()
        {
            using var socket = new SocketWrench { CodePage = 1252 };
            Assert.Equal(1252, socket.CodePage);
            // 1252 is accepted, while 70000 is out of range and throws
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => socket.CodePage = 70000);
        }

        [Fact]
        public void BulkTransfersAreRefused()
        {
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, Refused(s => s.StoreStream("out.bin")));
            string text = "";
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, Refused(s => s.ReadStream(ref text)));
            // WriteStream takes its length by ref, so the lambda needs a local variable to pass.
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, Refused(s => { int n = 4; return s.WriteStream(new byte[4], ref n); }));
        }

        [Fact]
        public void DatagramsAreRefusedAndNeedADestination()
        {
            // Bind for a datagram socket with an empty address and port 0 still reaches the
            // engine.
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, Refused(s => s.Bind("", 0, SocketWrench.SocketProtocol.Datagram)));
            using var socket = new SocketWrench();
            // An empty destination host stops WriteTo at InvalidHostAddress with -1, before any
            // engine call.
            Assert.Equal(-1, socket.WriteTo("hi", "", 9));
            Assert.Equal(SocketWrench.ErrorCode.InvalidHostAddress, socket.LastError);
        }

        [Fact]
        public void SecureProtocolTurnsOnSecureAndTheConnectIsRefused()
        {
            using var socket = new SocketWrench { SecureProtocol = SocketWrench.SecurityProtocols.Tls12 };
            Assert.True(socket.Secure);
            // Tls12 sets both Secure and the Secure flag in Options; setting None later clears
            // Secure again.
            Assert.True((socket.Options & SocketWrench.SocketOptions.Secure) != 0);
            Assert.False(socket.Connect("127.0.0.1", 443));
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, socket.LastError);
            socket.SecureProtocol = SocketWrench.SecurityProtocols.None;
            Assert.False(socket.Secure);
        }

        [Fact]
        public void NameLookupsAreRefused()
        {
            using var socket = new SocketWrench();
            string address = "x";
            // Resolve empties its ref address on failure and still records the refusal.
            Assert.False(socket.Resolve("localhost", ref address));
            Assert.Equal("", address);
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, socket.LastError);
            // AdapterCount throws with Number 12002, whereas VpnAdapter just reads empty.
            var e = Assert.Throws<SocketWrenchException>(() => socket.AdapterCount);
            Assert.Equal(12002, e.Number);
            Assert.Equal("", socket.VpnAdapter);
        }

        [Fact]
        public void ResolveRefusesANullHostNameNotANullAddress()
        {
            using var socket = new SocketWrench();
            string address = null;
            // A null ref address is accepted and the call reaches the engine; only a null host
            // name throws ArgumentNullException.
            Assert.False(socket.Resolve("localhost", ref address));
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, socket.LastError);
            Assert.Throws<ArgumentNullException>(() => socket.Resolve(null, ref address));
        }

        [Fact]
        public void SocketOptionsAreCheckedAndStoredWithoutASocket()
        {
            using var socket = new SocketWrench { NoDelay = true };
            // NoDelay is kept without a socket. Port 70000 throws InvalidServicePort and the
            // undefined family value 99 throws ProtocolFamily, while Shutdown simply returns false
            // with the refusal.
            Assert.True(socket.NoDelay);
            Assert.Equal(SocketWrench.ErrorCode.InvalidServicePort, Assert.Throws<SocketWrenchException>(() => socket.RemotePort = 70000).ErrorCode);
            Assert.Equal(SocketWrench.ErrorCode.ProtocolFamily, Assert.Throws<SocketWrenchException>(() => socket.AddressFamily = (SocketWrench.AddressType)99).ErrorCode);
            Assert.False(socket.Shutdown());
            Assert.Equal(SocketWrench.ErrorCode.ProductNotLicensed, socket.LastError);
        }

        [Fact]
        public void AnyThreadModelButSingleThreadSelectsFreeThread()
        {
            // 5 is no named model, yet it reads back as FreeThread and sets the FreeThread flag in
            // Options, so a value other than single-threaded is taken as free-threaded.
            using var socket = new SocketWrench { ThreadModel = (SocketWrench.ThreadingModel)5 };
            Assert.Equal(SocketWrench.ThreadingModel.FreeThread, socket.ThreadModel);
            Assert.True((socket.Options & SocketWrench.SocketOptions.FreeThread) != 0);
            Assert.False(socket.AttachThread());
        }
    }
}
