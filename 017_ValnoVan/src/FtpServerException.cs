using System;
using System.Runtime;
using System.Text;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.ComponentModel.Design.Serialization;

namespace ValnoVan
{
    /// <summary>
    ///		Exceptions which occur when an error is returned by the library. 
    /// </summary>
    public class FtpServerException : ApplicationException
    {
		const int invalidServer = -1;
		const int maxErrorString = 128;

		/// <summary>
		///	Get a string description for an error code.
		/// </summary>
		/// <param name="dwError">Error code</param>
		/// <param name="lpszError">String buffer</param>
		/// <param name="nMaxLength">Maximum number of characters required</param>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern Int32 GetErrorString(UInt32 dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, Int32 nMaxLength);

		/// <summary>
		///	Get the client session ID of the last client. 
		/// </summary>
		/// <param name="hServer">Server handle</param>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#281", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern UInt32 FtpGetActiveClient(IntPtr hServer);

		/// <summary>
		///	Get the last error code set for the current thread.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#58", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern UInt32 InetGetLastError();

		private UInt32 m_nClientId;
		private UInt32 m_dwError;
		/// <summary>
		/// Stays empty when the error code is zero, unless a message was passed to the
		/// constructor; Message then returns that message.
		/// </summary>
		private string m_strError = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpServerException"/> class with
		/// a default error message.
		/// </summary>
		public FtpServerException() : base()
		{
			// Update the error information using the last error set for
			// the current thread
			UpdateError();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpServerException"/> class with a
		/// specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public FtpServerException(string message) : base(message)
		{
			// Update the error information using the last error set for
			// the current thread
			UpdateError();
			if (m_dwError == 0)
				m_strError = message;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpServerException"/> class with a
		/// specified error message and a reference to the inner exception that is the cause 
		/// of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, or a null reference if no inner exception is specified.</param>
		public FtpServerException(string message, Exception innerException) : base(message, innerException)
		{
			// Update the error information using the last error set for
			// the current thread
			UpdateError();
			if (m_dwError == 0)
				m_strError = message;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpServerException"/> class with
		/// the specified error code
		/// </summary>
		/// <param name="errorCode">Error code</param>
		public FtpServerException(int errorCode)
		{
			// Update the error information using the specified error code
			UpdateError(errorCode);
		}

		/// <summary>
        /// Gets the client session ID of the last active client.
		/// </summary>
		public int ClientId
		{
            get
            {
                return (int)m_nClientId;
            }
		}

		/// <summary>
		/// Gets the error code associated with the exception
		/// </summary>
		public FtpServer.ErrorCode ErrorCode
		{
			get
			{
				// Only the low 16 bits map to the enumeration, so a code built from 0x80040000 and
				// a number yields that number back.
				return (FtpServer.ErrorCode)(m_dwError & 0xFFFF);
			}
		}

		/// <summary>
        /// Returns the error message associated with the exception.
		/// </summary>
		public override string Message
		{
			get
			{
				return m_strError;
			}
		}

		/// <summary>
        /// Gets the error number associated with the exception.
		/// </summary>
		public int Number
		{
			get
			{
				// Masking strips the facility prefix, keeping the value in 0 to 65535 and never
				// negative even though the stored code has its high bit set.
				return (int)(m_dwError & 0xFFFF);
			}
		}

		/// <summary>
		/// Returns a string representation of the exception.
		/// </summary>
		/// <returns>The string that represents the current exception.</returns>
		public override string ToString()
		{
			return String.Format("Error {0}: {1}", (m_dwError & 0xFFFF), m_strError);
		}

		/// <summary>
		/// Update the error information for this exception using the specified error code. 
		/// </summary>
		/// <param name="errorCode">Error code</param>
		private void UpdateError(int errorCode)
		{
            // The handle is always -1, never a real server handle, so the library resolves the
            // last active client itself rather than from a specific server instance.
            m_nClientId = FtpGetActiveClient((IntPtr)invalidServer);
            m_strError = String.Empty;
			
			// Clear the stored error code
			if (errorCode == 0)
				m_dwError = 0;
			else
				// Build an error code based on the provided error number
				m_dwError = (UInt32)(0x80040000 | (errorCode & 0xFFFF));
			
			// If a valid error code was specified, set the exception message 
			// and HResult value for this exception
			if (m_dwError != 0)
			{
				// The cast turns codes with the high bit set into negative HResult values, as is
				// usual for failure results.
				HResult = (int)m_dwError;

				StringBuilder sb = new StringBuilder(maxErrorString);
				// The buffer holds at most 128 characters; a longer description is cut short by
				// the library.
				int nLength = FtpServerException.GetErrorString(m_dwError, sb, maxErrorString);
				// A zero or negative length leaves the message empty, so Message and ToString
				// report no text for unknown codes.
				if (nLength > 0)
					m_strError = sb.ToString();
			}
		}

		/// <summary>
		/// Update the error information for this exception using the last error 
		/// reported by the InetGetLastError function. 
		/// </summary>
		private void UpdateError()
		{
            // The thread's last error is read at construction, so the exception must be created on
            // the same thread and before any other library call that could overwrite it.
            UpdateError((int)InetGetLastError());
		}
    }

    /// <summary>
    /// Internal error codes reported by the library
    /// </summary>
    internal class LibraryError
    {
        // These error codes are reported by the library but are not
        // defined in the error code enumeration in the sub-classes
        public const uint InvalidHandle = 0x80042736;
        /// <summary>
        /// These constants share the same 0x80040000 prefix as codes built in UpdateError, so they
        /// compare directly with the stored error code.
        /// </summary>
        public const uint InvalidLicense = 0x80042EE1;
        public const uint ProductNotLicensed = 0x80042EE2;

        public const uint ServerInactive = 0x80043038;
        public const uint ServerSuspended = 0x80043039;
        public const uint ServerActive = 0x8004305C;

        public const uint InvalidVirtualHost = 0x80043068;
        public const uint VirtualHostNotFound = 0x80043069;
        public const uint TooManyVirtualHosts = 0x8004306A;
        public const uint InvalidVirtualPath = 0x8004306B;
        public const uint VirtualPathNotFound = 0x8004306C;
        public const uint TooManyVirtualPaths = 0x8004306D;
    }
}
