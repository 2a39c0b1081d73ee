/*
 * Wraps errors from the native interop library in an exception. Each constructor records a code,
 * either passed in or read from the library's last error, and widens it to an 0x8004xxxx value.
 * That value is stored as HResult and used to ask the library for a description. ErrorCode, Number
 * and ToString expose only the low 16 bits, and Message returns the stored description instead of
 * the base message.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace ValnoVan
{
    public class NetworkTimeException : System.ApplicationException
    {
        const int maxErrorString = 128;

        public NetworkTimeException()
        {
            UpdateError();
        }

        public NetworkTimeException(string message) : base(message)
        {
            UpdateError();
            // When the library reports no error, UpdateError leaves the text empty, so the
            // caller's message becomes Message.
            if (m_dwError == 0)
            {
                m_strError = message;
            }
        }

        public NetworkTimeException(string message, Exception innerException) : base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
            {
                m_strError = message;
            }
        }

        /// <summary>
        /// A zero code clears the error and leaves Message empty without any native lookup.
        /// </summary>
        public NetworkTimeException(int code)
        {
            UpdateError(code);
        }

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1367", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint TimeGetLastError();

        public NetworkTime.ErrorCode ErrorCode
        {
            // Masking drops the 0x8004 prefix, so 0x80042EE1 becomes ErrorCode value 0x2EE1.
            get { return (NetworkTime.ErrorCode)(m_dwError & 0xFFFF); }
        }

        private uint m_dwError;
        private string m_strError = String.Empty;

        public override string Message
        {
            get { return m_strError; }
        }

        public override string ToString()
        {
            return String.Format("Error {0}: {1}", (m_dwError & 0xFFFF), m_strError);
        }

        public int Number
        {
            get { return (int)(m_dwError & 0xFFFF); }
        }

        private void UpdateError(int code)
        {
            // Only the low 16 bits of code are kept, so 0x12345 yields 0x80042345, and a negative
            // code still gives a non-zero value.
            if (code == 0)
            {
                m_dwError = 0;
            }
            else
            {
                // Convert the error code into an HRESULT value 
                m_dwError = (uint)(0x80040000 | (code & 0xFFFF));
            }

            if (m_dwError == 0)
            {
                m_strError = String.Empty;
                return;
            }

            // The capacity matches the length limit passed to the lookup.
            StringBuilder sb = new StringBuilder(maxErrorString);

            // A non-zero value for the HResult property indicates that an error has
            // actually occurred, so set the property value to the error code
            this.HResult = (int)m_dwError;

            // Get the error description associated with the error code
            int nLength = TimeGetErrorString(m_dwError, sb, maxErrorString);

            // A zero return means no description, so Message stays empty instead of using the
            // builder.
            if (nLength == 0)
            {
                m_strError = String.Empty;
                return;
            }
            m_strError = sb.ToString();
        }

        private void UpdateError()
        {
            // Only the low 16 bits are passed on, and UpdateError adds the 0x8004 prefix back.
            uint dwError = TimeGetLastError();
            UpdateError((int)(dwError & 0xFFFF));
        }
    }
}
