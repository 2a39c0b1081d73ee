/*
 * Tests pin FileTransfer's checks ahead of and around the engine while the licence is refused.
 * Connect picks a server type from the port or a host prefix and rejects an unknown one with
 * ProtocolNotSupported before the engine; calls that need a session report NotConnected or
 * OperationNotSupported, URL downloads go to the engine directly, and several ref outputs are
 * cleared on failure. OnError is raised once per refused Connect but not for GetFileZone, and
 * Dispose raises OnDisposed once.
 */
using System;
using System.Collections.Generic;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class FileTransferTests
    {
        [Fact]
        public void ConnectIsRefusedWithLastErrorAndOneOnError()
        {
            using var ft = new FileTransfer();
            var errors = new List<FileTransfer.ErrorEventArgs>();
            ft.OnError += (s, e) => errors.Add(e);

            Assert.False(ft.Connect("localhost", 21, "user", "pass"));
            Assert.Equal(FileTransfer.ErrorCode.ProductNotLicensed, ft.LastError);
            // Exactly one OnError is raised, carrying both the code and its description text.
            var error = Assert.Single(errors);
            Assert.Equal(FileTransfer.ErrorCode.ProductNotLicensed, error.Error);
            Assert.Equal("The product is not licensed", error.Description);
        }

        [Fact]
        public void ThrowErrorRaisesTheException()
        {
            using var ft = new FileTransfer { ThrowError = true };
            // The two-argument Connect with port 80 also reaches the engine, and ThrowError makes
            // its refusal throw.
            var e = Assert.Throws<FileTransferException>(() => ft.Connect("127.0.0.1", 80));
            Assert.Equal(12002, e.Number);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("The product is not licensed", e.Message);
            // An exception built from a code reports that code as Number.
            Assert.Equal(12002, new FileTransferException(12002).Number);
        }

        [Theory]
        [InlineData("localhost", 21)]
        [InlineData("localhost", 22)]
        [InlineData("localhost", 990)]
        [InlineData("localhost", 443)]
        [InlineData("ftp.localhost", 5000)]
        [InlineData("www.localhost", 5000)]
        [InlineData("ftp://localhost/a", 5000)]
        [InlineData("http://localhost/a", 5000)]
        public void KnownPortOrHostPrefixReachesTheEngine(string host, int port)
        {
            using var ft = new FileTransfer();
            Assert.False(ft.Connect(host, port));
            Assert.Equal(FileTransfer.ErrorCode.ProductNotLicensed, ft.LastError);
        }

        [Fact]
        public void UnknownServerTypeIsRejected()
        {
            using var ft = new FileTransfer();
            // Port 5000 on a plain host matches no known type, so Connect fails with
            // ProtocolNotSupported before the engine.
            Assert.False(ft.Connect("localhost", 5000));
            Assert.Equal(FileTransfer.ErrorCode.ProtocolNotSupported, ft.LastError);
        }

        [Fact]
        public void ARefusedConnectDetectsTheTypeAgainButKeepsOneAUrlNamed()
        {
            using var ft = new FileTransfer();
            Assert.False(ft.Connect("localhost", 21));
            // The earlier refusal on port 21 is not remembered, so port 5000 is rejected again.
            Assert.False(ft.Connect("localhost", 5000));
            Assert.Equal(FileTransfer.ErrorCode.ProtocolNotSupported, ft.LastError);

            Assert.False(ft.Connect("localhost", 80));
            Assert.False(ft.Connect("ftp://localhost/a", 5000));
            Assert.Equal(FileTransfer.ErrorCode.ProductNotLicensed, ft.LastError);
        }

        [Fact]
        public void DownloadWithoutConnectionNeedsAnInitializedClass()
        {
            using var ft = new FileTransfer();
            // A URL download needs no connection, so it goes to the engine and is refused there.
            Assert.False(ft.GetFile("r.txt", "ftp://localhost/readme.txt"));
            Assert.Equal(FileTransfer.ErrorCode.ProductNotLicensed, ft.LastError);
        }

        [Fact]
        public void ReadIntoMemoryWithoutConnectionNeedsAnInitializedClass()
        {
            using var ft = new FileTransfer();
            string text = null;
            // On failure the text is set to an empty string, even though it came in as null.
            Assert.False(ft.GetData("http://localhost/index.html", ref text));
            Assert.Equal(string.Empty, text);
            Assert.Equal(FileTransfer.ErrorCode.ProductNotLicensed, ft.LastError);

            // LastError is cleared so the next assert proves the byte overload sets it itself.
            ft.LastError = 0;
            int length = 16;
            Assert.False(ft.GetData("index.html", new byte[16], ref length));
            Assert.Equal(FileTransfer.ErrorCode.ProductNotLicensed, ft.LastError);
        }

        [Fact]
        public void BrowsingNeedsAnFtpConnection()
        {
            using var ft = new FileTransfer();
            string list = string.Empty;
            Assert.False(ft.GetFileList("/", ref list));
            // Listing without a connection gives OperationNotSupported, not NotConnected.
            Assert.Equal(FileTransfer.ErrorCode.OperationNotSupported, ft.LastError);

            string none = null;
            // A null ref list is rejected with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => ft.GetFileList("/", ref none));

            string path = string.Empty;
            Assert.False(ft.GetDirectory(ref path));
            Assert.Equal(FileTransfer.ErrorCode.NotConnected, ft.LastError);
        }

        [Fact]
        public void FileAttributesNeedAConnection()
        {
            using var ft = new FileTransfer();
            long size = 5;
            Assert.False(ft.GetFileSize("readme.txt", ref size));
            // The failed call zeroes the size that came in as 5.
            Assert.Equal(0, size);
            Assert.Equal(FileTransfer.ErrorCode.NotConnected, ft.LastError);

            ft.LastError = 0;
            DateTime date = DateTime.MinValue;
            Assert.False(ft.GetFileTime("readme.txt", ref date));
            Assert.Equal(FileTransfer.ErrorCode.NotConnected, ft.LastError);
        }

        [Fact]
        public void DeleteNeedsAConnection()
        {
            using var ft = new FileTransfer();
            Assert.False(ft.DeleteFile("old.txt"));
            Assert.Equal(FileTransfer.ErrorCode.NotConnected, ft.LastError);
        }

        [Fact]
        public void ClassifyingALocalFileReachesTheEngine()
        {
            using var ft = new FileTransfer();
            var type = FileTransfer.FileTransferType.Auto;
            Assert.False(ft.GetFileType("a.txt", ref type, true));
            Assert.Equal(FileTransfer.ErrorCode.ProductNotLicensed, ft.LastError);

            Assert.False(ft.GetFileType(" ", ref type));
            // A name of only whitespace is rejected with InvalidFileName before the engine, and
            // null throws.
            Assert.Equal(FileTransfer.ErrorCode.InvalidFileName, ft.LastError);
            Assert.Throws<ArgumentNullException>(() => ft.GetFileType(null, ref type, false));
        }

        [Fact]
        public void FileZoneFailureSetsLastErrorWithoutOnError()
        {
            using var ft = new FileTransfer();
            int raised = 0;
            ft.OnError += (s, e) => raised++;

            Assert.Equal(FileTransfer.SecurityZone.None, ft.GetFileZone("a.txt"));
            // Unlike other calls, a failed zone lookup sets LastError but never raises OnError;
            // raised stays 0 through both calls.
            Assert.Equal(FileTransfer.ErrorCode.ProductNotLicensed, ft.LastError);

            string url = "x";
            Assert.Equal(FileTransfer.SecurityZone.None, ft.GetFileZone(" ", ref url));
            Assert.Equal(FileTransfer.ErrorCode.InvalidFileName, ft.LastError);
            // The ref URL is cleared to empty on failure.
            Assert.Equal(string.Empty, url);
            Assert.Equal(0, raised);
        }

        [Fact]
        public void DisposeDisconnectsOnceAndRaisesOnDisposed()
        {
            var ft = new FileTransfer();
            int disposed = 0;
            ft.OnDisposed += (s, e) => disposed++;
            ft.Dispose();
            ft.Dispose();
            // The second Dispose does nothing, so OnDisposed fires once.
            Assert.Equal(1, disposed);
        }
    }
}
