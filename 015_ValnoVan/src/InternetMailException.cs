using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace ValnoVan
{
    /// <summary>
    /// Exception class for ValnoVan Internet Mail Library
    /// </summary>
    public class InternetMailException : ApplicationException
    {
        private const int maxErrorString = 128;
        private uint m_dwError;
        private String m_strError = String.Empty;

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=CharSet.Unicode)]
        private static extern int GetErrorString(uint dwError,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#899", CharSet=CharSet.Unicode)]
        private static extern uint MimeGetLastError();

        /// <summary>
        /// Exception constructor that uses the last error code
        /// </summary>
        public InternetMailException()
        {
            UpdateError();
        }

        /// <summary>
        /// Exception constructor that uses a specific string and the last error code
        /// </summary>
        /// <param name="message">Exception string</param>
        public InternetMailException(String message) :
            base (message)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        /// <summary>
        /// Exception constructor that uses a specific string, inner exception and the last error code
        /// </summary>
        /// <param name="message">Exception string</param>
        /// <param name="innerException">Inner exception object</param>
        public InternetMailException(String message, Exception innerException) :
            base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        /// <summary>
        /// Exception constructor that uses a specific error code
        /// </summary>
        /// <param name="code">Error code</param>
        public InternetMailException(int code)
        {
            UpdateError(code);
        }
        
        /// <summary>
        /// This property returns the exception error code
        /// </summary>
        public InternetMail.ErrorCode ErrorCode
        {
            // Only the low 16 bits are returned, so the 0x80040000 prefix added when the code was
            // stored is stripped again.
            get { return (InternetMail.ErrorCode)(m_dwError & 0xFFFF); }
        }

        /// <summary>
        /// This property returns the exception error description
        /// </summary>
        public override String Message
        {
            // Replaces the base message, so text passed to the constructor is returned here only
            // when the code is zero; it is empty when no text was found or none was passed.
            get { return m_strError; }
        }

        /// <summary>
        /// This property returns the exception error number
        /// </summary>
        public int Number
        {
            get { return (int)(m_dwError & 0xFFFF); }
        }

        /// <summary>
        /// Returns the exception error string
        /// </summary>
        /// <returns>Formatted string</returns>
        public override String ToString()
        {
            return String.Format("Error {0}: {1}", m_dwError & 0xFFFF, m_strError);
        }

        /// <summary>
        /// Updates the formatted string with the exception message
        /// </summary>
        private void UpdateError(int code)
        {
            // A code of zero means no error, so it is stored as zero rather than combined with the
            // 0x80040000 prefix; any other code keeps only its low 16 bits under that prefix, so
            // 10001 (0x2711) becomes 0x80042711.
            if (code == 0)
                m_dwError = 0;
            else
                m_dwError = 0x80040000 | (uint)(code & 0xFFFF);

            // With no error there is nothing to look up, so the message stays empty and HResult is
            // left unchanged.
            if (m_dwError == 0)
            {
                m_strError = String.Empty;
                return;
            }

            // The native call is told the same capacity, so the message text is limited to 128
            // characters.
            StringBuilder strBuffer = new StringBuilder(maxErrorString);

            // Set the HRESULT value returned for the CLR
            base.HResult = (int)m_dwError;

            // A zero return from GetErrorString is treated as failure and leaves the message empty
            // instead of using whatever the buffer holds.
            if (GetErrorString(m_dwError, strBuffer, maxErrorString) == 0)
                m_strError = String.Empty;
            else
                m_strError = strBuffer.ToString();
        }

        /// <summary>
        /// Updates the formatted string with the exception message of the last error
        /// </summary>
        private void UpdateError()
        {
            // The last error is read inside the constructor, so any native call made between the
            // failure and the throw can replace the code reported here.
            uint dwError = MimeGetLastError();
            UpdateError((int)(dwError & 0xFFFF));
        }
    }
}
