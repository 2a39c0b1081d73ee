/*
 * Checks that TextMessage refuses initialization, sending and lookups while unlicensed. The
 * refusal is reported through LastError and OnError, or thrown as a TextMessageException when
 * ThrowError is set. Null arguments are rejected with ArgumentNullException instead of the
 * refusal. Property values given before initialization are kept.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class TextMessageTests
    {
        [Fact]
        public void LicenceIsRefused()
        {
            using var sms = new TextMessage();
            Assert.False(sms.IsInitialized);
            Assert.False(sms.Initialize());
            Assert.Equal(TextMessage.ErrorCode.ProductNotLicensed, sms.LastError);
            // Passing a key changes the reported error from ProductNotLicensed to InvalidLicense,
            // so LastError shows which overload was called.
            Assert.False(sms.Initialize("KEY"));
            Assert.Equal(TextMessage.ErrorCode.InvalidLicense, sms.LastError);
        }

        [Fact]
        public void SendingThrowsTheRefusalWhenAsked()
        {
            using var sms = new TextMessage { ThrowError = true };
            // Because ThrowError is set, the send throws instead of returning false.
            var e = Assert.Throws<TextMessageException>(() => sms.SendMessage("5551234567", "me@localhost", "hi"));
            Assert.Equal(TextMessage.ErrorCode.ProductNotLicensed, e.ErrorCode);
            Assert.Equal(12002, e.Number);
            // The low 16 bits of the HResult, 0x2EE2, equal the 12002 Number checked above.
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("The product is not licensed", e.Message);
        }

        [Fact]
        public void SendingChecksArgumentsAndRaisesOnError()
        {
            using var sms = new TextMessage();
            // Even while unlicensed, a null sender produces ArgumentNullException rather than the
            // licence refusal.
            Assert.Throws<ArgumentNullException>(() => sms.SendMessage("5551234567", null, "hi"));
            TextMessage.ErrorCode raised = TextMessage.ErrorCode.None;
            // The handler records the code so the test can prove OnError fired during the failing
            // send below, without ThrowError.
            sms.OnError += (s, e) => raised = e.Error;
            Assert.False(sms.SendMessage("5551234567", "me@localhost", "hi"));
            Assert.Equal(TextMessage.ErrorCode.ProductNotLicensed, raised);
            Assert.Equal("The product is not licensed", sms.LastErrorString);
        }

        [Fact]
        public void TraceIsStoredUntilInitialized()
        {
            using var sms = new TextMessage { TraceFile = "sms.log", Trace = true };
            // Initialization fails, yet Trace still reads true, so the trace settings are kept and
            // not reset.
            Assert.False(sms.Initialize());
            Assert.True(sms.Trace);
        }

        [Fact]
        public void SendingThroughARelayIsRefused()
        {
            using var sms = new TextMessage
            {
                Relay = true, ServerName = "localhost", ServerPort = 587, Secure = true,
                Account = "acct", UserName = "u", Password = "p"
            };
            // Filling in relay, server and credential settings does not change the outcome, which
            // is still ProductNotLicensed.
            Assert.False(sms.SendMessage("5551234567", "me@localhost", "hi"));
            Assert.Equal(TextMessage.ErrorCode.ProductNotLicensed, sms.LastError);
        }

        [Fact]
        public void LookingUpANumberIsRefused()
        {
            using var sms = new TextMessage();
            string address = null;
            // A null ref argument is rejected outright, while a non-null one is left as it was
            // ("old") when the lookup fails.
            Assert.Throws<ArgumentNullException>(() => sms.GetAddress("5551234567", ref address));
            address = "old";
            Assert.False(sms.GetAddress("5551234567", ref address));
            Assert.Equal("old", address);
            string provider = "";
            Assert.False(sms.GetProvider("5551234567", ref provider));
            Assert.Equal(TextMessage.ErrorCode.ProductNotLicensed, sms.LastError);
            sms.PhoneNumber = "5551234567";
            // Provider reads as an empty string, not null, for a number that could not be looked
            // up.
            Assert.Equal("", sms.Provider);
        }

        [Fact]
        public void ProviderListIsEmptyAndReadOnly()
        {
            using var sms = new TextMessage();
            Assert.Empty(sms.Providers);
            // The list has no setter that works: even assigning null throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => sms.Providers = null);
        }
    }
}
