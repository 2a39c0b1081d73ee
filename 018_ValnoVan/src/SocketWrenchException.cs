using System;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;

namespace ValnoVan
{
    public class SocketWrenchException : ApplicationException
    {
        /// <summary>
        /// Without a code, the error comes from the library's last error for the calling thread.
        /// </summary>
        public SocketWrenchException()
        {
            UpdateError();
        }
 
        /// <summary>
        /// The message passed in goes to the base class. Message returns the library's text for
        /// the current error, or this message when the error is zero.
        /// </summary>
        public SocketWrenchException(string message) : base(message)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        public SocketWrenchException(string message, Exception innerException) : base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        public SocketWrenchException(int code)
        {
            UpdateError(code);
        }

        /// <summary>
        /// This gives the same low 16 bits as Number, cast to the library's enum.
        /// </summary>
        public SocketWrench.ErrorCode ErrorCode
        {
            get { return (SocketWrench.ErrorCode)(m_dwError & 0x0000ffff); }
        }

        public override string Message
        {
            get { return m_strError; }
        }

        public int Number
        {
            get { return (int)(m_dwError & 0x0000ffff); }
        }

        public override string ToString()
        {
            return String.Format("Error {0}: {1}", (m_dwError & 0x0000ffff), m_strError);
        }

        private string m_strError = String.Empty;
        private uint m_dwError;

        private void UpdateError(int code)
        {
            // Zero stays zero so that "no error" gets no HRESULT. Any other code keeps only its
            // low 16 bits, tagged with 0x80040000. For example, 10060 (0x274C) becomes 0x8004274C.
            if (code == 0)
                m_dwError = 0;
            else
                m_dwError = (uint)(0x80040000 | (code & 0x0000ffff));

            if (m_dwError == 0)
            {
                m_strError = String.Empty;
            }
            else
            {
                // The library may write at most maxErrorString (128) characters into this buffer.
                StringBuilder strBuffer = new StringBuilder(maxErrorString);
 
                // HResult is set only for a nonzero error. With no error, it keeps the base class
                // default.
                HResult = (int)m_dwError;

                int nResult = InetGetErrorString(m_dwError, strBuffer, maxErrorString);
                // A zero return means no text was found, and the message is left empty.
                if (nResult == 0)
                    m_strError = String.Empty;
                else
                    m_strError = strBuffer.ToString();
            }
        }

        private void UpdateError()
        {
            uint dwError = InetGetLastError();
            // The last error is cut to 16 bits here and again in UpdateError(int). So only the low
            // word survives, whatever the library returns.
            UpdateError((int)dwError & 0x0000ffff);
        }

        /// <summary>
        /// These functions are bound by export ordinal, not by name.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurityAttribute()]
        private static extern int InetGetErrorString(
            uint dwError,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
            int nMaxLength
            );

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#58", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurityAttribute()]
        private static extern uint InetGetLastError();

        private const int maxErrorString = 128;
    }

    /// <summary>
    /// These values are already in the full 0x80040000 form. Compare them with HResult, not with
    /// Number.
    /// </summary>
    internal class LibraryError
    {
        public LibraryError()
        {
        }
 
        // Unable to cancel the specified blocking operation
        public const uint OperationCanceled         = 0x80040000 | 10004;

        // The process does not have permission to access the specified resource.
        public const uint AccessDenied              = 0x80040000 | 10013;

        // An invalid parameter was passed to the function.
        public const uint InvalidParameter          = 0x80040000 | 10014;

        // An invalid socket handle was specified.
        public const uint InvalidHandle             = 0x80040000 | 10038;

        // The specified protocol is invalid or not supported.
        public const uint InvalidProtocol          = 0x80040000 | 10041;

        // The specified address family is invalid or not supported.
        public const uint ProtocolFamily        = 0x80040000 | 10046;

        // The specified address is invalid for the selected protocol.
        public const uint ProtocolAddress       = 0x80040000 | 10047;

        // The socket is already connected to the specified host.
        public const uint AlreadyConnected      = 0x80040000 | 10056;

        // The socket is not connected to the remote host.
        public const uint NotConnected          = 0x80040000 | 10057;

        // The blocking operation has timed out.
        public const uint OperationTimeout      = 0x80040000 | 10060;

        // The specified run-time license is not valid.
        public const uint InvalidLicense        = 0x80040000 | 12001;

        // No run-time license has been distributed for this product.
        public const uint ProductNotLicensed    = 0x80040000 | 12002;

        // The specified host address is invalid.
        public const uint InvalidHostAddress    = 0x80040000 | 12005;

        // The specified service port is invalid.
        public const uint InvalidServicePort    = 0x80040000 | 12006;

        // Connection closed by remote host.
        public const uint ConnectionClosed      = 0x80040000 | 12256;

        // Invalid resource URL scheme specified.
        public const uint InvalidUrlScheme      = 0x80040000 | 12483;

        // Invalid or unspecified resource URL host.
        public const uint InvalidUrlHost        = 0x80040000 | 12484;

        // Invalid resource URL port number specified.
        public const uint InvalidUrlPort        = 0x80040000 | 12485;
    }
}
