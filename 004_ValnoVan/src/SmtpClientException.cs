/*
 * Wraps errors from a native SMTP interop library in a .NET exception. Each constructor turns a
 * 16-bit code, either given or read from the library's last error, into a composed 32-bit value.
 * The constructors then ask the library for that value's text. The value is stored as the
 * exception's HResult, and the text becomes Message.
 */
using System;
using System.Security;
using System.Text;
using System.Runtime.InteropServices;

namespace ValnoVan
{

	public class SmtpClientException : ApplicationException
	{
		/// <summary>
		/// Capacity of the StringBuilder, also passed to SmtpGetErrorString as the maximum length
		/// it may write.
		/// </summary>
		private const int maxErrorString = 128;
		private uint       m_dwError;
		private string     m_strError = String.Empty;

		public SmtpClientException()
		{
			UpdateError();
		}

		public SmtpClientException(string message)
			: base(message)
		{
			UpdateError();
			// A nonzero native last error takes precedence, so the caller's message is used only
			// when the library reports no error.
			if (m_dwError == 0)
				m_strError = message;
		}

		public SmtpClientException(string message, Exception innerException)
			: base(message, innerException)
		{
			UpdateError();
			if (m_dwError == 0)
				m_strError = message;
		}

		/// <summary>
		/// Only the low 16 bits of code are kept, and zero gives an empty Message.
		/// </summary>
		public SmtpClientException(int code)
		{
			UpdateError(code);
		}

		public SmtpClient.ErrorCode ErrorCode
		{
			// ErrorCode and Number both drop the upper bits and return the 16-bit code passed to
			// UpdateError.
			get { return (SmtpClient.ErrorCode)(m_dwError & 0xffff); }
		}

		public override string Message
		{
			get { return m_strError; }
		}

		public int Number
		{
			get { return unchecked((int)m_dwError & 0xffff); }
		}

		public override string ToString()
		{
			return String.Format("Error {0}: {1}", (m_dwError & 0xffff), m_strError);
		}

		private void UpdateError(int code)
		{
			if (code == 0)
				m_dwError = 0;
			else
				m_dwError = (uint)(0x80000000 | 0x00040000 | (code & 0xffff));

			if (m_dwError == 0)
			{
				m_strError = String.Empty;
				return;
			}
			StringBuilder strBuffer = new StringBuilder(maxErrorString);
			
			this.HResult = unchecked((Int32)m_dwError);
			int nError = SmtpGetErrorString(m_dwError, strBuffer, maxErrorString);

			// A zero return from the native call means no text was produced, and Message becomes
			// empty.
			if (nError == 0)
				m_strError = String.Empty;
			else
				m_strError = strBuffer.ToString();
		}

		private void UpdateError()
		{
			uint dwError = SmtpGetLastError();
			// The native value is reduced to its low 16 bits, then rebuilt in the composed form.
			UpdateError(unchecked((int)dwError) & 0xffff);
		}
		
		[DllImport("ValnoVan12.Interop.dll", 
			CharSet = CharSet.Unicode, EntryPoint = "#5")]
		[SuppressUnmanagedCodeSecurity]
		private static extern int SmtpGetErrorString(uint dwError,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#1235")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint SmtpGetLastError();
	}

	/// <summary>
	/// Full composed values, for comparison with HResult, whose low 16 bits match Number.
	/// </summary>
	class LibraryError
	{
		public const uint OperationCanceled                     = 0x80042714;	// Operation was canceled
		public const uint AccessDenied                          = 0x8004271d;	// Access denied
		public const uint InvalidParameter                      = 0x8004271e;	// Invalid parameter passed to function
		public const uint InvalidHandle                         = 0x80042736;	// Invalid client handle
		public const uint AlreadyConnected                      = 0x80042748;	// Client is already connected to server
		public const uint NotConnected                          = 0x80042749;	// Client is not connected to server
		public const uint OperationTimeout                      = 0x8004274c;	// Operation timed out
		public const uint InvalidLicense                        = 0x80042ee1;	// Library not licensed for use
		public const uint ProductNotLicensed                    = 0x80042ee2;	// Product is not licensed
		public const uint InvalidServicePort                    = 0x80042ee6;	// Invalid port number for service
		public const uint AlreadyAuthenticated                  = 0x80042fc5;	// Account already authenticated
		public const uint NoValidRecipients                     = 0x80043008;	// No valid message recipients specified
		public const uint InvalidRecipient                      = 0x80043009;	// Message recipient is not valid
    }
}
