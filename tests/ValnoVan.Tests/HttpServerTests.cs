/*
 * Exercises HttpServer with no licence present. Directory, Options, time limits and logging are
 * stored and clamped for the next start without the engine. Members that need the engine throw
 * HttpServerException with ProductNotLicensed. Start and Stop report through LastError and
 * OnError, or throw when ThrowError is set. The log tests fix how LogLevel and LogFormat set each
 * other.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class HttpServerTests
    {
        /// <summary>
        /// Shared check for a refusal thrown as an exception. Number and ErrorCode both carry
        /// 12002, and HResult has the same fixed value the other exception tests expect.
        /// </summary>
        static void AssertRefused(Action action)
        {
            var e = Assert.Throws<HttpServerException>(action);
            Assert.Equal(12002, e.Number);
            Assert.Equal(HttpServer.ErrorCode.ProductNotLicensed, e.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
        }

        /// <summary>
        /// Construction does not throw although creation is refused. The server is neither
        /// initialized nor active, and a second Dispose must not throw.
        /// </summary>
        [Fact]
        public void CreatingIsRefusedAndReleaseIsSafe()
        {
            var server = new HttpServer();
            Assert.False(server.IsInitialized);
            Assert.False(server.IsActive);
            server.Dispose();
            server.Dispose();
        }

        /// <summary>
        /// MultiUser and LockFiles map to bits in Options, and clearing MultiUser removes only its
        /// own bit.
        /// </summary>
        [Fact]
        public void ServerSettingsAreStoredForTheNextStart()
        {
            using var server = new HttpServer { Directory = "/srv/www", Identity = "test", MultiUser = true, LockFiles = true };
            Assert.Equal("/srv/www", server.Directory);
            Assert.Equal(HttpServer.ServerOptions.MultiUser | HttpServer.ServerOptions.LockFiles, server.Options);
            server.MultiUser = false;
            Assert.Equal(HttpServer.ServerOptions.LockFiles, server.Options);
        }

        /// <summary>
        /// CacheTime keeps 0 and otherwise clamps to 60..86400, so 30 becomes 60 and 100000 becomes
        /// 86400.
        /// </summary>
        [Theory]
        [InlineData(0, 0)]
        [InlineData(30, 60)]
        [InlineData(600, 600)]
        [InlineData(100000, 86400)]
        public void CacheTimeKeepsZeroAndClampsTheRest(int value, int expected)
        {
            using var server = new HttpServer { CacheTime = value };
            Assert.Equal(expected, server.CacheTime);
        }

        /// <summary>
        /// ExecTime clamps to 1..30, so 0 becomes 1 and 99 becomes 30.
        /// </summary>
        [Theory]
        [InlineData(0, 1)]
        [InlineData(10, 10)]
        [InlineData(99, 30)]
        public void ExecTimeIsClamped(int value, int expected)
        {
            using var server = new HttpServer { ExecTime = value };
            Assert.Equal(expected, server.ExecTime);
        }

        /// <summary>
        /// IdleTime clamps to 10..300, so 5 becomes 10 and 1000 becomes 300.
        /// </summary>
        [Theory]
        [InlineData(5, 10)]
        [InlineData(30, 30)]
        [InlineData(1000, 300)]
        public void IdleTimeIsClamped(int value, int expected)
        {
            using var server = new HttpServer { IdleTime = value };
            Assert.Equal(expected, server.IdleTime);
        }

        /// <summary>
        /// An undefined priority such as 5 throws ArgumentException and keeps High. A null
        /// Directory throws ArgumentNullException.
        /// </summary>
        [Fact]
        public void PriorityAndDirectoryAreChecked()
        {
            using var server = new HttpServer { Priority = HttpServer.ServerPriority.High };
            Assert.Throws<ArgumentException>(() => server.Priority = (HttpServer.ServerPriority)5);
            Assert.Equal(HttpServer.ServerPriority.High, server.Priority);
            Assert.Throws<ArgumentNullException>(() => server.Directory = null);
        }

        /// <summary>
        /// Choosing Combined while logging is off gives a default level of 5, and the file name is
        /// stored as given.
        /// </summary>
        [Fact]
        public void RequestLoggingIsStoredForTheNextStart()
        {
            using var server = new HttpServer { LogFile = "access.log", LogFormat = HttpServer.FormatType.Combined };
            Assert.Equal("access.log", server.LogFile);
            Assert.Equal(5, server.LogLevel);
        }

        /// <summary>
        /// Choosing a format while the level is 0 sets a default level: 0 for None, 1 for Common
        /// and 5 for Extended.
        /// </summary>
        [Theory]
        [InlineData(HttpServer.FormatType.None, 0)]
        [InlineData(HttpServer.FormatType.Common, 1)]
        [InlineData(HttpServer.FormatType.Extended, 5)]
        public void LogFormatSetsADefaultLevelWhenLoggingWasOff(HttpServer.FormatType format, int level)
        {
            using var server = new HttpServer { LogFormat = format };
            Assert.Equal(level, server.LogLevel);
        }

        /// <summary>
        /// A level of 7 set earlier survives choosing Common. Choosing None clears the level to 0,
        /// and an undefined format such as 9 throws ArgumentException.
        /// </summary>
        [Fact]
        public void LogFormatKeepsALevelOrClearsItForNone()
        {
            using var server = new HttpServer { LogLevel = 7, LogFormat = HttpServer.FormatType.Common };
            Assert.Equal(7, server.LogLevel);
            server.LogFormat = HttpServer.FormatType.None;
            Assert.Equal(0, server.LogLevel);
            Assert.Throws<ArgumentException>(() => server.LogFormat = (HttpServer.FormatType)9);
        }

        /// <summary>
        /// LogLevel clamps to 0..10, so -3 becomes 0 and 20 becomes 10. With no format chosen, a
        /// level above 0 selects Extended and 0 leaves None.
        /// </summary>
        [Theory]
        [InlineData(-3, 0, HttpServer.FormatType.None)]
        [InlineData(3, 3, HttpServer.FormatType.Extended)]
        [InlineData(20, 10, HttpServer.FormatType.Extended)]
        public void LogLevelIsClampedAndPicksTheFormat(int value, int level, HttpServer.FormatType format)
        {
            using var server = new HttpServer { LogLevel = value };
            Assert.Equal(level, server.LogLevel);
            Assert.Equal(format, server.LogFormat);
        }

        /// <summary>
        /// A chosen format survives a nonzero level, and setting the level to 0 resets the format
        /// to None.
        /// </summary>
        [Fact]
        public void LogLevelKeepsAChosenFormatUntilZero()
        {
            using var server = new HttpServer { LogFormat = HttpServer.FormatType.Common, LogLevel = 3 };
            Assert.Equal(HttpServer.FormatType.Common, server.LogFormat);
            server.LogLevel = 0;
            Assert.Equal(HttpServer.FormatType.None, server.LogFormat);
        }

        /// <summary>
        /// With no current client, ClientId and ClientAddress give 0 and "". The ClientAccess and
        /// ClientIdle setters throw the refusal instead.
        /// </summary>
        [Fact]
        public void CurrentClientIsEmptyAndItsSettersAreRefused()
        {
            using var server = new HttpServer();
            Assert.Equal(0, server.ClientId);
            Assert.Equal("", server.ClientAddress);
            AssertRefused(() => server.ClientAccess = HttpServer.UserAccess.Read);
            AssertRefused(() => server.ClientIdle = 30);
        }

        /// <summary>
        /// IsListening and ClientCount report an idle server without error, while MemoryUsage
        /// throws the refusal.
        /// </summary>
        [Fact]
        public void ServerStateIsIdleAndMemoryUsageIsRefused()
        {
            using var server = new HttpServer();
            Assert.False(server.IsListening);
            Assert.Equal(0, server.ClientCount);
            AssertRefused(() => _ = server.MemoryUsage);
        }

        /// <summary>
        /// Both AdapterCount and the AdapterAddress indexer throw the refusal, while
        /// ExternalAddress returns an empty string.
        /// </summary>
        [Fact]
        public void LocalAddressesAreRefusedOnEveryTry()
        {
            using var server = new HttpServer();
            AssertRefused(() => _ = server.AdapterCount);
            AssertRefused(() => _ = server.AdapterAddress[0]);
            Assert.Equal("", server.ExternalAddress);
        }

        /// <summary>
        /// LastErrorString is empty before any error. The thrown refusal also becomes LastError,
        /// LastErrorString matches its Message, and ToString prepends "Error 12002: ".
        /// </summary>
        [Fact]
        public void RefusalIsRecordedAsTheLastError()
        {
            using var server = new HttpServer();
            Assert.Equal("", server.LastErrorString);
            var e = Assert.Throws<HttpServerException>(() => _ = server.MemoryUsage);
            Assert.Equal(HttpServer.ErrorCode.ProductNotLicensed, server.LastError);
            Assert.Equal(e.Message, server.LastErrorString);
            Assert.Equal(0, e.ClientId);
            Assert.Equal("Error 12002: " + e.Message, e.ToString());
        }

        /// <summary>
        /// LastError stores a code set directly, and a code without text reads back as "Unknown
        /// error 10014". A parameterless HttpServerException then takes that same last error,
        /// 10014, as its Number.
        /// </summary>
        [Fact]
        public void LastErrorIsSetThroughTheEngine()
        {
            using var server = new HttpServer();
            server.LastError = HttpServer.ErrorCode.InvalidParameter;
            Assert.Equal(HttpServer.ErrorCode.InvalidParameter, server.LastError);
            Assert.Equal("Unknown error 10014", server.LastErrorString);
            Assert.Equal(10014, new HttpServerException().Number);
        }

        /// <summary>
        /// LastError is preset to InvalidParameter to show that the refused Start overwrites it
        /// with ProductNotLicensed. OnError receives the same code and OnStart is never raised.
        /// Once ThrowError is set, the parameterless Start throws instead.
        /// </summary>
        [Fact]
        public void StartIsRefusedAndReportedAsThrowErrorChooses()
        {
            using var server = new HttpServer { LastError = HttpServer.ErrorCode.InvalidParameter };
            HttpServer.ErrorCode raised = HttpServer.ErrorCode.None;
            bool started = false;
            server.OnError += (s, a) => raised = a.Error;
            server.OnStart += (s, a) => started = true;
            Assert.False(server.Start("127.0.0.1", 8080));
            Assert.Equal(HttpServer.ErrorCode.ProductNotLicensed, server.LastError);
            Assert.Equal(HttpServer.ErrorCode.ProductNotLicensed, raised);
            Assert.False(started || server.IsActive);
            server.ThrowError = true;
            AssertRefused(() => server.Start());
        }

        /// <summary>
        /// Stop with no server running reports ServerInactive through LastError and OnError and
        /// never raises OnStop. With ThrowError set, the same call throws with Number 12344.
        /// </summary>
        [Fact]
        public void StopWithNoServerRunningIsReportedAsServerInactive()
        {
            using var server = new HttpServer();
            HttpServer.ErrorCode raised = HttpServer.ErrorCode.None;
            bool stopped = false;
            server.OnError += (s, a) => raised = a.Error;
            server.OnStop += (s, a) => stopped = true;
            Assert.False(server.Stop());
            Assert.Equal(HttpServer.ErrorCode.ServerInactive, server.LastError);
            Assert.Equal(HttpServer.ErrorCode.ServerInactive, raised);
            Assert.False(stopped);
            server.ThrowError = true;
            var e = Assert.Throws<HttpServerException>(() => server.Stop());
            Assert.Equal(12344, e.Number);
        }
    }
}
