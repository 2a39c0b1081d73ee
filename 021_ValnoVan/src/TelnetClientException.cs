/*
 * Builds exceptions that carry an error code from the native library together with its text. Each
 * constructor takes a code, either the library's last error or the one passed in. UpdateError(int)
 * keeps that code's low 16 bits under a fixed 0x8004 high word, stores the result as HResult and
 * asks the native library for a description. ErrorCode, Number and ToString expose only the low 16
 * bits, and Message returns the looked-up text instead of the base message.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace ValnoVan
{
    public class TelnetClientException : System.ApplicationException
    {
        #region Constructors and Destructors

        public TelnetClientException()
        {
            // With no pending library error, Message ends up empty.
            UpdateError();
        }

        public TelnetClientException(string message) :
            base(message)
        {
            UpdateError();
            // When the library reports no error, the caller's message becomes Message; otherwise
            // the native description is kept.
            if (m_dwError == 0)
            {
                m_strError = message;
            }
        }

        public TelnetClientException(string message, Exception innerException) :
            base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
            {
                m_strError = message;
            }
        }

        public TelnetClientException(int code)
        {
            // The code is used as given rather than read from the library; zero gives an empty
            // Message and leaves HResult at its base value.
            UpdateError(code);
        }

        #endregion Constructors and Destructors

        #region Private Members

        private const int maxErrorString = 128;

        private uint m_dwError;

        private string m_strError = String.Empty;

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurityAttribute()]
        private static extern int TelnetGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1330", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurityAttribute()]
        private static extern uint TelnetGetLastError();

        #endregion Private Members
        #region Public Methods

        /// <summary>
        /// Property <c>ErrorCode</c> gets the internal error code for this exception.
        /// </summary>

        public TelnetClient.ErrorCode ErrorCode
        {
            // Masking drops the high word, so a stored 0x80042714 yields 0x2714.
            get { return (TelnetClient.ErrorCode)(m_dwError & 0xffff); }
        }

        /// <summary>
        /// Property <c>Message</c> gets the error description for this exception.
        /// </summary>
        public override string Message
        {
            // Replaces the base message, so text passed to the constructors is returned here only
            // when there is no error code.
            get { return m_strError; }
        }

        /// <summary>
        /// Property <c>Number</c> gets the error code number for this exception.
        /// </summary>
        public int Number
        {
            get { return (int)(m_dwError & 0xffff); }
        }

        /// <summary>
        /// Method <c>ToString</c> returns the exception message as a string.
        /// </summary>
        /// <returns>error message</returns> 
        public override string ToString()
        {
            // The code prints in decimal, so 0x2714 appears as "Error 10004: ...".
            return String.Format("Error {0}: {1}", (m_dwError & 0xffff), m_strError);
        }

        #endregion Public Methods

        #region Private Methods

        private void UpdateError(int code)
        {
            if (code == 0)
            {
                m_dwError = 0;
            }
            else
            {
                // Masking also strips sign bits from negative input; for example, code 0x12714
                // becomes 0x80042714.
                m_dwError = 0x80040000 | (uint)(code & 0xffff);
            }

            if (m_dwError == 0)
            {
                m_strError = String.Empty;
                return;
            }

            StringBuilder sbError = new StringBuilder(maxErrorString);

            // HResult is set before the lookup, so it keeps the code even when no description is
            // found.
            this.HResult = (int)m_dwError;
            // The buffer capacity and the length limit are both 128 characters; a zero return
            // means no text, and Message stays empty.
            int nResult = TelnetGetErrorString(m_dwError, sbError, maxErrorString);

            if (nResult == 0)
            {
                m_strError = String.Empty;
                return;
            }

            m_strError = sbError.ToString();
        }

        private void UpdateError()
        {
			uint dwError;
			dwError = TelnetGetLastError();
            // Only the low 16 bits of the last error are passed on, because UpdateError(int)
            // replaces the high word with its own prefix.
            UpdateError((int)(dwError & 0xffff));
        }

        #endregion Private Methods
    }

    /// <summary>
    /// Each constant already has the 0x8004 high word that UpdateError(int) puts on stored codes.
    /// </summary>
    internal class LibraryError
    {
        public const uint OperationCanceled = 0x80042714;
        public const uint AccessDenied = 0x8004271D;
        public const uint InvalidParameter = 0x8004271E;
        public const uint InvalidHandle = 0x80042736;
        public const uint AlreadyConnected = 0x80042748;
        public const uint NotConnected = 0x80042749;
        public const uint OperationTimeout = 0x8004274C;
        public const uint InvalidLicense = 0x80042EE1;
        public const uint ProductNotLicensed = 0x80042EE2;
        public const uint InvalidServicePort = 0x80042EE6;
        public const uint InvalidUsername = 0x80042FBE;
        public const uint InvalidPassword = 0x80042FBF;
        public const uint AlreadyAuthenticated = 0x80042FC5;
    }
}
