using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ValnoVan
{
    /// <summary>
    /// Exception thrown by the <see cref="WhoisClient" /> class.
    /// </summary>
	public class WhoisClientException : System.ApplicationException
	{
		/// <summary>
		/// Buffer size passed to the native call as its maximum length; longer messages are cut to
		/// fit.
		/// </summary>
		private const int maxErrorString = 128;

		private uint m_dwError;
		private string m_strError = String.Empty;

		[System.Security.SuppressUnmanagedCodeSecurity]
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", SetLastError=false, CharSet=CharSet.Unicode)]
		private static extern int WhoisGetErrorString(
			uint dwError, 
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, 
			int nMaxLength);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1449", SetLastError=false, CharSet=CharSet.Unicode)]
		private static extern uint WhoisGetLastError();

		// Constructor
		public WhoisClientException() : base()
			{ UpdateError(); }

		/// <summary>
		/// The message argument goes to the base class, but Message is overridden, so the library
		/// text is what callers see; the message itself only when no error is pending.
		/// </summary>
		public WhoisClientException(string message) : base(message)
			{ UpdateError(); if (m_dwError == 0) m_strError = message; }

		public WhoisClientException(string message, Exception innerException) : 
            base(message, innerException)
				{ UpdateError(); if (m_dwError == 0) m_strError = message; }

		public WhoisClientException(int code)
			{ UpdateError(code); }

		// Properties
		/// <summary>
		/// Gets the exception error code
		/// </summary>
		public WhoisClient.ErrorCode ErrorCode
		{
			// Masks off the facility bits so the value is the bare 16-bit code, the same number
			// Number and ToString report.
			get { return (WhoisClient.ErrorCode)(m_dwError & 0xffff); }
		}

		/// <summary>
		/// Gets a value which describes the exception source
		/// </summary>
		public override string Message
		{
			get { return m_strError; }
		}

		/// <summary>
		/// Gets the exception error code
		/// </summary>
		public int Number
		{
			get { return (int)(m_dwError & 0xffff); }
		}

		/// <summary>
		/// Returns a value which describes this exception
		/// </summary>
		public override string ToString()
		{
			return String.Format("Error {0}: {1}", (m_dwError & 0xffff), m_strError);
		}

		private void UpdateError(int code)
		{
			// A code of zero means no error: the exception then has HResult left unset and an
			// empty Message.
			if (code == 0)
				m_dwError = 0;
			else
				m_dwError = (uint)(0x80040000 | (code & 0xffff));

			if (m_dwError == 0)
			{
				m_strError = String.Empty;
				return;
			}

			StringBuilder lpszError = new StringBuilder(maxErrorString);

			HResult = (int)m_dwError;
			int nResult = WhoisGetErrorString(m_dwError, lpszError, maxErrorString);

			// A zero return from the native call is taken as failure to fetch the text, leaving
			// Message empty rather than holding partial buffer contents.
			if (nResult == 0)
			{
				m_strError = String.Empty;
				return;
			}

			m_strError = lpszError.ToString();
		}

		private void UpdateError()
		{
			// Reads the library's last error code, so these constructors must run right after the
			// failing call, before another library call can replace it.
			uint dwError = WhoisGetLastError();
			UpdateError((int)(dwError & 0xffff));
		}
	}

    internal class LibraryError
    {
        public const uint OperationCanceled         = 0x80042714;
        public const uint AccessDenied              = 0x8004271D;
        public const uint InvalidParameter          = 0x8004271E;
        public const uint InvalidHandle             = 0x80042736;
        public const uint AlreadyConnected          = 0x80042748;
        public const uint NotConnected              = 0x80042749;
        public const uint OperationTimeout          = 0x8004274C;
        public const uint InvalidLicense            = 0x80042EE1;
        public const uint ProductNotLicensed        = 0x80042EE2;
        public const uint InvalidServicePort        = 0x80042EE6;
    }
}
