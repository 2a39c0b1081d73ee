using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace ValnoVan
{
    /// <summary>
    /// The masks and the values below assume that library errors use the 0x8004 prefix.
    /// </summary>
    public class WebStorageException : System.ApplicationException
    {
        #region WebStorageException

        /// <summary>
        /// Constructor for the WebStorageException class
        /// </summary>
        public
        WebStorageException()
        {
            // Constructors without a code read the native library's last error, so they must run
            // right after the failing call, before anything else changes that error.
            UpdateError();
        }

        /// <summary>
        /// Constructor for the WebStorageException class
        /// </summary>
        /// <param name="message">Message associated with the exception.</param>
        public WebStorageException(String message) : base(message)
        {
            UpdateError();
            if (m_dwError == 0)
              m_strError = message;
        }

        /// <summary>
        /// Constructor for the WebStorageException class
        /// </summary>
        /// <param name="message">Message associated with the exception.</param>
        /// <param name="innerException">Inner exception.</param>
        public WebStorageException(String message, Exception innerException) : base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
              m_strError = message;
        }

        /// <summary>
        /// Constructor for the WebStorageException class
        /// </summary>
        /// <param name="code">Specifies the exception error code</param>
        public WebStorageException(int code)
        {
            UpdateError(code);
        }
        #endregion

        #region Private APIs
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=CharSet.Unicode)]
        private static extern int WebGetErrorString(uint dwError,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
            int nMaxLength);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1399", CharSet=CharSet.Unicode)]
        private static extern uint WebGetLastError();
        #endregion

        #region Private Members
        /// <summary>
        /// Longer message texts are cut to this many characters.
        /// </summary>
        private const int maxErrorString = 128;
        private uint m_dwError;
        private string m_strError = String.Empty;
        #endregion

        #region WebStorageException Properties

        /// <summary>
        /// Get the exception error code
        /// </summary>
        public WebStorage.ErrorCode ErrorCode
        {
            get 
            { 
                // Only the low 16 bits are exposed, so 0x80042714 is reported as 0x2714 (10004),
                // not as the full HRESULT-style value.
                return (WebStorage.ErrorCode)(m_dwError & 0xFFFF); 
            }
        }

        /// <summary>
        /// Get the exception error message
        /// </summary>
        public override string Message
        {
            get
            {
                // This replaces the base message, so any message text passed to a constructor is
                // returned here only when no error code is held.
                return m_strError;
            }
        }

        /// <summary>
        /// Get the exception error number
        /// </summary>
        public int Number
        {
            get
            { 
                return (int)(m_dwError & 0xFFFF);
            }
        }
        #endregion

        #region WebStorageException Methods

        /// <summary>
        /// Get the exception description
        /// </summary>
        public override string ToString()
        {
            return String.Format("Error {0}: {1}", (m_dwError & 0xFFFF), m_strError);
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Update the error code and message
        /// </summary>
        private void UpdateError(int code)
        {
            // A zero code means no error: the message stays empty, HResult is left at its base
            // value and the native library is never called.
            if (code == 0)
              m_dwError = 0;
            else
              m_dwError = 0x80040000 | (uint)(code & 0xFFFF);

            if (m_dwError != (uint)0)
            {
                StringBuilder szMessage = new StringBuilder(maxErrorString);
                // HResult gets the full 32-bit value, so it is negative whenever an error is set.
                this.HResult = (int)m_dwError;
                // The buffer and the length passed to the native call must stay equal, or the
                // native side could write past the buffer.
                int iLen = WebGetErrorString(m_dwError, szMessage, maxErrorString);
                // A zero length means no message text was found, so the message stays empty rather
                // than showing leftover buffer contents.
                if (iLen == 0)
                  m_strError = String.Empty;
                else
                  m_strError = szMessage.ToString();
            }
            else
              m_strError = String.Empty;
        }

        /// <summary>
        /// Update the error code and message
        /// </summary>
        private void UpdateError()
        {
            uint dwError = WebGetLastError();
            // The native last error is masked before being passed on, because UpdateError(int)
            // rebuilds the high bits itself; passing the full value would turn 0x80042714 into a
            // negative int.
            UpdateError((int)dwError & 0xFFFF);
        }
        #endregion
    }
 
    /// <summary>
    /// Library error codes
    /// </summary>
    internal class LibraryError
    {
        #region Error Codes

        /// <summary>
        /// Operation was canceled
        /// </summary>
        public const uint OperationCanceled = 0x80042714;

        /// <summary>
        /// Blocking operation currently in progress
        /// </summary>
        public const uint OperationInProgress = 0x80042734;

        /// <summary>
        /// Blocking operation already in progress
        /// </summary>
        public const uint AlreadyInProgress = 0x80042735;

        /// <summary>
        /// Specified client handle is invalid
        /// </summary>
        public const uint InvalidHandle = 0x80042736;

        /// <summary>
        /// Client is not connected to the server
        /// </summary>
        public const uint NotConnected = 0x80042749;

        /// <summary>
        /// Operation failed due to a network timeout
        /// </summary>
        public const uint OperationTimeout = 0x8004274C;

        /// <summary>
        /// Invalid runtime license key
        /// </summary>
        public const uint InvalidLicense = 0x80042EE1;

        /// <summary>
        /// This product is not licensed
        /// </summary>
        public const uint ProductNotLicensed = 0x80042EE2;
        #endregion
    }
}
