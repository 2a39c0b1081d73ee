/*
 * Checks InternetServer while its engine refuses to start, covering how refusals are reported and
 * which properties still validate locally. Engine calls fail with ProductNotLicensed (number
 * 12002). They are thrown as InternetServerException under ThrowError; otherwise they return false
 * or -1, set LastError and raise OnError. Backlog, StackSize, Priority and the Options flags that
 * mirror Secure and KeepAlive are clamped or rejected by their own setters. Argument checks in
 * Write report InvalidBuffer or InvalidParameter instead of the licence error.
 */
using System;
using System.IO;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class InternetServerTests
    {
        [Fact]
        public void InitializeIsRefusedWithAndWithoutAKey()
        {
            using var server = new InternetServer();
            // A key gives InvalidLicense and no key gives ProductNotLicensed, so LastError is
            // checked after each call.
            Assert.False(server.Initialize("BAD"));
            Assert.Equal(InternetServer.ErrorCode.InvalidLicense, server.LastError);
            Assert.False(server.Initialize());
            Assert.Equal(InternetServer.ErrorCode.ProductNotLicensed, server.LastError);
            Assert.False(server.IsInitialized);
        }

        [Fact]
        public void RefusalIsThrownWhenThrowErrorIsSetAndRaisedOtherwise()
        {
            using var server = new InternetServer { ThrowError = true };
            var e = Assert.Throws<InternetServerException>(() => server.Start("127.0.0.1", 8080));
            Assert.Equal(12002, e.Number);
            Assert.Equal(InternetServer.ErrorCode.ProductNotLicensed, e.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            // This server-level refusal carries Handle -1; Flush below instead reports the client
            // handle it was given.
            Assert.Equal(-1, e.Handle);

            // The same instance is reused with ThrowError cleared, so the second Start overload
            // returns false and raises OnError instead of throwing.
            server.ThrowError = false;
            InternetServer.ErrorCode raised = InternetServer.ErrorCode.None;
            server.OnError += (s, a) => raised = a.Error;
            Assert.False(server.Start(8080));
            Assert.Equal(InternetServer.ErrorCode.ProductNotLicensed, raised);
            Assert.False(server.IsActive);
        }

        [Fact]
        public void TraceSettingsAreOnlyStoredBeforeInitialization()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            using var server = new InternetServer { TraceFile = file, TraceFlags = InternetServer.TraceOptions.Error, Trace = true };
            Assert.True(server.Trace);
            Assert.Equal(file, server.TraceFile);
            Assert.Equal(InternetServer.TraceOptions.Error, server.TraceFlags);
            // The trace settings read back as set, but the file is not created because the server
            // was never initialized.
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void ServerControlBeforeStartIsRefused()
        {
            using var server = new InternetServer();
            // Before Start, Stop returns true. Resume and Restart fail with code 12344, while
            // Suspend fails with ProductNotLicensed. LastError is checked right after each call
            // because the next call overwrites it.
            Assert.True(server.Stop());
            Assert.False(server.Resume());
            Assert.Equal(12344, (int)server.LastError);
            Assert.False(server.Restart());
            Assert.Equal(12344, (int)server.LastError);
            Assert.False(server.Suspend());
            Assert.Equal(InternetServer.ErrorCode.ProductNotLicensed, server.LastError);
            Assert.False(server.Throttle(10));
            Assert.False(server.Lock());
            Assert.Equal(InternetServer.ServerStatus.Inactive, server.Status);
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(500, 200)]
        [InlineData(50, 50)]
        public void BacklogIsClamped(int value, int expected)
        {
            // Backlog is held between 1 and 200: 0 becomes 1, 500 becomes 200 and 50 stays.
            using var server = new InternetServer { Backlog = value };
            Assert.Equal(expected, server.Backlog);
        }

        [Theory]
        [InlineData(0, 524288)]
        [InlineData(100000, 262144)]
        [InlineData(16 * 1024 * 1024, 8388608)]
        public void StackSizeIsClampedOrDefaulted(int value, int expected)
        {
            // 0 selects the default 524288, 100000 is raised to the 262144 floor, and 16 MiB is
            // capped at 8388608.
            using var server = new InternetServer { StackSize = value };
            Assert.Equal(expected, server.StackSize);
        }

        [Fact]
        public void PriorityOutsideTheRangeIsRejected()
        {
            using var server = new InternetServer { Priority = InternetServer.ServerPriority.High };
            // An out-of-range priority throws InvalidParameter even without ThrowError, and the
            // earlier High value is kept.
            var e = Assert.Throws<InternetServerException>(() => server.Priority = InternetServer.ServerPriority.Invalid);
            Assert.Equal(InternetServer.ErrorCode.InvalidParameter, e.ErrorCode);
            Assert.Equal(InternetServer.ServerPriority.High, server.Priority);
        }

        [Fact]
        public void ProtocolAndOptionsKeepTheSecureAndBooleanSettingsInStep()
        {
            // Setting SecureProtocol turns on Secure and its option flag. Assigning Options
            // replaces the whole set, which clears Secure, and clearing KeepAlive then leaves
            // None.
            using var server = new InternetServer { SecureProtocol = InternetServer.SecurityProtocols.Default };
            Assert.True(server.Secure);
            Assert.True((server.Options & InternetServer.ServerOptions.Secure) != 0);
            server.Options = InternetServer.ServerOptions.KeepAlive;
            Assert.True(server.KeepAlive);
            Assert.False(server.Secure);
            server.KeepAlive = false;
            Assert.Equal(InternetServer.ServerOptions.None, server.Options);
        }

        [Fact]
        public void DataExchangeChecksItsArgumentsBeforeTheEngine()
        {
            using var server = new InternetServer();
            // A null buffer gives InvalidBuffer and a zero length gives InvalidParameter. A valid
            // string gets as far as the licence refusal.
            Assert.Equal(-1, server.Write((byte[])null, 1));
            Assert.Equal(InternetServer.ErrorCode.InvalidBuffer, server.LastError);
            Assert.Equal(-1, server.Write(new byte[4], 0));
            Assert.Equal(InternetServer.ErrorCode.InvalidParameter, server.LastError);
            Assert.Equal(-1, server.Write("hi"));
            Assert.Equal(InternetServer.ErrorCode.ProductNotLicensed, server.LastError);
            string line = null;
            // ReadLine and WriteLine report failure as false rather than -1.
            Assert.False(server.ReadLine(ref line));
            Assert.False(server.WriteLine("hi"));
        }

        [Fact]
        public void WindowsCodePageIsAccepted()
        {
            // Code page 1252 is stored, and a non-ASCII string still fails with the licence
            // refusal rather than an encoding error.
            using var server = new InternetServer { CodePage = 1252 };
            Assert.Equal(1252, server.CodePage);
            Assert.Equal(-1, server.Write("caf\u00e9"));
            Assert.Equal(InternetServer.ErrorCode.ProductNotLicensed, server.LastError);
        }

        [Fact]
        public void BroadcastIsRefused()
        {
            using var server = new InternetServer();
            Assert.Equal(-1, server.Broadcast("hi"));
            Assert.Equal(InternetServer.ErrorCode.ProductNotLicensed, server.LastError);
        }

        [Fact]
        public void ClientLookupsWithoutAServerFail()
        {
            using var server = new InternetServer();
            Assert.Equal(0, server.ClientCount);
            // With no server the client list is empty and FindClient returns -1 with error 12342.
            // The string indexer throws that same code even without ThrowError.
            Assert.Throws<IndexOutOfRangeException>(() => server.ClientHandle[0]);
            Assert.Equal(-1, server.FindClient("x"));
            Assert.Equal(12342, (int)server.LastError);
            Assert.Equal(12342, (int)Assert.Throws<InternetServerException>(() => server.ClientHandle["x"]).ErrorCode);
            // ClientId reads 0, and Reject on an unknown handle returns false.
            Assert.Equal(0, server.ClientId);
            Assert.False(server.Reject(5));
        }

        [Fact]
        public void NameLookupsAreRefused()
        {
            using var server = new InternetServer();
            string address = "x";
            // On failure Resolve clears the ref argument to an empty string.
            Assert.False(server.Resolve("localhost", ref address));
            Assert.Equal("", address);
            // AdapterCount throws even without ThrowError, while ExternalAddress falls back to an
            // empty string.
            Assert.Equal(12002, Assert.Throws<InternetServerException>(() => server.AdapterCount).Number);
            Assert.Equal("", server.ExternalAddress);
        }

        [Fact]
        public void ExceptionWithNoHandleReportsTheLastError()
        {
            using var server = new InternetServer();
            Assert.False(server.Initialize("BAD"));
            // The parameterless constructor picks up the InvalidLicense left by the failed
            // Initialize.
            Assert.Equal(InternetServer.ErrorCode.InvalidLicense, new InternetServerException().ErrorCode);
        }

        [Fact]
        public void FlushReportsAgainstTheClientHandle()
        {
            using var server = new InternetServer();
            int handle = 0;
            // The handler captures the handle from the error arguments, showing that Flush reports
            // against client 5 rather than -1.
            server.OnError += (s, a) => handle = a.Handle;
            Assert.False(server.Flush(5));
            Assert.Equal(5, handle);
        }
    }
}
