using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace ValnoVan
{
	///<summary>
	///Provides properties that return information about an exception.
	///</summary>
	///<remarks>
	///MailMessageException exposes methods and properties that are used to identify a specific error condition.
	///In addition to normal exception information, such as exception message (accessed using the ///<see cref='ValnoVan.MailMessageException.Message'/> properties),
	///these classes contains details about the error including error number (accessed using the ///<see cref='ValnoVan.MailMessageException.Number'/> property),
	///and error type (accessed using the ///<see cref='ValnoVan.MailMessageException.ErrorCode'/> property).
	///</remarks>
	public class MailMessageException : ApplicationException
	{
		/// <summary>
		/// Buffer size in characters for the native error text.
		/// </summary>
		const int maxErrorString = 128;
		uint m_dwError;

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		static extern int MimeGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#899", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		static extern uint MimeGetLastError();

		string m_strError = String.Empty;

		///<summary>
		///Initializes a new instance of the ///<see cref="ValnoVan.MailMessageException"/> class.
		///</summary>
		public MailMessageException() : base()
		{
			UpdateError();
		}

		///<summary>
		///Initializes a new instance of the ///<see cref="ValnoVan.MailMessageException"/> class with a specified error message.
		///</summary>
		///<param name="message">The message that identifies the exception.</param>
		public MailMessageException(string message) : base(message)
		{
			UpdateError();
			if (m_dwError == 0)
				m_strError = message;
		}

		///<summary>
		///Initializes a new instance of the ///<see cref="ValnoVan.MailMessageException"/> class with a specified error message
		/// and an inner exception.
		///</summary>
		///<param name="message">The message that identifies the exception.</param>
		///<param name="innerException">The inner exception.</param>
		public MailMessageException(string message, Exception innerException) : base(message, innerException)
		{
			UpdateError();
			if (m_dwError == 0)
				m_strError = message;
		}

		///<summary>
		///Initializes a new instance of the ///<see cref="ValnoVan.MailMessageException"/> class with whose error message
		///is based on a specified error code.
		///</summary>
		///<param name="code">The error code which is used to create the exception message.</param>
		public MailMessageException(int code)
		{
			UpdateError(code);
		}
		
		/// <summary>
		/// Gets the current error code associated with this exception.
		/// </summary>
		public MailMessage.ErrorCode ErrorCode
		{
			// ErrorCode and Number both come from the low 16 bits, so they hold the same value in
			// two forms.
			get { return (MailMessage.ErrorCode)(int)(m_dwError & 0xFFFF); }
		}

		///<summary>
		///Gets the current error message associated with this exception.
		///</summary>
		public override string Message
		{
			get { return m_strError;  }
		}

		///<summary>
		///Gets the 16-bit error number associated with this error, comparable to the error
		///codes defined in the ValnoVan Standard Edition library.
		///</summary>
		public int Number
		{
			get { return (int)(m_dwError & 0xFFFF); }
		}

	    ///<summary>
	    ///Returns a System.String object representing the current exception.
	    ///</summary>
	    public override string ToString()
		{
			return String.Format("Error {0}: {1}", m_dwError & 0xFFFF, m_strError);
		}

		private void UpdateError(int code)
		{
			// Code None clears the error; any other code keeps only its low 16 bits under the
			// 0x8004 prefix, so 5 becomes 0x80040005.
			if (code == (int)MailMessage.ErrorCode.None)
				m_dwError = 0;
			else
				m_dwError = (uint)(0x80040000 | (uint)(code & 0xFFFF));
		
			// Zero means no error: the message stays empty, HResult is left unchanged and the
			// native library is not asked for text.
			if (m_dwError == 0)
			{
				m_strError = String.Empty;
				return;
			}

			StringBuilder lpBuffer = new StringBuilder(maxErrorString);

			// Return the error number in the HResult field
		
			HResult = (int)m_dwError;

			// The buffer capacity and the length passed to the native call must both be
			// maxErrorString so the library cannot write past the buffer.
			int nLength = MimeGetErrorString(m_dwError, lpBuffer, maxErrorString);
			// A zero length means the library has no text for this code, so Message comes back
			// empty instead of any partial buffer contents.
			if (nLength == 0)
			{
				m_strError = String.Empty;
				return;
			}

			m_strError = lpBuffer.ToString();
		}
		
		/// <summary>
		/// Used by the parameterless and message constructors, so when a native error is pending
		/// Message is replaced by the library's text for it, not by the string passed in.
		/// </summary>
		private void UpdateError()
		{
			uint dwError = MimeGetLastError();
			UpdateError((int)(dwError & 0xFFFF));
		}
	}

	/// <summary>
	/// Full 32-bit library codes with the high bit set; only the low 16 bits reach Number and
	/// ErrorCode.
	/// </summary>
	internal class LibraryError
	{
		public const uint InvalidParameter = 2147755806u;
		public const uint InvalidHandle = 2147755830u;
		public const uint InvalidAddress = 2147755831u;
		public const uint InvalidLicense = 2147757793u;
		public const uint ProductNotLicensed = 2147757794u;
		public const uint InvalidMessagePart = 2147758074u;
		public const uint InvalidMessageHeader = 2147758075u;
		public const uint NoMessageText = 2147758083u;
		public const uint InvalidMessageNumber = 2147758086u;
		public const uint NoMessageStore = 2147758138u;
		public const uint InvalidContentType = 2147758279u;
		public const uint UnknownContentType = 2147758280u;
		public const uint InvalidCharset = 2147758281u;
		public const uint InvalidCodePage = 2147758282u;
	}
}
