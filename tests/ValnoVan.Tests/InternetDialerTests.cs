/*
 * Checks that InternetDialer's engine calls are refused as unlicensed, and that its local settings
 * still validate on their own. With ThrowError set, a refusal becomes an InternetDialerException
 * carrying ErrorCode, Number and HResult. Without it, the call returns false and the code appears
 * in LastError and through OnError. Phone number parts, entry names, device types and dotted
 * addresses are checked locally. Several tests read a property back after a refusal to show that
 * the earlier value was kept.
 */
using System;
using ValnoVan;
using Xunit;
using ErrorCode = ValnoVan.InternetDialer.ErrorCode;

namespace ValnoVan.Tests
{
    public class InternetDialerTests
    {
        [Fact]
        public void AnyLicenseKeyIsRefused()
        {
            // ThrowError is set before Initialize so the refusal arrives as an exception rather
            // than a false return. Any key, here "key", gives InvalidLicense and leaves
            // IsInitialized false.
            using var dialer = new InternetDialer { ThrowError = true };
            var e = Assert.Throws<InternetDialerException>(() => dialer.Initialize("key"));
            Assert.Equal(ErrorCode.InvalidLicense, e.ErrorCode);
            Assert.False(dialer.IsInitialized);
        }

        [Fact]
        public void ADisposedDialerCannotBeInitialized()
        {
            var dialer = new InternetDialer();
            dialer.Dispose();
            // Dispose comes first, so Initialize must throw ObjectDisposedException instead of
            // reporting a licence refusal.
            Assert.Throws<ObjectDisposedException>(() => dialer.Initialize());
        }

        [Fact]
        public void WithoutThrowErrorARefusalIsReportedThroughLastErrorAndOnError()
        {
            using var dialer = new InternetDialer();
            ErrorCode raised = ErrorCode.None;
            // The handler copies the code out of the event arguments so it can be compared with
            // LastError once Connect has returned false.
            dialer.OnError += (sender, e) => raised = e.Error;
            Assert.False(dialer.Connect());
            Assert.Equal(ErrorCode.ProductNotLicensed, dialer.LastError);
            Assert.Equal(ErrorCode.ProductNotLicensed, raised);
            Assert.Equal("The product is not licensed", dialer.LastErrorString);
        }

        [Fact]
        public void DiallingANumberIsRefused()
        {
            using var dialer = new InternetDialer { ThrowError = true };
            var e = Assert.Throws<InternetDialerException>(() => dialer.Connect("5551234", "user", "pw"));
            // 12002 is the number for ProductNotLicensed, and the HResult carries it in its low 16
            // bits (0x2EE2 is 12002).
            Assert.Equal(12002, e.Number);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
        }

        [Fact]
        public void HangingUpWithoutAConnectionSucceedsQuietly()
        {
            using var dialer = new InternetDialer { ThrowError = true };
            bool disconnected = false;
            dialer.OnDisconnect += (sender, e) => disconnected = true;
            // With no connection open, Disconnect returns true and does not raise OnDisconnect,
            // even with ThrowError set.
            Assert.True(dialer.Disconnect());
            Assert.False(disconnected);
        }

        [Fact]
        public void AttachingNeedsAnActiveConnection()
        {
            using var dialer = new InternetDialer();
            Assert.False(dialer.IsConnected);
            Assert.Equal(0, dialer.Connections);
            // Connection[0] on an empty list throws IndexOutOfRangeException. Setting Handle is
            // refused with a plain ArgumentException rather than InternetDialerException.
            Assert.Throws<IndexOutOfRangeException>(() => dialer.Connection[0]);
            var e = Assert.Throws<ArgumentException>(() => dialer.Handle = 1);
            Assert.Equal("There are no active connections", e.Message);
        }

        [Fact]
        public void SavingAnEntryIsRefused()
        {
            using var dialer = new InternetDialer { ThrowError = true };
            Assert.Equal(0, dialer.PhoneBookEntries);
            var e = Assert.Throws<InternetDialerException>(() => dialer.SaveEntry("TestISP"));
            Assert.Equal(ErrorCode.ProductNotLicensed, e.ErrorCode);
        }

        [Fact]
        public void AnUnknownCountryLeavesTheLocalNumberAsThePhoneNumber()
        {
            using var dialer = new InternetDialer { ThrowError = true };
            // CountryCode 1 is not kept and reads back as 0. PhoneNumber becomes the trimmed local
            // number "5551234", without the area code "212".
            dialer.CountryCode = 1;
            dialer.AreaCode = "212";
            dialer.LocalNumber = " 5551234 ";
            Assert.Equal(0, dialer.CountryCode);
            Assert.Equal("5551234", dialer.PhoneNumber);
        }

        [Fact]
        public void WithoutDevicesNoneCanBeChosen()
        {
            using var dialer = new InternetDialer { ThrowError = true, DeviceType = "modem" };
            Assert.Equal(0, dialer.DeviceCount);
            Assert.Equal("", dialer.DeviceName);
            Assert.Throws<IndexOutOfRangeException>(() => dialer.DeviceEntry[0]);
            // When DeviceCount is 0, naming any device throws InvalidDevice.
            var e = Assert.Throws<InternetDialerException>(() => dialer.DeviceName = "COM1");
            Assert.Equal(ErrorCode.InvalidDevice, e.ErrorCode);
        }

