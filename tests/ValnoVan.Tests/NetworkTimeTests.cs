using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class NetworkTimeTests
    {
        [Fact]
        public void QueryingATimeServerIsRefused()
        {
            using var time = new NetworkTime { ThrowError = true };
            var e = Assert.Throws<NetworkTimeException>(() => time.GetTime("127.0.0.1"));
            Assert.Equal(12002, e.Number);
        }
    }
}
