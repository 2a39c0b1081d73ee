/*
 * Checks MailMessage's refusal paths and its local argument handling. Engine calls such as
 * Compose, Parse, Export and store access return false or -1, set LastError to ProductNotLicensed
 * and raise OnError. Once ThrowError is set, they throw MailMessageException. Some checks come
 * first: null text arguments throw ArgumentNullException, blank or colon-less headers are skipped,
 * and StoreIndex without a store accepts only 0. The exception tests trace how a code becomes
 * Number, HResult and Message, and when a caller's own message is kept.
 */
using System;
using System.IO;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class MailMessageTests
    {
        /// <summary>
        /// Shorthand constant so the InlineData attributes below can name the licence refusal.
        /// </summary>
        const MailMessage.ErrorCode NotLicensed = MailMessage.ErrorCode.ProductNotLicensed;

        [Fact]
        public void InitializeIsRefused()
        {
            using var message = new MailMessage();
            Assert.False(message.IsInitialized);
            // A key gives InvalidLicense and no key gives ProductNotLicensed; neither sets
            // IsInitialized.
            Assert.False(message.Initialize("KEY"));
            Assert.Equal(MailMessage.ErrorCode.InvalidLicense, message.LastError);
            Assert.False(message.Initialize());
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void ErrorsAreRaisedAndThrown()
        {
            using var message = new MailMessage();
            MailMessage.ErrorCode raised = MailMessage.ErrorCode.None;
            message.OnError += (sender, e) => raised = e.Error;
            // Assigning Subject is already enough to trigger the licence refusal.
            message.Subject = "Hi";
            Assert.Equal(NotLicensed, raised);
            Assert.Equal(NotLicensed, message.LastError);
            Assert.NotEqual("", message.LastErrorString);

            message.ThrowError = true;
            var x = Assert.Throws<MailMessageException>(() => message.Subject = "Hi");
            // Number 12002 and HResult 0x80042EE2 share their low 16 bits, 0x2EE2.
            Assert.Equal(12002, x.Number);
            Assert.Equal(NotLicensed, x.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), x.HResult);
        }

        [Fact]
        public void ComposeIsRefused()
        {
            using var message = new MailMessage();
            Assert.False(message.Compose("a@localhost", "b@localhost", "Hi", "Body"));
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void AttachFileIsRefused()
        {
            using var message = new MailMessage();
            Assert.False(message.AttachFile("a.txt"));
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void ParseIsRefused()
        {
            using var message = new MailMessage();
            Assert.False(message.Parse("From: a@localhost\r\nSubject: s\r\n\r\nbody"));
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void GetHeaderIsRefused()
        {
            using var message = new MailMessage();
            string value = "";
            Assert.False(message.GetHeader("Subject", ref value));
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void ExportIsRefused()
        {
            using var message = new MailMessage();
            Assert.False(message.Export(Path.Combine(Path.GetTempPath(), "out.eml")));
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void ExtractAllFilesIsRefused()
        {
            using var message = new MailMessage();
            Assert.Equal(-1, message.ExtractAllFiles(Path.GetTempPath()));
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void OpenStoreIsRefused()
        {
            using var message = new MailMessage();
            string store = Path.Combine(Path.GetTempPath(), "box.mbx");
            Assert.False(message.OpenStore(store, MailMessage.MimeStorage.Create | MailMessage.MimeStorage.Write));
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void EncodeTextIsRefused()
        {
            using var message = new MailMessage();
            string encoded = "";
            Assert.Equal(-1, message.EncodeText("hello", ref encoded, MailMessage.MimeEncoding.Base64));
            // The ref output stays empty when encoding is refused.
            Assert.Equal("", encoded);
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void ANullKeySkipsTheLicenceCheck()
        {
            using var message = new MailMessage();
            // Passing null behaves like the no-key overload and gives ProductNotLicensed rather
            // than InvalidLicense.
            Assert.False(message.Initialize(null));
            Assert.Equal(NotLicensed, message.LastError);
        }

        [Fact]
        public void InitializeAfterDisposeThrows()
        {
            var message = new MailMessage();
            message.Dispose();
            Assert.Throws<ObjectDisposedException>(() => message.Initialize());
        }

        [Fact]
        public void StoreIndexWithoutAStoreAcceptsOnlyZero()
        {
            using var message = new MailMessage();
            message.StoreIndex = 0;
            // Index 0 is accepted without a store. Index 1 throws InvalidMessageNumber even
            // without ThrowError, and 0 is kept.
            var x = Assert.Throws<MailMessageException>(() => message.StoreIndex = 1);
            Assert.Equal(MailMessage.ErrorCode.InvalidMessageNumber, x.ErrorCode);
            Assert.Equal(0, message.StoreIndex);
        }

        [Theory]
        [InlineData("  ", false, MailMessage.ErrorCode.None)]
        [InlineData("no colon here\r\n", true, MailMessage.ErrorCode.None)]
        [InlineData("Subject: Hi", false, NotLicensed)]
        public void AddHeadersSkipsLinesWithoutAColon(string headers, bool added, MailMessage.ErrorCode error)
        {
            using var message = new MailMessage();
            // Blank input returns false with no error. A line lacking a colon is skipped and
            // reported as success. A real header gets as far as the licence refusal.
            Assert.Equal(added, message.AddHeaders(headers));
            Assert.Equal(error, message.LastError);
        }

        [Fact]
        public void TextHelpersCheckTheirArgumentsFirst()
        {
            using var message = new MailMessage();
            string none = null, text = "x";
            // Null arguments throw ArgumentNullException. DecodeText on empty input returns 0 and
            // an empty result, leaving LastError at None.
            Assert.Throws<ArgumentNullException>(() => message.EncodeText("hello", ref none));
            Assert.Throws<ArgumentNullException>(() => message.DecodeText(null, ref text));
            Assert.Throws<ArgumentNullException>(() => message.NormalizeText((string)null));
            Assert.Throws<ArgumentNullException>(() => message.FindAttachment(null));
            Assert.Equal(0, message.DecodeText("", ref text));
            Assert.Equal("", text);
            Assert.Equal(MailMessage.ErrorCode.None, message.LastError);
        }

        [Fact]
        public void LastErrorGoesThroughTheEngine()
        {
            using var message = new MailMessage();
            // LastError round-trips the stored code. The message text has none for InvalidAddress
            // and reads "Unknown error 10039"; None gives an empty string.
            message.LastError = MailMessage.ErrorCode.InvalidAddress;
            Assert.Equal(MailMessage.ErrorCode.InvalidAddress, message.LastError);
            Assert.Equal("Unknown error 10039", message.LastErrorString);
            message.LastError = MailMessage.ErrorCode.None;
            Assert.Equal("", message.LastErrorString);
        }

        [Fact]
        public void TheExceptionCapturesTheLastEngineError()
        {
            using var message = new MailMessage();
            // The failed Initialize leaves InvalidLicense pending, which the parameterless
            // exception captures as Number 12001 and HResult 0x80042EE1. ToString prefixes the
            // message with "Error 12001: ".
            message.Initialize("KEY");
            var x = new MailMessageException();
            Assert.Equal(12001, x.Number);
            Assert.Equal(unchecked((int)0x80042EE1), x.HResult);
            Assert.Equal("Error 12001: " + x.Message, x.ToString());
        }

        [Fact]
        public void TheExceptionKeepsTheLow16BitsAndZeroMeansNoError()
        {
            // Only the low 16 bits of the code are kept, so 0x12EE2 reads as 0x2EE2, which is
            // ProductNotLicensed.
            var x = new MailMessageException(0x12EE2);
            Assert.Equal(MailMessage.ErrorCode.ProductNotLicensed, x.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), x.HResult);
            // Code 0 means no error: Number 0, an empty Message and ApplicationException's default
            // HResult.
            var none = new MailMessageException(0);
            Assert.Equal(0, none.Number);
            Assert.Equal("", none.Message);
            Assert.Equal(new ApplicationException().HResult, none.HResult);
        }

        [Fact]
        public void ACallersMessageIsKeptWhenNoEngineErrorIsPending()
        {
            using var message = new MailMessage();
            // LastError is cleared first so that no pending error replaces the caller's message,
            // with or without an inner exception.
            message.LastError = MailMessage.ErrorCode.None;
            Assert.Equal("no recipient", new MailMessageException("no recipient").Message);
            Assert.Equal("no sender", new MailMessageException("no sender", new Exception()).Message);
        }

        [Fact]
        public void Latin4IsIso8859_4()
        {
            // Latin4 has the value 13, and the two other names are aliases of it.
            Assert.Equal(13, (int)MailMessage.MimeCharacterSet.Latin4);
            Assert.Equal(MailMessage.MimeCharacterSet.Latin4, MailMessage.MimeCharacterSet.Iso8859_4);
            Assert.Equal(MailMessage.MimeCharacterSet.Latin4, MailMessage.MimeCharacterSet.charsetISO8859_4);
        }
    }
}