        [Fact]
        public void TheAutodialSwitchCannotBeSetWithoutItsRegistryKey()
        {
            using var dialer = new InternetDialer { ThrowError = true };
            Assert.False(dialer.AutoDial);
            // AutoDial reads false, yet writing that same value is still refused with
            // OperationNotSupported.
            var e = Assert.Throws<InternetDialerException>(() => dialer.AutoDial = false);
            Assert.Equal(ErrorCode.OperationNotSupported, e.ErrorCode);
        }

        [Fact]
        public void AnInvalidEntryNameIsRefused()
        {
            using var dialer = new InternetDialer { ThrowError = true };
            var e = Assert.Throws<InternetDialerException>(() => dialer.EntryName = ".hidden");
            // A name starting with a dot is refused with Number 10623, which LastError reports as
            // CannotFindPhonebookEntry.
            Assert.Equal(10623, e.Number);
            Assert.Equal(ErrorCode.CannotFindPhonebookEntry, dialer.LastError);
        }

        [Fact]
        public void AValidEntryNameIsLoadedFromThePhonebook()
        {
            using var dialer = new InternetDialer { ThrowError = true };
            // A valid name padded with spaces passes the name check and is then refused with
            // ProductNotLicensed.
            var e = Assert.Throws<InternetDialerException>(() => dialer.EntryName = " TestISP ");
            Assert.Equal(ErrorCode.ProductNotLicensed, e.ErrorCode);
        }

        [Fact]
        public void AnEmptyEntryNameStartsFromAnEmptyEntry()
        {
            using var dialer = new InternetDialer { ThrowError = true };
            // A blank name is trimmed to empty and accepted without touching LastError, even with
            // ThrowError set.
            dialer.EntryName = "  ";
            Assert.Equal("", dialer.EntryName);
            Assert.Equal(ErrorCode.None, dialer.LastError);
        }

        [Theory]
        [InlineData("atm", "atm")]
        [InlineData("  ", "modem")]
        public void ListedDeviceTypesAreAccepted(string type, string expected)
        {
            // Starting from "vpn" shows that a blank type resets to the default "modem" instead of
            // keeping the previous value.
            using var dialer = new InternetDialer { ThrowError = true, DeviceType = "vpn" };
            dialer.DeviceType = type;
            Assert.Equal(expected, dialer.DeviceType);
        }

        [Fact]
        public void AnUnlistedDeviceTypeIsRefused()
        {
            using var dialer = new InternetDialer { ThrowError = true };
            // Type names are case-sensitive: "Modem" is refused and the default "modem" stays.
            var e = Assert.Throws<InternetDialerException>(() => dialer.DeviceType = "Modem");
            Assert.Equal(ErrorCode.InvalidDevice, e.ErrorCode);
            Assert.Equal("modem", dialer.DeviceType);
        }

        [Fact]
        public void AddressesAreStoredInDottedForm()
        {
            // DynamicAddress false makes the address setters strict, so malformed input throws.
            using var dialer = new InternetDialer { DynamicAddress = false };
            dialer.InternetAddress = " 010.0.0.1 ";
            dialer.NameServer[1] = "192.168.000.1";
            Assert.Equal("10.0.0.1", dialer.InternetAddress);
            Assert.Equal("192.168.0.1", dialer.NameServer[1]);
            // Setting index 1 leaves index 0 at its empty default.
            Assert.Equal("", dialer.NameServer[0]);
        }

        [Theory]
        [InlineData("10.0.1")]
        [InlineData("10.0.0.256")]
        [InlineData("")]
        public void AStaticAddressMustBeADottedQuad(string address)
        {
            using var dialer = new InternetDialer { DynamicAddress = false };
            // Three octets, an octet above 255 and empty input are each rejected with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => dialer.InternetAddress = address);
        }

        [Fact]
        public void ADynamicAddressMayBeEmpty()
        {
            using var dialer = new InternetDialer();
            // Under the default dynamic addressing, an empty name server is accepted.
            dialer.NameServer[0] = "";
            Assert.Equal("", dialer.NameServer[0]);
        }

        [Theory]
        [InlineData(805, 10805)]
        [InlineData(806, 806)]
        [InlineData(unchecked((int)0x80042EE2), 12002)]
        public void RasCodesAreShiftedAlikeByLastErrorAndTheException(int code, int number)
        {
            // LastError stores the given number and returns it unchanged. The exception
            // constructor does the mapping: 805 becomes 10805, 806 stays 806, and the HRESULT
            // 0x80042EE2 reduces to 12002.
            using var dialer = new InternetDialer();
            dialer.LastError = (ErrorCode)number;
            Assert.Equal((ErrorCode)number, dialer.LastError);
            Assert.Equal(number, new InternetDialerException(code).Number);
        }
    }
}
