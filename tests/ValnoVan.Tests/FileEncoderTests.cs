/*
 * Tests pin how FileEncoder acts while unlicensed. Initialize fails with InvalidLicense with or
 * without a key, refused work records ProductNotLicensed and raises OnError, and ThrowError turns
 * that into FileEncoderException. Argument checks run first: CompareFile reports a missing file or
 * a bad digest before the engine, CodePage and CreateToken reject bad values with
 * ArgumentException, and the text filters return empty or false.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class FileEncoderTests
    {
        [Fact]
        public void LicenceIsRefusedWithOrWithoutAKey()
        {
            using var encoder = new FileEncoder();
            Assert.False(encoder.IsInitialized);
            Assert.False(encoder.Initialize("KEY"));
            Assert.Equal(FileEncoder.ErrorCode.InvalidLicense, encoder.LastError);
            // Initialize() validates the empty key too, so it is refused as an invalid licence.
            Assert.False(encoder.Initialize());
            Assert.Equal(FileEncoder.ErrorCode.InvalidLicense, encoder.LastError);
            Assert.False(encoder.IsInitialized);
        }

        [Fact]
        public void ErrorsRaiseOnErrorAndCarryTheDescription()
        {
            using var encoder = new FileEncoder();
            FileEncoder.ErrorCode raised = FileEncoder.ErrorCode.None;
            encoder.OnError += (s, e) => raised = e.Error;
            Assert.False(encoder.CompressFile("a.txt", "a.z"));
            Assert.Equal(FileEncoder.ErrorCode.ProductNotLicensed, raised);
            Assert.Equal(FileEncoder.ErrorCode.ProductNotLicensed, encoder.LastError);
            Assert.Equal("The product is not licensed", encoder.LastErrorString);
            // LastError can be set directly, and FileNotFound has no text of its own, so
            // LastErrorString falls back to Unknown error with the number 10002.
            encoder.LastError = FileEncoder.ErrorCode.FileNotFound;
            Assert.Equal("Unknown error 10002", encoder.LastErrorString);
        }

        [Fact]
        public void EncodingAFileThrowsTheRefusalWhenAsked()
        {
            using var encoder = new FileEncoder { ThrowError = true };
            var e = Assert.Throws<FileEncoderException>(() => encoder.EncodeFile("in.bin", "out.b64", FileEncoder.EncodingType.Base64));
            Assert.Equal(12002, e.Number);
            // The low 16 bits of the HResult, 0x2EE2, equal 12002, and ToString prefixes the
            // message with Error and the number.
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("Error 12002: The product is not licensed", e.ToString());
        }

        [Fact]
        public void TextInMemoryAlwaysThrowsWhileUnlicensed()
        {
            using var encoder = new FileEncoder { DecodedText = "hello" };
            // Setting DecodedText is accepted, but reading EncodedText throws even though
            // ThrowError is off.
            var e = Assert.Throws<FileEncoderException>(() => encoder.EncodedText);
            Assert.Equal(12002, e.Number);
        }

        [Fact]
        public void EncryptingTextIsRefused()
        {
            using var encoder = new FileEncoder();
            string output = "old";
            Assert.False(encoder.EncryptData("pw", "text", ref output));
            Assert.Equal(FileEncoder.ErrorCode.ProductNotLicensed, encoder.LastError);
        }

        [Fact]
        public void ComparingFilesChecksItsArgumentsFirst()
        {
            using var encoder = new FileEncoder();
            // The checks run in order: a null second file throws, an empty one gives FileNotFound,
            // an empty digest string gives InvalidDigestValue, and a full set of arguments reaches
            // the engine.
            Assert.Throws<ArgumentNullException>(() => encoder.CompareFile("a", null, true));
            Assert.False(encoder.CompareFile("a", "", true));
            Assert.Equal(FileEncoder.ErrorCode.FileNotFound, encoder.LastError);
            Assert.False(encoder.CompareFile("a", "b", ""));
            Assert.Equal(FileEncoder.ErrorCode.InvalidDigestValue, encoder.LastError);
            Assert.False(encoder.CompareFile("a", "b", true));
            Assert.Equal(FileEncoder.ErrorCode.ProductNotLicensed, encoder.LastError);
        }

        [Fact]
        public void ConvertingACodePageReadsTheEngineErrorThroughKernel32()
        {
            using var encoder = new FileEncoder { CodePage = 1252 };
            // CodePage is stored without an engine call, while ConvertFile is refused like the
            // other file jobs.
            Assert.Equal(1252, encoder.CodePage);
            Assert.False(encoder.ConvertFile("in.txt", "out.txt", 65001));
            Assert.Equal(FileEncoder.ErrorCode.ProductNotLicensed, encoder.LastError);
        }

        [Fact]
        public void AnUnknownCodePageIsRejected()
        {
            using var encoder = new FileEncoder();
            Assert.ThrowsAny<ArgumentException>(() => encoder.CodePage = -5);
            // The rejected value leaves the default code page 65001.
            Assert.Equal(65001, encoder.CodePage);
        }

        [Fact]
        public void TokensAndUuidsAreRefused()
        {
            using var encoder = new FileEncoder();
            // Uucode is rejected for tokens before the engine, while Base32 is accepted and the
            // refusal leaves an empty token.
            Assert.Throws<ArgumentException>(() => encoder.CreateToken(256, FileEncoder.EncodingType.Uucode));
            Assert.Equal("", encoder.CreateToken(256, FileEncoder.EncodingType.Base32));
            Assert.Equal(FileEncoder.ErrorCode.ProductNotLicensed, encoder.LastError);
            encoder.ThrowError = true;
            Assert.Equal(12002, Assert.Throws<FileEncoderException>(() => encoder.CreateUuid7()).Number);
        }

        [Fact]
        public void FilteringAndClassifyingTextGiveEmptyResults()
        {
            using var encoder = new FileEncoder();
            // These filters report nothing on refusal: empty text and false, with no exception.
            Assert.Equal("", encoder.FilterHtml("<a href='http://u:p@localhost/'>x</a>"));
            Assert.False(encoder.IsHtml("<b>x</b>"));
            Assert.False(encoder.IsConfusable("localhost"));
        }
    }
}
