/*
 * Exercises FtpServer with no licence present. Calls that reach the engine are refused with
 * ProductNotLicensed (12002), while settings held on the managed side still take effect. The tests
 * fix which members report through LastError and OnError and which throw FtpServerException. They
 * also fix which return neutral values because no server or client exists. Also covered are how
 * ServerPort and Secure choose the TLS options, and how AuthFail and LogLevel are clamped.
 */
using System;
using System.IO;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class FtpServerTests
    {
        /// <summary>
        /// A rejected key records InvalidLicense, and a call without any key records
        /// ProductNotLicensed. Version stays empty because initialization never succeeded.
        /// </summary>
        [Fact]
        public void InitializeIsRefusedWithAndWithoutAKey()
        {
            using var server = new FtpServer();
            Assert.False(server.IsInitialized);
            Assert.False(server.Initialize("BAD"));
            Assert.Equal(FtpServer.ErrorCode.InvalidLicense, server.LastError);
            Assert.False(server.Initialize());
            Assert.Equal(FtpServer.ErrorCode.ProductNotLicensed, server.LastError);
            Assert.Equal("", server.Version);
        }

        /// <summary>
        /// With ThrowError set, Start throws instead of returning false. The exception carries
        /// 12002 in both Number and ErrorCode, and ClientId is 0 because no client session is
        /// involved. ErrorText gives an empty string for None.
        /// </summary>
        [Fact]
        public void RefusalIsThrownWhenThrowErrorIsSetAndRaisedOtherwise()
        {
            using var server = new FtpServer { ThrowError = true };
            var e = Assert.Throws<FtpServerException>(() => server.Start("127.0.0.1", 2121));
            Assert.Equal(12002, e.Number);
            Assert.Equal(FtpServer.ErrorCode.ProductNotLicensed, e.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal(0, e.ClientId);
            Assert.Equal("The product is not licensed", FtpServer.ErrorText(FtpServer.ErrorCode.ProductNotLicensed));
            Assert.Equal("", FtpServer.ErrorText(FtpServer.ErrorCode.None));
        }

        /// <summary>
        /// Trace settings made before initialization are only stored, so no trace file is created.
        /// The Guid in the name keeps a leftover file from faking the File.Exists result.
        /// </summary>
        [Fact]
        public void TraceSettingsAreOnlyStoredBeforeInitialization()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            using var server = new FtpServer { TraceFile = file, TraceFlags = FtpServer.TraceOptions.Error, Trace = true };
            Assert.True(server.Trace);
            Assert.Equal(file, server.TraceFile);
            Assert.Equal(FtpServer.TraceOptions.Error, server.TraceFlags);
            Assert.False(File.Exists(file));
        }

        /// <summary>
        /// AuthFail is clamped to 1..10, so 0 becomes 1, 50 becomes 10 and 5 is kept.
        /// </summary>
        [Theory]
        [InlineData(0, 1)]
        [InlineData(50, 10)]
        [InlineData(5, 5)]
        public void AuthFailIsClamped(int value, int expected)
        {
            using var server = new FtpServer { AuthFail = value };
            Assert.Equal(expected, server.AuthFail);
        }

        /// <summary>
        /// Secure picks the TLS mode from the port. On 990 it sets ImplicitTls; on 2121 it sets
        /// ExplicitTls and clears ImplicitTls. Turning Secure off while on 990 moves the port back
        /// to 21 and leaves Options as None.
        /// </summary>
        [Fact]
        public void SecureOnPort990UsesImplicitTlsAndOtherPortsExplicitTls()
        {
            using var server = new FtpServer { ServerPort = 990, Secure = true };
            Assert.True((server.Options & FtpServer.ServerOptions.ImplicitTls) != 0);
            server.ServerPort = 2121;
            Assert.True((server.Options & FtpServer.ServerOptions.ExplicitTls) != 0);
            Assert.False((server.Options & FtpServer.ServerOptions.ImplicitTls) != 0);
            server.ServerPort = 990;
            server.Secure = false;
            Assert.Equal(21, server.ServerPort);
            Assert.Equal(FtpServer.ServerOptions.None, server.Options);
        }

        /// <summary>
        /// Port 0 fails argument validation and throws ArgumentException. ServerName and
        /// ServerAddress need the engine, so they throw FtpServerException with ProductNotLicensed
        /// even though ThrowError is off.
        /// </summary>
        [Fact]
        public void SettingsThatNeedTheEngineThrowBeforeInitialization()
        {
            using var server = new FtpServer();
            Assert.Throws<ArgumentException>(() => server.ServerPort = 0);
            Assert.Equal(FtpServer.ErrorCode.ProductNotLicensed, Assert.Throws<FtpServerException>(() => server.ServerName = "ftp").ErrorCode);
            Assert.Equal(FtpServer.ErrorCode.ProductNotLicensed, Assert.Throws<FtpServerException>(() => server.ServerAddress = "127.0.0.1").ErrorCode);
        }

        /// <summary>
        /// A refused Start returns false, raises OnError with ProductNotLicensed and never raises
        /// OnStart. ServerHandle stays -1 and IsActive stays false.
        /// </summary>
        [Fact]
        public void StartIsRefusedAndRaisesOnError()
        {
            using var server = new FtpServer();
            FtpServer.ErrorCode raised = FtpServer.ErrorCode.None;
            server.OnError += (s, a) => raised = a.Error;
            bool started = false;
            server.OnStart += (s, a) => started = true;
            Assert.False(server.Start("127.0.0.1", 2121, "root"));
            Assert.Equal(FtpServer.ErrorCode.ProductNotLicensed, raised);
            Assert.False(started);
            Assert.False(server.IsActive);
            Assert.Equal(-1, server.ServerHandle);
        }

        /// <summary>
        /// Stop, Suspend, Resume and Restart all report ServerInactive when no server runs.
        /// Throttle instead ends in the engine's ProductNotLicensed.
        /// </summary>
        [Fact]
        public void ServerControlWithoutAServerReportsServerInactive()
        {
            using var server = new FtpServer();
            Assert.False(server.Stop());
            Assert.Equal(FtpServer.ErrorCode.ServerInactive, server.LastError);
            Assert.False(server.Suspend());
            Assert.False(server.Resume());
            Assert.False(server.Restart());
            Assert.Equal(FtpServer.ErrorCode.ServerInactive, server.LastError);
            Assert.False(server.Throttle(10));
            Assert.Equal(FtpServer.ErrorCode.ProductNotLicensed, server.LastError);
        }

        /// <summary>
        /// With no server running, AddUser, DeleteUser and Authenticate report ServerInactive. A
        /// null user name throws ArgumentNullException, and setting ClientAccess throws
        /// FtpServerException rather than returning a status.
        /// </summary>
        [Fact]
        public void UsersNeedARunningServer()
        {
            using var server = new FtpServer();
            Assert.False(server.AddUser("u", "p"));
            Assert.Equal(FtpServer.ErrorCode.ServerInactive, server.LastError);
            Assert.False(server.DeleteUser("u"));
            Assert.False(server.Authenticate(FtpServer.UserAccess.Default, ""));
            Assert.Equal(FtpServer.ErrorCode.ServerInactive, server.LastError);
            Assert.Throws<ArgumentNullException>(() => server.AddUser(null, "p"));
            Assert.Throws<FtpServerException>(() => server.ClientAccess = FtpServer.UserAccess.Default);
        }

        /// <summary>
        /// Outside a client event, the client getters return 0, "", None and false without an
        /// error. SendResponse still ends in ProductNotLicensed.
        /// </summary>
        [Fact]
        public void ClientMembersOutsideAClientEventHaveNoClient()
        {
            using var server = new FtpServer();
            Assert.Equal(0, server.ClientId);
            Assert.Equal("", server.ClientAddress);
            Assert.Equal(FtpServer.UserAccess.None, server.ClientAccess);
            Assert.False(server.IsAuthenticated);
            Assert.False(server.SendResponse(200, "ok"));
            Assert.Equal(FtpServer.ErrorCode.ProductNotLicensed, server.LastError);
        }

        [Fact]
        public void ProgramsNeedARunningServer()
        {
            using var server = new FtpServer();
            Assert.False(server.RegisterProgram("HELLO", "/bin/echo"));
            Assert.Equal(FtpServer.ErrorCode.ServerInactive, server.LastError);
        }

        /// <summary>
        /// LogLevel is clamped to 0..10, so 50 becomes 10. Under Common, a nonzero level keeps
        /// Common while level 0 turns the format to None. Once the format is None, a nonzero level
        /// selects Extended and 0 leaves None.
        /// </summary>
        [Theory]
        [InlineData(3, 3, FtpServer.FormatType.Extended)]
        [InlineData(50, 10, FtpServer.FormatType.Extended)]
        [InlineData(0, 0, FtpServer.FormatType.None)]
        public void LogLevelIsClampedAndPicksTheFormat(int value, int level, FtpServer.FormatType format)
        {
            using var server = new FtpServer { LogFormat = FtpServer.FormatType.Common, LogLevel = value };
            Assert.Equal(level, server.LogLevel);
            Assert.Equal(value == 0 ? format : FtpServer.FormatType.Common, server.LogFormat);
            server.LogFormat = FtpServer.FormatType.None;
            server.LogLevel = value;
            Assert.Equal(format, server.LogFormat);
        }

        /// <summary>
        /// Choosing Extended while logging is off gives a default level of 5. LogFile is stored as
        /// given, and a value outside the enum such as 9 throws ArgumentException.
        /// </summary>
        [Fact]
        public void LogFormatSetsADefaultLevelAndRejectsUnknownFormats()
        {
            using var server = new FtpServer { LogFormat = FtpServer.FormatType.Extended, LogFile = "ftp.log" };
            Assert.Equal(5, server.LogLevel);
            Assert.Equal("ftp.log", server.LogFile);
            Assert.Throws<ArgumentException>(() => server.LogFormat = (FtpServer.FormatType)9);
        }

        /// <summary>
        /// The engine's refusal on AdapterCount surfaces as FtpServerException with Number 12002,
        /// while ExternalAddress just returns an empty string.
        /// </summary>
        [Fact]
        public void AdapterCountThrowsWhenTheEngineFails()
        {
            using var server = new FtpServer();
            Assert.Equal(12002, Assert.Throws<FtpServerException>(() => server.AdapterCount).Number);
            Assert.Equal("", server.ExternalAddress);
        }
    }
}
