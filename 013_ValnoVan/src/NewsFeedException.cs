/*
 * Wraps errors from a native library in an exception. Each constructor takes a code, either passed
 * in or read from the library's last-error call, keeps its low 16 bits under a fixed high word,
 * and asks the library for matching text into a 128-character buffer. A zero code or an empty
 * lookup leaves the message empty, except that the message-taking constructors fall back to their
 * message when the code is zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace ValnoVan
{
	public class NewsFeedException : ApplicationException
	{
		private const int maxErrorString = 128;
		private uint m_dwError;

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int RssGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1188", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern uint RssGetLastError();

		private string m_strError = String.Empty;

		public NewsFeedException()
		{
			UpdateError();
		}

		public NewsFeedException(string message) : base(message) 
		{
			UpdateError();
			// When the library reports a code, its text takes precedence over the caller's
			// message.
			if (m_dwError == 0)
				m_strError = message;
		}

		public NewsFeedException(string message, Exception innerException) : base(message, innerException) 
		{
			UpdateError();
			if (m_dwError == 0)
				m_strError = message;
		}

		public NewsFeedException(int code)
		{
			UpdateError(code);	
		}

		public NewsFeed.ErrorCode ErrorCode
		{
            // Only the low 16 bits reach the enum, so a stored 0x80042736 gives 0x2736.
            get { return (NewsFeed.ErrorCode)(int)(m_dwError & 0xffff); }
		}

		/// <summary>
		/// Returns the library's text for the code, or the message passed to the constructor when
		/// there is no code.
		/// </summary>
		public override string Message
		{
			get { return m_strError; }
		}

		public int Number
		{
			get { return (int)m_dwError & 0xffff; }	
		}

		public override string ToString()
		{
			return String.Format("Error {0}: {1}", (m_dwError & 0xffff), m_strError);
		}
	
		private void UpdateError(int code)
		{
            // Zero means no error and skips the lookup; otherwise 0x12345 keeps only 0x2345 and is
            // stored as 0x80042345, which also becomes HResult.
            if (code == 0)
                m_dwError = 0;
            else
            {
                m_dwError = 0x80040000;
                m_dwError |= (uint)(code & 0xffff);
            }

			if (m_dwError == 0)
				m_strError = String.Empty;
			else
			{
				StringBuilder lpszError = new StringBuilder(maxErrorString);
				this.HResult = (int)m_dwError;
				int nResult = RssGetErrorString(m_dwError, lpszError, maxErrorString);
				// A zero return counts as no text and leaves the message empty.
				if (nResult == 0)
					m_strError = String.Empty;
				else
					m_strError = lpszError.ToString();
			}
		}

		private void UpdateError()
		{
			uint dwError = RssGetLastError();
			// Drops the upper bits, which the overload then rebuilds.
			UpdateError((int)dwError & 0xffff);
		}
    }

    /// <summary>
    /// These values use the same high word as UpdateError, so they match a stored code directly.
    /// </summary>
    internal class LibraryError
    {
        // Internal errors
        public const uint InvalidHandle = 0x80040000 | 0x2736;
        public const uint NotConnected = 0x80040000 | 0x2749;
        public const uint InvalidLicense = 0x80040000 | 0x2EE1;
        public const uint ProductNotLicensed = 0x80040000 | 0x2EE2;
    }
}
