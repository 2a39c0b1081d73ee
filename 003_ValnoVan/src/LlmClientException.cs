using System;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;

namespace ValnoVan
{
    /// <summary>
    /// The exception that is thrown when a LlmClient error occurs.
    /// </summary>
    public class LlmClientException : System.ApplicationException
    {
        private const string InteropDll = "ValnoVan12.Interop.dll";
        private const int ERRSTRLEN = 128;

        private uint m_dwError;
        private string m_strError = String.Empty;

        /// <summary>
        /// Suppressing the security stack walk lets these native calls run without a permission
        /// demand on each one.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport(InteropDll, EntryPoint = "#5", CharSet=CharSet.Unicode)]
        private extern static int LlmGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        [SuppressUnmanagedCodeSecurity]
        [DllImport(InteropDll, EntryPoint = "#1492")]
        private extern static uint LLmGetLastError();

        /// <summary>
        /// Initializes a new instance of the <see cref="LlmClientException"/> class.
        /// </summary>
        public LlmClientException() : base()
        {
            // This captures the thread's last native error rather than any value supplied by the
            // caller.
            UpdateError();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LlmClientException"/> class with a
        /// specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public LlmClientException(string message) : base(message)
        {
            UpdateError();
            if (m_dwError == 0)
            {
                m_strError = message;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LlmClientException"/> class with a
        /// specified error message and a reference to the inner exception that is the cause of this
        /// exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If
        /// the  innerException parameter is not a null reference (Nothing in Visual Basic), the current
        /// exception is raised in a catch block that handles the inner exception</param>
        public LlmClientException(string message, Exception innerException) : base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
            {
                m_strError = message;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LlmClientException"/> class using 
        /// the specified error code.
        /// </summary>
        /// <param name="code">A LlmClient error code.</param>
        public LlmClientException(int code)
        {
            // The code is taken as given and no last-error lookup is made. Zero gives an exception
            // with no code and no text.
            UpdateError(code);
        }

        /// <summary>
        /// Gets the exception code.
        /// </summary>
        public LlmClient.ErrorCode  ErrorCode
        {
            // The HRESULT prefix is masked off, so 0x8004271E reads as 0x271E (10014). The
            // LlmClient.ErrorCode values must therefore be the bare 16-bit codes.
            get { return (LlmClient.ErrorCode)(m_dwError & 0xffff); }
        }

        /// <summary>
        /// Gets a message that describes the current exception.
        /// </summary>
        public override string Message
        {
            // Message reports the native description, or an empty string when none was found. Text
            // passed to the constructors is reported only when no native error is held.
            get { return m_strError; }
        }

        /// <summary>
        /// Gets the exception number.
        /// </summary>
        public int Number
        {
            get { return (int)(m_dwError & 0xffff); }
        }

        /// <summary>
        /// Creates and returns a string representation of the current exception.
        /// </summary>
        /// <returns>A string representation of the current exception.</returns>
        public override string ToString()
        {
            // The number is printed in decimal, for example "Error 10014: ..." for 0x8004271E.
            return String.Format("Error {0}: {1}", (m_dwError & 0xffff), m_strError);
        }

        private void UpdateError(int errorCode)
        {
            // A zero code means no error. HResult is left as the base class set it and no lookup
            // is made, so Message is empty and Number is 0.
            if (errorCode == 0)
            {
                m_dwError = 0;
                m_strError = String.Empty;
                return;
            }

            // Negative or wider codes keep only their low 16 bits, so 0x12345 becomes 0x2345. The
            // result has the severity bit and facility 4 set, giving 0x80040000 | 0x2345 =
            // 0x80042345, the same form as the LibraryError values.
            m_dwError = 0x80040000 | (uint)(errorCode & 0xffff);
            m_strError = String.Empty;

            // The native side receives the builder's capacity as its limit, so text longer than
            // ERRSTRLEN characters cannot be returned whole.
            StringBuilder lpBuffer = new StringBuilder(ERRSTRLEN);
            int cchBuffer = lpBuffer.Capacity;

            // A return of zero or less means no text was found. Message then stays empty, but the
            // numeric code is still recorded below.
            if (LlmGetErrorString(m_dwError, lpBuffer, cchBuffer) > 0)
            {
                this.m_strError = lpBuffer.ToString();
            }

            // HResult is set only after the lookup, and only on the non-zero path, so a zero code
            // leaves the base class default in place.
            this.HResult = (int)m_dwError;
        }

        private void UpdateError()
        {
             // The last native error is read while the exception is being built, so these
             // constructors must run right after the failing call, before another native call
             // replaces it.
             UpdateError((int)(LLmGetLastError() & 0xffff));
        }
    }

    /// <summary>
    /// These are full HRESULT values. The low 16 bits of each are what ErrorCode and Number report,
    /// so 0x80043051 corresponds to 0x3051 (12369).
    /// </summary>
    internal class LibraryError
    {
        public const uint OperationCanceled = 0x80042714;
        public const uint OutOfMemory = 0x8004271c;
        public const uint AccessDenied = 0x8004271d;
        public const uint InvalidParameter = 0x8004271e;
        public const uint OperationWouldBlock = 0x80042733;
        public const uint OperationInProgress = 0x80042734;
        public const uint AlreadyInProgress = 0x80042735;
        public const uint InvalidHandle = 0x80042736;
        public const uint InvalidOption = 0x8004273d;
        public const uint AlreadyConnected = 0x80042748;
        public const uint NotConnected = 0x80042749;
        public const uint OperationTimeout = 0x8004274c;
        public const uint InvalidLicense = 0x80042ee1;
        public const uint ProductNotLicensed = 0x80042ee2;
        public const uint InvalidServicePort = 0x80042ee6;
        public const uint OperationNotSupported = 0x80042fa9;
        public const uint NoMessageText = 0x80043003;
        public const uint InvalidProviderName = 0x80043051;
        public const uint ProviderNotFound = 0x80043058;
        public const uint InvalidRequestHeader = 0x80043067;
        public const uint InvalidHeaderType = 0x800430cb;
        public const uint InvalidHeaderName = 0x800430cc;
        public const uint InvalidHeaderValue = 0x800430cd;
        public const uint HeaderNotFound = 0x800430ce;
        public const uint RateLimitExceeded = 0x800430ee;
        public const uint ProtocolVersionRequired = 0x800430ef;
        public const uint InvalidProxyUrl = 0x800430f0;
        public const uint InvalidCredentialType = 0x800430f1;
        public const uint InvalidCredentialName = 0x800430f2;
        public const uint InvalidCredentialSecret = 0x800430f3;
        public const uint InvalidProviderId = 0x800430f4;
        public const uint InvalidProviderGuid = 0x800430f5;
        public const uint ProviderNotSupported = 0x800430f6;
        public const uint NoProviderBaseUrl = 0x800430f7;
        public const uint NoProviderModels = 0x800430f8;
        public const uint ProviderFormatChanged = 0x800430f9;
        public const uint ModelNameRequired = 0x800430fa;
        public const uint InvalidModelName = 0x800430fb;
        public const uint InvalidModelObject = 0x800430fc;
        public const uint ModelUnavailable = 0x800430fd;
        public const uint ModelNotFound = 0x800430fe;
        public const uint ApiVersionRequired = 0x800430ff;
        public const uint InvalidApiVersion = 0x80043100;
        public const uint InvalidRequestType = 0x80043101;
        public const uint InvalidProject = 0x80043102;
        public const uint SystemPromptTooLong = 0x80043103;
        public const uint InvalidMessageId = 0x80043104;
        public const uint InvalidMessageRole = 0x80043105;
        public const uint TooManyMessages = 0x80043106;
        public const uint NoMessagesFound = 0x80043107;
        public const uint EndOfMessages = 0x80043108;
        public const uint NoMessageHistory = 0x80043109;
    }
}
