/*
 * Tests pin how DnsClient acts while the engine refuses its licence. Most calls return false or an
 * empty value, record ProductNotLicensed in LastError and raise OnError; with ThrowError set they
 * throw DnsClientException with that code instead. Some members throw whatever ThrowError says,
 * and argument checks such as a null pattern, an index of 4 or a port of 65536 fail locally with
 * the standard exceptions before the engine is reached.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class DnsClientTests
    {
        [Fact]
        public void LicenceIsRefusedAndNoSessionIsCreated()
        {
            using var dns = new DnsClient();
            Assert.False(dns.IsInitialized);
            Assert.Equal(-1, dns.Handle);
            // Without a key the refusal is ProductNotLicensed, while a key that the engine rejects
            // gives InvalidLicense.
            Assert.False(dns.Initialize());
            Assert.Equal(DnsClient.ErrorCode.ProductNotLicensed, dns.LastError);
            Assert.False(dns.Initialize("KEY"));
            Assert.Equal(DnsClient.ErrorCode.InvalidLicense, dns.LastError);
            // AttachThread fails too while no session exists.
            Assert.False(dns.AttachThread());
        }

        [Fact]
        public void UninitializeKeepsTheFreeThreadOption()
        {
            using var dns = new DnsClient { ThreadModel = DnsClient.ThreadingModel.FreeThread };
            dns.Uninitialize();
            // Masking with FreeThread checks only that bit, so other option bits may change
            // without failing the test.
            Assert.Equal(DnsClient.DnsOptions.FreeThread, dns.Options & DnsClient.DnsOptions.FreeThread);
        }

        [Fact]
        public void ResolvingThrowsTheRefusalWhenAsked()
        {
            using var dns = new DnsClient { ThrowError = true };
            string address = "old";
            var e = Assert.Throws<DnsClientException>(() => dns.Resolve("localhost", ref address));
            Assert.Equal(12002, e.Number);
            // The HResult's low 16 bits, 0x2EE2, equal the error number 12002.
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("Error 12002: The product is not licensed", e.ToString());
            // The throw happens before the ref argument is written, so address keeps its old
            // value.
            Assert.Equal("old", address);
        }

        [Fact]
        public void ResolvingRaisesOnError()
        {
            using var dns = new DnsClient();
            DnsClient.ErrorCode raised = DnsClient.ErrorCode.None;
            dns.OnError += (s, e) => raised = e.Error;
            string address = "";
            Assert.False(dns.Resolve("localhost", ref address));
            Assert.Equal(DnsClient.ErrorCode.ProductNotLicensed, raised);
            Assert.Equal("The product is not licensed", dns.LastErrorString);
        }

        [Fact]
        public void TraceIsSwitchedOffWhenTheEngineRefusesIt()
        {
            using var dns = new DnsClient { TraceFile = "dns.log" };
            dns.Trace = true;
            Assert.False(dns.Trace);
        }

        [Fact]
        public void SettingAHostNameRecordsTheErrorSilently()
        {
            using var dns = new DnsClient();
            // The setter trims the name and records the failed lookup in LastError without
            // throwing, leaving HostAddress empty.
            dns.HostName = " localhost ";
            Assert.Equal("localhost", dns.HostName);
            Assert.Equal("", dns.HostAddress);
            Assert.Equal(DnsClient.ErrorCode.ProductNotLicensed, dns.LastError);
        }

        [Fact]
        public void ReverseResolvingAlwaysThrows()
        {
            using var dns = new DnsClient();
            // Setting HostAddress throws even with ThrowError false, and HostName is left empty.
            Assert.Equal(12002, Assert.Throws<DnsClientException>(() => dns.HostAddress = "127.0.0.1").Number);
            Assert.Equal("", dns.HostName);
        }

        [Fact]
        public void QueryingARecordClearsTheData()
        {
            using var dns = new DnsClient();
            string data = "old";
            Assert.False(dns.Query("localhost", DnsClient.RecordType.MailExchange, ref data));
            Assert.Equal("", data);
            Assert.Equal(DnsClient.ErrorCode.ProductNotLicensed, dns.LastError);
        }

        [Fact]
        public void HostListsNeedAHostAndThenThrow()
        {
            using var dns = new DnsClient();
            // With no host name these getters answer 0 or empty without throwing; once a name is
            // set, the counts, the indexer and each list's Count throw.
            Assert.Equal(0, dns.MailExchanges);
            Assert.Equal(0, dns.HostAliases);
            Assert.Equal("", dns.HostInfo);
            dns.HostName = "localhost";
            Assert.Throws<DnsClientException>(() => dns.MailExchanges);
            Assert.Throws<DnsClientException>(() => dns.HostAlias[0]);
            Assert.Throws<DnsClientException>(() => dns.MailExchange.Count);
            Assert.Throws<DnsClientException>(() => dns.HostAlias.Count);
        }

        [Fact]
        public void ResolverSettingsCheckTheirRangesAndThrow()
        {
            using var dns = new DnsClient { HostFile = "hosts" };
            Assert.Equal("hosts", dns.HostFile);
            // Index 4 is rejected locally with IndexOutOfRangeException, while index 0 passes the
            // check and reaches the engine.
            Assert.Throws<IndexOutOfRangeException>(() => dns.NameServer[4] = "127.0.0.1");
            Assert.Equal(12002, Assert.Throws<DnsClientException>(() => dns.NameServer[0] = "127.0.0.1").Number);
            Assert.Throws<DnsClientException>(() => dns.Timeout = 5);
            // The refused Timeout setter leaves the default of 15 in place.
            Assert.Equal(15, dns.Timeout);
            dns.Options = DnsClient.DnsOptions.FreeThread;
            // Options and ThreadModel are kept in step, so setting the FreeThread option reads
            // back as the FreeThread model.
            Assert.Equal(DnsClient.ThreadingModel.FreeThread, dns.ThreadModel);
        }

        [Fact]
        public void LocalInformationThrows()
        {
            using var dns = new DnsClient();
            Assert.Throws<DnsClientException>(() => dns.LocalName);
            // LocalName throws while ServerAddress just reads empty.
            Assert.Equal("", dns.ServerAddress);
        }

        [Fact]
        public void ServiceNamesAndPortsAreChecked()
        {
            using var dns = new DnsClient();
            // A port of 65536 fails the range check with ArgumentOutOfRangeException before any
            // engine call.
            Assert.Throws<ArgumentOutOfRangeException>(() => dns.RemotePort = 65536);
            Assert.Throws<DnsClientException>(() => dns.RemoteService = "smtp");
            // The refused service lookup leaves the default port 53.
            Assert.Equal(53, dns.RemotePort);
            dns.RemoteService = " ";
            // A blank service name does not throw and sets the port to 0.
            Assert.Equal(0, dns.RemotePort);
        }

        [Fact]
        public void MatchingAHostIsFalseWhenRefused()
        {
            using var dns = new DnsClient();
            Assert.Throws<ArgumentNullException>(() => dns.MatchHost("a.localhost", null));
            // With the pattern present, a refused match reads as false instead of throwing.
            Assert.False(dns.MatchHost("a.localhost", "*.localhost"));
        }

        [Fact]
        public void CancelIsRefused()
        {
            using var dns = new DnsClient();
            // Cancel is refused like the other engine calls and records the same code.
            Assert.False(dns.Cancel());
            Assert.Equal(DnsClient.ErrorCode.ProductNotLicensed, dns.LastError);
        }
    }
}
