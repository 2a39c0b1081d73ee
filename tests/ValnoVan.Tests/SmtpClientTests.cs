/*
 * Checks SmtpClient against an engine that refuses with ProductNotLicensed, separating what the
 * class checks itself from what it passes on. Argument and recipient checks yield their own codes,
 * such as NoValidRecipients or InvalidParameter, ahead of the refusal. Failures reach the caller
 * through LastError, OnError, or a SmtpClientException when ThrowError is set. Several properties
 * share stored state: SecureProtocol and Options drive Secure and ThreadModel, and BearerToken
 * selects the authentication method. The Recipient list is normalized locally without the engine.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class SmtpClientTests
    {
        [Fact]
        public void LicenceIsRefused()
        {
            using var client = new SmtpClient();
            Assert.False(client.IsInitialized);
            Assert.False(client.Initialize());
            Assert.Equal(SmtpClient.ErrorCode.ProductNotLicensed, client.LastError);
            Assert.False(client.Initialize("KEY"));
            Assert.Equal(SmtpClient.ErrorCode.InvalidLicense, client.LastError);
        }

        [Theory]
        [InlineData("Reset")]
        [InlineData("Uninitialize")]
        public void ApplicationThreadModelOutlivesResetAndUninitialize(string method)
        {
            // Call receives the model and the method name. The client it returns must still report
            // FreeThread, so neither Reset nor Uninitialize restores the default model.
            using var c = ThreadModelCaller.Call<SmtpClient>(SmtpClient.ThreadModelAttribute.Model.FreeThread, method);
            Assert.Equal(SmtpClient.ThreadingModel.FreeThread, c.ThreadModel);
        }

        [Fact]
        public void ConnectingThrowsTheRefusalWhenAsked()
        {
            using var client = new SmtpClient { ThrowError = true };
            var e = Assert.Throws<SmtpClientException>(() => client.Connect("localhost", 25));
            // The exception carries the code, a Number, an HResult and the message; the test pins
            // all four values.
            Assert.Equal(SmtpClient.ErrorCode.ProductNotLicensed, e.ErrorCode);
            Assert.Equal(12002, e.Number);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("The product is not licensed", e.Message);
            // After the thrown refusal the client is not connected and Handle reads -1.
            Assert.False(client.IsConnected);
            Assert.Equal(-1, client.Handle);
        }

        [Fact]
        public void SecureConnectRaisesOnError()
        {
            using var client = new SmtpClient();
            SmtpClient.ErrorCode raised = SmtpClient.ErrorCode.None;
            client.OnError += (s, e) => raised = e.Error;
            // The full overload with credentials, a timeout and ImplicitTls fails the same way.
            // Without ThrowError, the code arrives through the OnError handler.
            Assert.False(client.Connect("localhost", 465, "u", "p", 20, SmtpClient.SmtpOptions.ImplicitTls));
            Assert.Equal(SmtpClient.ErrorCode.ProductNotLicensed, raised);
            Assert.Equal("The product is not licensed", client.LastErrorString);
        }

        [Fact]
        public void TraceIsStoredUntilInitialized()
        {
            using var client = new SmtpClient { TraceFile = "smtp.log", Trace = true };
            Assert.False(client.Initialize());
            Assert.True(client.Trace);
        }

        [Fact]
        public void AuthenticatingIsRefused()
        {
            using var client = new SmtpClient { Authentication = SmtpClient.SmtpAuthentication.Plain };
            Assert.False(client.Authenticate("u", "p"));
            Assert.Equal(SmtpClient.ErrorCode.ProductNotLicensed, client.LastError);
        }

        [Fact]
        public void SendingNeedsRecipientsAndIsThenRefused()
        {
            using var client = new SmtpClient { Sender = "me@localhost" };
            Assert.False(client.SendMessage("Subject: t\r\n\r\nhi"));
            // With a Sender but no recipients, SendMessage stops at NoValidRecipients before the
            // engine. Adding one recipient moves the failure on to ProductNotLicensed.
            Assert.Equal(SmtpClient.ErrorCode.NoValidRecipients, client.LastError);
            client.Recipient.Add("a@localhost");
            Assert.False(client.SendMessage("Subject: t\r\n\r\nhi"));
            Assert.Equal(SmtpClient.ErrorCode.ProductNotLicensed, client.LastError);
        }

        [Fact]
        public void RecipientListMergesDuplicatesAndJoinsAddresses()
        {
            using var client = new SmtpClient();
            // Entries are trimmed and compared without regard to case, so the second Add merges
            // with the first and keeps the later spelling A@LOCALHOST; a blank Add returns false.
            Assert.True(client.Recipient.Add(" a@localhost "));
            Assert.True(client.Recipient.Add("A@LOCALHOST"));
            Assert.False(client.Recipient.Add("  "));
            client.Recipient[1] = "";
            client.Recipient[2] = "b@localhost";
            // Writing indexes 1 and 2 grows the list to three entries. ToString joins them with
            // commas and leaves out the empty slot. Reading index 3, equal to Count, gives empty,
            // and only index 4 throws.
            Assert.Equal(3, client.Recipient.Count);
            Assert.Equal("A@LOCALHOST,b@localhost", client.Recipient.ToString());
            Assert.Equal("", client.Recipient[3]);
            Assert.Throws<IndexOutOfRangeException>(() => client.Recipient[4]);
        }

        [Fact]
        public void BuildingAMessageChecksLengthsBeforeTheEngine()
        {
            using var client = new SmtpClient();
            Assert.False(client.CreateMessage("me@localhost"));
            Assert.Equal(SmtpClient.ErrorCode.ProductNotLicensed, client.LastError);
            // A length of 5 for a 4-byte buffer and a Write length of 0 both fail with
            // InvalidParameter before the engine. CreateMessage, by contrast, does reach the
            // engine.
            Assert.False(client.AppendMessage(new byte[4], 5));
            Assert.Equal(SmtpClient.ErrorCode.InvalidParameter, client.LastError);
            Assert.Equal(-1, client.Write("abc", 0));
            Assert.Equal(SmtpClient.ErrorCode.InvalidParameter, client.LastError);
        }

        [Fact]
        public void RawCommandsAreRefused()
        {
            using var client = new SmtpClient();
            Assert.False(client.Command("NOOP"));
            Assert.Equal(SmtpClient.ErrorCode.ProductNotLicensed, client.LastError);
            // A refused command leaves ResultCode at 0.
            Assert.Equal(0, client.ResultCode);
        }

        [Fact]
        public void VerifyingAnAddressClearsTheResult()
        {
            using var client = new SmtpClient();
            string verified = "old";
            Assert.False(client.VerifyAddress("a@localhost", ref verified));
            // VerifyAddress empties its ref argument even when it fails.
            Assert.Equal("", verified);
        }

        [Fact]
        public void NonBlockingConnectReachesTheEngine()
        {
            using var client = new SmtpClient { Blocking = false };
            // With Blocking off, Connect still reaches the engine and reports ProductNotLicensed;
            // AttachThread then fails as well.
            Assert.False(client.Connect("localhost", 25));
            Assert.Equal(SmtpClient.ErrorCode.ProductNotLicensed, client.LastError);
            Assert.False(client.AttachThread());
        }

        [Fact]
        public void SecurityPropertiesFollowTheChosenProtocolAndOptions()
        {
            using var client = new SmtpClient { SecureProtocol = SmtpClient.SecurityProtocols.Tls12 };
            // Choosing Tls12 turns Secure on, and choosing None turns it off again.
            Assert.True(client.Secure);
            Assert.Equal(SmtpClient.SecurityProtocols.Tls12, client.SecureProtocol);
            client.SecureProtocol = SmtpClient.SecurityProtocols.None;
            Assert.False(client.Secure);
            client.Options = SmtpClient.SmtpOptions.Secure | SmtpClient.SmtpOptions.FreeThread;
            // Setting Options with Secure and FreeThread turns Secure back on, leaves Extended off
            // and sets ThreadModel to FreeThread, so these properties read the same stored state.
            Assert.True(client.Secure);
            Assert.False(client.Extended);
            Assert.Equal(SmtpClient.ThreadingModel.FreeThread, client.ThreadModel);
            client.BearerToken = "token";
            // Giving a bearer token switches Authentication to Auth2.
            Assert.Equal(SmtpClient.SmtpAuthentication.Auth2, client.Authentication);
        }

        [Fact]
        public void LocalEndpointLookupsAlwaysThrow()
        {
            using var client = new SmtpClient();
            // The LocalName getter throws with Number 12002 instead of returning empty, while
            // LocalPort just reads 0.
            Assert.Equal(12002, Assert.Throws<SmtpClientException>(() => client.LocalName).Number);
            Assert.Equal(0, client.LocalPort);
        }

        [Fact]
        public void PortAndServiceSettersThrowOnBadValues()
        {
            using var client = new SmtpClient();
            // 65536 is one past the largest port, so the setter throws InvalidServicePort. The
            // service setter throws with Number 12002, and RemotePort is still 0 after both.
            Assert.Equal(SmtpClient.ErrorCode.InvalidServicePort, Assert.Throws<SmtpClientException>(() => client.RemotePort = 65536).ErrorCode);
            Assert.Equal(12002, Assert.Throws<SmtpClientException>(() => client.RemoteService = "smtp").Number);
            Assert.Equal(0, client.RemotePort);
        }
    }
}
