/**
 * @namespace ValnoVan
 * @class DnsClientException
 *
 * @brief Custom exception class for the DnsClient class.
 *
 * The DnsClientException exception is thrown whenever an error occurs in
 * one of the DnsClient class methods.
 */

using System;
using System.Text;

using System.Security;
using System.Runtime;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace ValnoVan
    {
    public class DnsClientException : ApplicationException
        {
        private uint m_dwError;
        private string m_strError = String.Empty;

        /////////////////////////////////////////////////////////////////////
        // External interface methods

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=CharSet.Unicode),
         SuppressUnmanagedCodeSecurity]
        private static extern Int32
        DnsGetErrorString ( UInt32 dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, Int32 nMaxLength );

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#194"),
         SuppressUnmanagedCodeSecurity]
        private static extern UInt32
        DnsGetLastError ();

        private void
        UpdateError ( Int32 code )
        {
            // A zero code clears the error; any other code keeps only its low 16 bits and is
            // combined with 0x80040000, so code 10004 (0x2714) becomes 0x80042714.
            if ( code == 0 )
                m_dwError = 0;
            else
                m_dwError = (uint)( unchecked((Int32)0x80040000) | ( code & 0xffff ) );

            // With no error recorded, Message is empty and HResult keeps its base value.
            if ( m_dwError == 0 )
                m_strError = String.Empty;
            else
            {
                // The buffer capacity must match the length passed to the native call, so both
                // sizes have to change together.
                StringBuilder strError = new StringBuilder( 256 );

                // HResult carries the full combined value, while Number exposes only the low 16
                // bits.
                HResult = (Int32)m_dwError;

                Int32 iResult = DnsGetErrorString( m_dwError, strError, 256 );

                // A zero result means the library had no text for this code, so Message falls back
                // to an empty string.
                if ( iResult == 0 )
                    m_strError = String.Empty;
                else
                    m_strError = strError.ToString();
            }
        }

        private void
        UpdateError ()
        {
            // The native last error may already carry high bits; only its low 16 bits are kept and
            // then combined again, so the stored value always has the same form.
            uint dwError = DnsGetLastError();
            UpdateError( (Int32)dwError & 0xffff );
        }

        /**
         * @constructor DnsClientException
         *
         * @description Constructor that creates a new instance of the DnsClientException class. This method
         *              may be called either with the last error that occurred and it will ask the client library
         *              for the appropriate message text, or a specific error code and the corresponding message
         *              text will be returned.
         *
         * @overload DnsClientException
         * @ return Returns a new instance of the DnsClientException object.
         *
         * @overload DnsClientException ( message )
         * @param message An error message passed to the base exception.
         * @ return Returns a new instance of the DnsClientException object.
         *
         * @overload DnsClientException ( message, ex )
         * @param message An error message passed to the base exception.
         * @param ex The exception that is the cause of this exception.
         * @ return Returns a new instance of the DnsClientException object.
         *
         * @overload DnsClientException ( code )
         * @param code An integer value which identifies the specific error that has occurred.
         * @ return Returns a new instance of the DnsClientException object.
         *
         * @overload DnsClientException ( code )
         * @param code An enumerated value which identifies the specific error that has occurred.
         * @ return Returns a new instance of the DnsClientException object.
         */
        public
        DnsClientException ()
        {
            // Without a code, the error is taken from the library's last recorded error, so this
            // should be raised right after the failing call.
            UpdateError();
        }

        public
        DnsClientException ( string message ) :
            base( message )
        {
            // Message is overridden to return the library text, so the message passed to the base
            // class is what Message returns only when no error is recorded.
            UpdateError();
            if ( m_dwError == 0 )
                m_strError = message;
        }

        public
        DnsClientException ( string message, Exception inner ) :
            base( message, inner )
        {
            UpdateError();
            if ( m_dwError == 0 )
                m_strError = message;
        }

        public
        DnsClientException ( Int32 code )
        {
            UpdateError( code );
        }

        public
        DnsClientException ( DnsClient.ErrorCode code )
        {
            UpdateError( (Int32)code );
        }

        /// <value>
        /// The Message property contains the description of the error that has occurred in the DnsClient class,
        /// as reported by the library for the recorded error code. If no error code is recorded, the message
        /// passed to the constructor is returned, or an empty string when there is none; if the library
        /// has no description for the code, an empty string is returned.
        /// </value>
        public override string Message
            {
            get { return m_strError; }
            }

        /// <value>
        /// The Number property returns an integer value which identifies the specific error that has occurred.
        /// </value>
        /// <remarks>
        /// When an error occurs, the error code for the library function call is recorded and is
        /// made available by the values returned by the Number and Message properties. The error code values
        /// are defined in the ValnoVan.DnsClient.ErrorCode enumeration.
        /// </remarks>
        public int Number
            {
            // Returns the low 16 bits, so a stored 0x80042714 gives 10004.
            get { return (Int32)( m_dwError & 0xffff ); }
            }

        /// <summary>
        /// Returns the error message as a string.
        /// </summary>
        /// <returns>
        /// A string representation of the error message.
        /// </returns>
        public override string ToString ()
        {
            // Prints the short code, not the combined HResult value.
            return String.Format( "Error {0}: {1}", ( m_dwError & 0xffff ), m_strError );
        }
        }
    }
