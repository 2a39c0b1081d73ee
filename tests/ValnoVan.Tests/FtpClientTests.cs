/*
 * Checks how FtpClientException gets its code. A code passed to the constructor is kept as Number,
 * gets a fixed HResult and is formatted as "Error N: text". The parameterless constructor instead
 * reads the engine's last error. PortRange clamping and ordering are checked as well.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class FtpClientTests
    {
        [Fact]
        public void AGivenCodeIsWrapped()
        {
            var e = new FtpClientException(12002);
            Assert.Equal(12002, e.Number);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("Error 12002: The product is not licensed", e.ToString());
        }

        [Fact]
        public void TheLastEngineErrorIsCaptured()
        {
            uint options = 0, expire = 0;
            // FtpClient has no method that calls the engine: the refused licence check sets the last error.
            ExceptionPartTests.ValidateLicense("KEY", ref options, ref expire);
            var e = new FtpClientException();
            Assert.Equal(12001, e.Number);
            Assert.Equal("The license key is not valid", e.Message);
        }

        /// <summary>
        /// Both ports are clamped to 1025..65535 and then put in order. In the first row, 80 rises
        /// to 1025 and becomes the low end below 5000. In the second row, 70000 falls to 65535 and
        /// 2000 becomes the low end.
        /// </summary>
        [Theory]
        [InlineData(5000, 80, 1025, 5000)]
        [InlineData(70000, 2000, 2000, 65535)]
        public void PortRangeIsClampedAndOrdered(int low, int high, int expectedLow, int expectedHigh)
        {
            var range = new FtpClient.PortRange(low, high);
            Assert.Equal(expectedLow, range.LowPort);
            Assert.Equal(expectedHigh, range.HighPort);
        }
    }
}
