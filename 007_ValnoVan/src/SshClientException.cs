using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace ValnoVan
{
    /// <summary>
    /// The exception that is thrown when a SSH Client layer error occurs.
    /// </summary>
    public class SshClientException : ApplicationException
    {
        //
        // External Function Calls - imports from ValnoVan library
        //

        [DllImport("ValnoVan12.Interop.dll",
            EntryPoint="#5",
            CharSet=CharSet.Unicode,
            SetLastError=false
            )]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetErrorString(
           UInt32 dwError,
           [MarshalAs (UnmanagedType.LPWStr)] StringBuilder lpszError,
           int nMaxLength
           );

        [DllImport("ValnoVan12.Interop.dll",
            EntryPoint="#1288",
            CharSet=CharSet.Unicode,
            SetLastError=false
            )]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 SshGetLastError();

        /// <summary>
        /// Constructs a new instance of an <c>SshClientException</c> object.
        /// </summary>
        public SshClientException() : base()
        {
            UpdateError();
        }

        /// <summary>
        /// Constructs a new instance of an <c>SshClientException</c> object, with the specified message.
        /// </summary>
        /// <param name="message">A string that indicates the reason the exception occurred.</param>
        public SshClientException( string message ) : base( message )
        {
            UpdateError();
            if ( m_dwError == 0 )
                m_strError = message;
        }

        /// <summary>
        /// Constructs a new instance of an <c>SshClientException</c> object, with the specified message and inner exception object.
        /// </summary>
        /// <param name="message">A string that indicates the reason the exception occurred.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public SshClientException( string message, Exception innerException ) : base( message, innerException )
        {
            UpdateError();
            if ( m_dwError == 0 )
                m_strError = message;
        }

        /// <summary>
        /// Constructs a new instance of an <c>SshClientException</c> object, with the specified error code.
        /// </summary>
        /// <param name="code">The error code associated with this exception.</param>
        public SshClientException( int code )
        {
            UpdateError( code );
        }

        /// <summary>
        /// Gets a value indicating the cause of the last error that occurred.
        /// </summary>
        public SshClient.ErrorCode ErrorCode
        {
            // Only the low 16 bits reach the enum, for example 0x80042749 gives 0x2749 (10057).
            get { return (SshClient.ErrorCode)(int)(m_dwError & 0xffff); }
        }

        /// <summary>
        /// Gets a string describing the last error that occurred.
        /// </summary>
        public override string Message
        {
            // This replaces the base message: it is the library's text for the code, or empty; the
            // text given to a message constructor is returned here only when there is no code.
            get { return m_strError; }
        }

        /// <summary>
        /// Gets an integer value indicating the cause of the last error that occurred.
        /// </summary>
        public int Number
        {
            get { return (int)(m_dwError & 0xffff); }
        }

        /// <summary>
        /// Gets a string describing the last error and its cause.
        /// </summary>
        public override string ToString()
        {
            // The number shown is the low 16 bits in decimal, so 0x8004271e prints as "Error
            // 10014".
            return String.Format("Error {0}: {1}", (m_dwError & 0xffff), m_strError);
        }

        //
        // Private utility functions
        //
        private void UpdateError( int code )
        {
            // A zero code means no error: the value stays 0, the message stays empty and HResult
            // is left as the base class set it. Any other code keeps only its low 16 bits under
            // the 0x8004 prefix, so 10004 (0x2714) becomes 0x80042714, the OperationCanceled value
            // in LibraryError.
            if ( code == 0 )
                m_dwError = 0;
            else
                m_dwError = (uint)(0x80040000 | (code & 0x0000ffff));

            // Returning here skips the native lookup, so a zero code never reaches
            // SshGetErrorString.
            if ( m_dwError == 0 )
            {
                m_strError = String.Empty;
                return;
            }

            // The capacity matches the maximum length passed to the native call, so the library
            // cannot be told the buffer is larger than it is.
            StringBuilder lpszError = new StringBuilder( SshClientException.maxErrorString );

            // HResult is set before the lookup so the full code is kept even when no message text
            // is found.
            HResult = (Int32)m_dwError;

            // A zero result is taken as no text found, and the message is left empty rather than
            // reading the buffer.
            int nResult = SshGetErrorString( m_dwError, lpszError, SshClientException.maxErrorString );
            if ( nResult == 0 )
                m_strError = String.Empty;
            else
                m_strError = lpszError.ToString();
        }

        /// <summary>
        /// The parameterless path reads the library's last error, so a constructor that takes a
        /// message still reports whatever failed last in the library, or no code at all if that
        /// value is zero.
        /// </summary>
        private void UpdateError()
        {
            uint dwError = SshGetLastError();
            // The prefix is dropped here and put back by UpdateError(int), so 0x80042714 and a
            // bare 0x2714 both give the same stored value.
            UpdateError( (int)(dwError & 0x0000ffff) );
        }

        //
        // Private data
        //
        private const int maxErrorString = 128; // Maximum length of error string
        private string  m_strError = String.Empty;
        private uint    m_dwError;
    }

    /// <summary>
    /// Full 32-bit forms of library error codes; the low 16 bits of each match the numbers exposed
    /// by Number.
    /// </summary>
    internal class LibraryError
    {
        public const uint OperationCanceled        = 0x80042714; // ST_ERROR_OPERATION_CANCELED
        public const uint AccessDenied             = 0x8004271d; // ST_ERROR_ACCESS_DENIED
        public const uint InvalidParameter         = 0x8004271e; // ST_ERROR_INVALID_PARAMETER
        public const uint InvalidHandle            = 0x80042736; // ST_ERROR_INVALID_HANDLE
        public const uint InvalidOption            = 0x8004273d; // ST_ERROR_INVALID_OPTION
        public const uint AlreadyConnected         = 0x80042748; // ST_ERROR_ALREADY_CONNECTED
        public const uint NotConnected             = 0x80042749; // ST_ERROR_NOT_CONNECTED
        public const uint OperationTimeout         = 0x8004274c; // ST_ERROR_OPERATION_TIMEOUT
        public const uint InvalidLicense           = 0x80042ee1; // ST_ERROR_INVALID_LICENSE
        public const uint ProductNotLicensed       = 0x80042ee2; // ST_ERROR_PRODUCT_NOT_LICENSED
        public const uint InvalidServicePort       = 0x80042ee6; // ST_ERROR_INVALID_SERVICE_PORT
        public const uint InvalidProxyType         = 0x80042fb2; // ST_ERROR_INVALID_PROXY_TYPE
        public const uint InvalidCommand           = 0x80042fb6; // ST_ERROR_INVALID_COMMAND
    }
}
