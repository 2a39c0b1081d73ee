using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace ValnoVan
{
    /// <summary>
    /// Library error codes
    /// </summary>
    internal class LibraryError
    {
        public const uint OperationCanceled = 0x80042714;
        public const uint InvalidParameter  = 0x8004271e;
        public const uint InvalidBuffer     = 0x80042726;
        public const uint InvalidHandle     = 0x80042736;
        public const uint OperationTimeout  = 0x8004274c;
        public const uint InvalidLicense    = 0x80042ee1;
        public const uint ProductNotLicensed = 0x80042ee2;
        public const uint OperationNotSupported = 0x80042fa9;
        public const uint ThreadTerminated  = 0x80043034;
        public const uint ThreadDeadlock    = 0x80043035;
        public const uint InvalidClientMoniker = 0x80043036;
        public const uint ClientMonikerExists = 0x80043037;
        public const uint ServerInactive    = 0x80043038;
        public const uint ServerSuspended   = 0x80043039;
    }

    /// <summary>
    /// Internet Server Exception
    /// </summary>
    public class InternetServerException : ApplicationException
    {
        /// <summary>
        /// InternetServerException
        /// </summary>
        public InternetServerException() : base()
        {
            // With no handle given, the library's last error is read first, and the handle then
            // comes from InetGetThreadClient with a thread id of 0.
            uint dwError = InetGetLastError();
            UpdateError((int)InetGetThreadClient(0), unchecked((int)dwError & 0xffff));
        }

        /// <summary>
        /// InternetServerException
        /// </summary>
        /// <param name="handle">Server handle</param>
        public InternetServerException(int handle) : base()
        {
            UpdateError(handle);
        }

        /// <summary>
        /// InternetServerException
        /// </summary>
        /// <param name="handle">Server handle</param>
        /// <param name="message">Exception message</param>
        public InternetServerException(int handle, string message) : base(message)
        {
            UpdateError(handle);
            if (m_dwError == 0)
            {
                m_strError = message;
            }
        }
 
        /// <summary>
        /// InternetServerException
        /// </summary>
        /// <param name="handle">Server handle</param>
        /// <param name="message">Exception message</param>
        /// <param name="innerException">Inner exception</param>
        public InternetServerException(int handle, string message, Exception innerException) : base(message, innerException)
        {
            UpdateError(handle);
            if (m_dwError == 0)
            {
                m_strError = message;
            }
        }

        /// <summary>
        /// InternetServerException
        /// </summary>
        /// <param name="handle">Server handle</param>
        /// <param name="code">Error code</param>
        public InternetServerException(int handle, int code) : base()
        {
            UpdateError(handle, code);
        }

        /// <summary>
        /// Get the server handle
        /// </summary>
        public int Handle
        {
            // The handle defaults to -1 until UpdateError stores one, and every constructor calls
            // UpdateError.
            get { return (int)m_hSocket; }
        }

        /// <summary>
        /// Get the error code
        /// </summary>
        public InternetServer.ErrorCode ErrorCode
        { 
            // Only the low 16 bits are kept, so a library code such as 0x8004274C maps to
            // ErrorCode 0x274C (10060).
            get { return (InternetServer.ErrorCode)(m_dwError & 0xffff); }
        }

        /// <summary>
        /// Get the exception message
        /// </summary>
        public override string Message
        { 
            get { return m_strError; }
        }

        /// <summary>
        /// Get the error number
        /// </summary>
        public int Number
        { 
            get { return (int)(m_dwError & 0xffff); }
        }

        /// <summary>
        /// Format the error description
        /// </summary>
        /// <returns>String containing the exception description</returns>
        public override string ToString()
        {
            // The number shown is the same 16-bit value that Number returns, not the full HResult.
            return String.Format("Error {0}: {1}", m_dwError & 0xffff, m_strError); 
        }

        /// <summary>
        /// Update the error information
        /// </summary>
        private void UpdateError(int handle, int code)
        {
            m_hSocket = (System.IntPtr)handle;

            // Zero means no error and is kept as zero rather than becoming a bare 0x80040000, so
            // Message stays empty and HResult is left unchanged.
            if (code == 0)
            {
                m_dwError = 0;
            }
            else
            {
                // The low 16 bits of the code are placed under the 0x8004 facility prefix, so code
                // 10060 becomes 0x8004274C, the same form as the LibraryError constants; a code
                // already carrying the prefix gives the same result.
                m_dwError = unchecked((uint)(0x80040000 | (code & 0x0000ffff)));
            }

            if (m_dwError == 0)
            {
                m_strError = String.Empty;
                return;
            }

            // The buffer holds at most maxErrorString characters, and this same length is passed
            // to the native call as its limit.
            StringBuilder lpszError = new StringBuilder(InternetServerException.maxErrorString);

            // HResult is set before the lookup so that the exception carries the code even when no
            // description is found.
            HResult = unchecked((int)m_dwError);

            // A zero return means no text was produced, and Message is then empty rather than
            // showing whatever was left in the buffer.
            int nResult = InetGetErrorString(m_dwError, lpszError, InternetServerException.maxErrorString);
            if (nResult == 0)
            {
                m_strError = String.Empty;
                return;
            }
            m_strError = lpszError.ToString();
        }

        /// <summary>
        /// Update the error information
        /// </summary>
        private void UpdateError(int handle)
        {
            uint dwError = InetGetLastError();
            // The last library error is read when the exception is built, so it should be
            // constructed right after the failing call, before another library call can change
            // that value.
            UpdateError(handle, unchecked((int)dwError & 0xffff));
        }

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity()]
        private static extern int InetGetErrorString(uint dwError,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#58", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity()]
        private static extern uint InetGetLastError();
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#80", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity()]
        private static extern uint InetGetThreadClient(uint dwThreadId);

        private System.IntPtr m_hSocket = (System.IntPtr)(-1);
        private uint m_dwError;
        private string m_strError = String.Empty;
        private const int maxErrorString = 128;
    }
}
