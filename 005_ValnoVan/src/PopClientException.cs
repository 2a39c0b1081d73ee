/*
 * Wraps errors from a native POP client library in a .NET exception. Each constructor gets a
 * numeric code, either passed in or read from the library's last error. It keeps the low 16 bits
 * under a 0x80040000 prefix and asks the library for a description, which Message and ToString
 * expose. Constructors taking a message fall back to that message when the library reports no
 * error.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace ValnoVan
{
    public class PopClientException : System.ApplicationException
    {
        /// <summary>
        /// Character capacity, used both to size the StringBuilder and as the length limit passed
        /// to the native call, so the two always agree.
        /// </summary>
        private const int maxErrorString = 128;
        private uint m_dwError;
        private string m_strError = String.Empty;

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int
        PopGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1107", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint
        PopGetLastError();

        public PopClientException()
        {
            UpdateError();
        }

        public PopClientException(string message) : base(message)
        {
            UpdateError();
            // Only when there is no pending library error does the caller's message become
            // Message; otherwise the library's description wins.
            if (m_dwError == 0)
                m_strError = message;
        }

        public PopClientException(string message, Exception innerException) : base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        public PopClientException(int code)
        {
            UpdateError(code);
        }

        public PopClient.ErrorCode ErrorCode
        {
            // Masks to the low 16 bits, so ErrorCode and Number always carry the same value.
            get { return (PopClient.ErrorCode)(int)(m_dwError & 0xFFFFu); }
        }

        /// <summary>
        /// Returns the library's description; when the code is zero it returns the message passed
        /// to the constructor, or is empty when no message was passed.
        /// </summary>
        public override string Message
        {
            get { return m_strError; }
        }

        public int Number
        {
            get { return (int)(m_dwError & 0xFFFFu); }
        }

        public override string ToString() 
        {
            string strError = String.Format("Error {0}: {1}",
                m_dwError & 0xFFFFu, m_strError);
            return strError;
        }

        private void UpdateError(int code)
        {
            // Zero stays zero, so no description lookup happens. Any other value keeps only its
            // low 16 bits: 10004 (0x2714) becomes 0x80042714, and -1 becomes 0x8004FFFF.
            if (code == 0)
                m_dwError = 0;
            else
                m_dwError = 0x80040000u | ((uint)code & 0xFFFFu);
               
            if (m_dwError == 0)
            {
                m_strError = String.Empty;
            }
            else
            {
                StringBuilder lpBuffer = new StringBuilder(maxErrorString);

#pragma warning disable 0618
                // Exposes the composed code through HResult as well.
                this.HResult = (int)m_dwError;
#pragma warning restore 0618

                Int32 nResult = PopGetErrorString(m_dwError, lpBuffer, maxErrorString);

                // A zero return from the native call leaves Message empty instead of reading the
                // buffer.
                if (nResult == 0)
                    m_strError = String.Empty;
                else
                    m_strError = lpBuffer.ToString();
            }
        }

        private void UpdateError()
        {
            uint dwError = PopGetLastError();
            // Only the low 16 bits survive, so whatever high bits the library returned are
            // replaced by the 0x8004 prefix.
            UpdateError((int)(dwError & 0xFFFFu));
        }
    }

    /// <summary>
    /// Full codes with the same 0x8004 high word that UpdateError builds, so they can be compared
    /// with the stored code directly.
    /// </summary>
    internal class LibraryError
    {   
        public const uint OperationCanceled             = 0x80042714u;
        public const uint AccessDenied                  = 0x8004271Du;
        public const uint InvalidParameter              = 0x8004271Eu;
        public const uint InvalidHandle                 = 0x80042736u;
        public const uint AlreadyConnected              = 0x80042748u;
        public const uint NotConnected                  = 0x80042749u;
        public const uint OperationTimeout              = 0x8004274Cu;
        public const uint InvalidLicense                = 0x80042EE1u;
        public const uint ProductNotLicensed            = 0x80042EE2u;
        public const uint InvalidServicePort            = 0x80042EE6u;
        public const uint InvalidMessageNumber          = 0x80043006u;
    }
}
