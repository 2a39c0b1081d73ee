/*
 * Wraps native library error codes in an exception. Each constructor gets a code, either the
 * library's last error or one passed in, and UpdateError turns it into a stored code plus a
 * description fetched from the native library. Message returns that stored description, while
 * Number, ErrorCode and ToString use only the low 16 bits of the stored code.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ValnoVan
{
    public class TextMessageException : System.ApplicationException
    {
        private uint   m_dwError;
        private string m_strError = String.Empty;
        private const int maxErrorString = 128;

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=CharSet.Unicode)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        private static extern int SmsGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder
            lpszError, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1200", CharSet=CharSet.Unicode)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        private static extern uint SmsGetLastError();

        public TextMessageException() :
            base()
        {
            UpdateError();
        }

        public TextMessageException(string message) : 
            base(message)
        {
            UpdateError();
            // When the native library reports no error, the caller's message becomes the
            // description; otherwise the library's text is used instead.
            if (m_dwError == 0)
                m_strError = message;
        }

        public TextMessageException(string message, Exception innerException) :
            base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        /// <summary>
        /// Uses the given code rather than querying the library's last error, and no message is
        /// passed to the base class.
        /// </summary>
        public TextMessageException(int code)
        {
            UpdateError(code);
        }

        public TextMessage.ErrorCode ErrorCode
        {
            get { return (TextMessage.ErrorCode)(m_dwError & 0xFFFF); }
        }

        public override string Message
        {
            get { return m_strError; }
        }

        public int Number
        {
            get { return (int)(m_dwError & 0xFFFF); }
        }

        public override string ToString()
        {
            return String.Format("Error {0}: {1}", (m_dwError & 0xFFFF), m_strError);
        }

        private void UpdateError(int code)
        {
            // Only the low 16 bits of code are kept and ORed into a fixed high word, so code 5
            // gives 0x80040005; zero stays zero and means no error.
            if (code == 0)
                m_dwError = 0;
            else
                m_dwError = (uint)(0x80040000 | (code & 0xFFFF));

            // Retrieve the description for the last error that occurred. If the error 
            // code is zero, clear out the error description string so that an empty string 
            // is returned to the caller.

            if (m_dwError == 0)
            {
                m_strError = String.Empty;
                return;
            }

            StringBuilder strError = new StringBuilder(maxErrorString);
            // HResult is set only for non-zero codes and keeps its default otherwise.
            this.HResult = (int)m_dwError;

            // The buffer capacity is passed as the maximum length, and a zero return leaves the
            // description empty.
            int cchError = SmsGetErrorString(m_dwError, strError, maxErrorString);
            if (cchError == 0)
                m_strError = String.Empty;
            else
                m_strError = strError.ToString();
        }

        private void UpdateError()
        {
            uint dwError = SmsGetLastError();
            // The native value is masked to 16 bits here and given the fixed high word again in
            // UpdateError(int), so any high word it carried is replaced.
            UpdateError((int)(dwError & 0xFFFF));
        }
    }

    internal class LibraryError
    {
        public const uint InvalidLicense    = 0x80042EE1;
        public const uint ProductNotLicensed = 0x80042EE2;
    }
}
