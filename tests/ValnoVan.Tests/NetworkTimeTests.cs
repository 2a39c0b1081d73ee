/*
 * Checks NetworkTime's refused engine calls alongside its purely local conversions and settings.
 * Time queries and clock changes fail with ProductNotLicensed. This is reported as 0,
 * DateTime.MinValue, an empty string or false, through OnError, or as NetworkTimeException under
 * ThrowError. ToUnixTime and ToNetworkTime shift by 2208988800 seconds: ToUnixTime turns network
 * times before the Unix epoch into 0, and ToNetworkTime turns negative Unix times into 0. Port
 * range, thread model, option flags and the defaults restored by Uninitialize are checked as
 * settings.
 */
using System;
using System.IO;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class NetworkTimeTests
    {
        [Fact]
        public void QueryingATimeServerIsRefusedAndKeepsTheSettings()
        {
            using var time = new NetworkTime { ThrowError = true, HostName = "localhost" };
            // The refused query leaves HostName as set and RemotePort at its default 0; the port
            // argument 123 is not stored.
            var e = Assert.Throws<NetworkTimeException>(() => time.GetTime("127.0.0.1", 123, 5, false));
            Assert.Equal(12002, e.Number);
            Assert.Equal(NetworkTime.ErrorCode.ProductNotLicensed, e.ErrorCode);
            Assert.Equal("localhost", time.HostName);
            Assert.Equal(0, time.RemotePort);
        }

        [Fact]
        public void UnixTimeQueryFailsWithZero()
        {
            using var time = new NetworkTime();
            // GetUnixTime signals failure by returning 0.
            Assert.Equal(0, time.GetUnixTime("127.0.0.1"));
            Assert.Equal(NetworkTime.ErrorCode.ProductNotLicensed, time.LastError);
        }

        [Fact]
        public void SettingTheClockIsRefused()
        {
            using var time = new NetworkTime();
            NetworkTime.ErrorCode raised = 0;
            time.OnError += (sender, e) => raised = e.Error;

            // All three SetTime overloads, taking a DateTime, network seconds or a host name,
            // return false.
            Assert.False(time.SetTime(new DateTime(2024, 1, 1, 12, 0, 0)));
            Assert.Equal(NetworkTime.ErrorCode.ProductNotLicensed, raised);
            Assert.False(time.SetTime(3913056000L));
            Assert.False(time.SetTime("localhost"));
        }

        [Theory]
        [InlineData(3208988800L, 1000000000L)]
        [InlineData(1000L, 0L)]
        [InlineData(0L, 0L)]
        public void ToUnixTimeShiftsByTheEpochDifference(long networkTime, long unixTime)
        {
            using var time = new NetworkTime();
            // 3208988800 minus 2208988800 gives 1000000000. 1000 lies before the Unix epoch and
            // yields 0, as does 0.
            Assert.Equal(unixTime, time.ToUnixTime(networkTime));
        }

        [Theory]
        [InlineData(1000000000L, 3208988800L)]
        [InlineData(-5L, 0L)]
        public void ToNetworkTimeShiftsByTheEpochDifference(long unixTime, long networkTime)
        {
            using var time = new NetworkTime();
            // 1000000000 plus 2208988800 gives 3208988800. A negative Unix time yields 0 rather
            // than its shifted value 2208988795.
            Assert.Equal(networkTime, time.ToNetworkTime(unixTime));
        }

        [Fact]
        public void ConvertingThroughTheEngineIsRefused()
        {
            using var time = new NetworkTime();
            DateTime dateTime = new DateTime(2000, 1, 1);
            long networkTime = 7;
            // On failure the ref network time keeps its 7, whereas the other overload resets the
            // ref DateTime to MinValue. The formatting overload renders MinValue.
            Assert.False(time.ConvertTime(ref dateTime, ref networkTime));
            Assert.Equal(7, networkTime);

            Assert.False(time.ConvertTime(3208988800L, ref dateTime));
            Assert.Equal(DateTime.MinValue, dateTime);

            Assert.Equal(DateTime.MinValue.ToString("yyyy-MM-dd"), time.ToString(3208988800L, "yyyy-MM-dd"));
        }

        [Fact]
        public void CurrentTimeAsTextIsEmptyWhenTheQueryFails()
        {
            using var time = new NetworkTime();
            // With the query refused, the current time formats as an empty string.
            Assert.Equal("", time.ToString("yyyy-MM-dd"));
            Assert.Equal(NetworkTime.ErrorCode.ProductNotLicensed, time.LastError);
        }

        [Fact]
        public void HostAndServiceSettings()
        {
            using var time = new NetworkTime { HostName = "localhost" };
            Assert.Equal("localhost", time.HostName);
            // HostAddress stays empty when only HostName is set.
            Assert.Equal("", time.HostAddress);

            // RemoteService and LocalName throw NetworkTimeException even though ThrowError is not
            // set.
            var e = Assert.Throws<NetworkTimeException>(() => time.RemoteService = "ntp");
            Assert.Equal(12002, e.Number);
            Assert.Throws<NetworkTimeException>(() => time.LocalName);
        }

        [Fact]
        public void RemotePortOutOfRangeIsRejectedAndTheOldPortKept()
        {
            using var time = new NetworkTime { RemotePort = 123 };
            // 70000 is above the highest port and throws InvalidServicePort without ThrowError;
            // the earlier 123 is kept.
            var e = Assert.Throws<NetworkTimeException>(() => time.RemotePort = 70000);
            Assert.Equal(NetworkTime.ErrorCode.InvalidServicePort, e.ErrorCode);
            Assert.Equal(123, time.RemotePort);
        }

        [Fact]
        public void InitializeIsRefusedWithAndWithoutAKey()
        {
            using var time = new NetworkTime();
            Assert.False(time.IsInitialized);
            Assert.False(time.Initialize());
            Assert.Equal(NetworkTime.ErrorCode.ProductNotLicensed, time.LastError);
            Assert.False(time.Initialize("KEY"));
            Assert.Equal(NetworkTime.ErrorCode.InvalidLicense, time.LastError);
            // Version stays empty while the class is not initialized.
            Assert.Equal("", time.Version);

            time.Dispose();
            // After Dispose, Initialize throws rather than returning false.
            Assert.Throws<ObjectDisposedException>(() => time.Initialize());
        }

        [Fact]
        public void UninitializeRestoresTheDefaults()
        {
            using var time = new NetworkTime { RemotePort = 123, Localize = false, ThrowError = true };
            // Uninitialize puts RemotePort back to 0 and ThrowError back to false.
            time.Uninitialize();
            Assert.Equal(0, time.RemotePort);
            Assert.False(time.ThrowError);
        }

        [Theory]
        [InlineData("Reset")]
        [InlineData("Uninitialize")]
        public void ApplicationThreadModelOutlivesResetAndUninitialize(string method)
        {
            // ThreadModelCaller.Call is passed FreeThread and the method name. ThreadModel must
            // still read FreeThread afterwards.
            using var c = ThreadModelCaller.Call<NetworkTime>(NetworkTime.ThreadModelAttribute.Model.FreeThread, method);
            Assert.Equal(NetworkTime.ThreadingModel.FreeThread, c.ThreadModel);
        }

        [Fact]
        public void ErrorsAreReportedAsEventsAndExceptions()
        {
            using var time = new NetworkTime();
            string text = null;
            // The event's Description and LastErrorString carry the same text for the refusal.
            time.OnError += (sender, e) => text = e.Description;
            Assert.Equal(DateTime.MinValue, time.GetTime());
            Assert.Equal("The product is not licensed", text);
            Assert.Equal("The product is not licensed", time.LastErrorString);

            time.LastError = NetworkTime.ErrorCode.OperationCanceled;
            Assert.Equal(NetworkTime.ErrorCode.OperationCanceled, time.LastError);

            // The code-taking constructor looks up the text itself: 12001 gives the
            // invalid-licence message and HResult 0x80042EE1.
            var e = new NetworkTimeException(12001);
            Assert.Equal(unchecked((int)0x80042EE1), e.HResult);
            Assert.Equal("The license key is not valid", e.Message);
        }

        [Fact]
        public void TraceIsStoredUntilTheClassIsInitialized()
        {
            using var time = new NetworkTime();
            string file = Path.Combine(Path.GetTempPath(), "time.log");
            time.TraceFile = file;
            time.TraceFlags = NetworkTime.TraceOptions.Error;
            // Trace is set after TraceFile and TraceFlags, and before initialization all three
            // read back as set.
            time.Trace = true;
            Assert.True(time.Trace);
            Assert.Equal(file, time.TraceFile);
        }

        [Fact]
        public void ThreadModelAndOptionsFollowEachOther()
        {
            // Choosing FreeThread sets the FreeThread option flag, and clearing Options drops back
            // to SingleThread. AttachThread still returns true.
            using var time = new NetworkTime { ThreadModel = NetworkTime.ThreadingModel.FreeThread };
            Assert.Equal(NetworkTime.TimeOptions.FreeThread, time.Options);
            time.Options = NetworkTime.TimeOptions.None;
            Assert.Equal(NetworkTime.ThreadingModel.SingleThread, time.ThreadModel);
            Assert.True(time.AttachThread());
        }
    }
}
