using System;
using System.Runtime.InteropServices;
using Xunit;

namespace ValnoVan.Tests
{
    // The two jobs of the exception-only parts (003, 005, 014, 023), run by each part's test class on its exception.
    public abstract class ExceptionPartTests
    {
        protected abstract ApplicationException Wrap(int code);
        protected abstract ApplicationException CaptureLastError();

        // These parts have no class of their own to fail a call: a licence check (#7) the engine refuses leaves
        // errorInvalidLicense (12001) as the calling thread's last error.
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode)]
        internal static extern int ValidateLicense(string licenseKey, ref uint options, ref uint expire);

        [Fact]
        public void AGivenCodeIsWrapped()
        {
            ApplicationException e = Wrap(12002);
            dynamic part = e;
            Assert.Equal(12002, (int)part.Number);
            Assert.Equal(12002, (int)part.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.NotEqual("", e.Message);
            Assert.Equal("Error 12002: " + e.Message, e.ToString());
        }

        [Fact]
        public void NoErrorReadsAsNone()
        {
            dynamic part = Wrap(0);
            Assert.Equal("None", part.ErrorCode.ToString());
        }

        [Fact]
        public void TheLastEngineErrorIsCaptured()
        {
            uint options = 0, expire = 0;
            ValidateLicense("KEY", ref options, ref expire);
            ApplicationException e = CaptureLastError();
            dynamic part = e;
            Assert.Equal(12001, (int)part.ErrorCode);
            Assert.Equal(unchecked((int)0x80042EE1), e.HResult);
        }
    }
}
