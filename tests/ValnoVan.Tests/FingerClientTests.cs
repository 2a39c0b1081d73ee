using System;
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
        }
    }
}
