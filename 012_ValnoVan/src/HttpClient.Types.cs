using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security;
using System.IO;
using System.Net;
using System.Collections;
namespace ValnoVan
{
    internal class LibraryError
    {
        public const uint OperationCanceled      = 0x80042714; // The blocking operation has been canceled
        public const uint AccessDenied           = 0x8004271d; // Access to the specified resource is denied
        public const uint InvalidParameter       = 0x8004271e; // One or more specified parameters were invalid
        public const uint InvalidHandle          = 0x80042736; // Handle passed to the function is not valid
        public const uint AlreadyConnected       = 0x80042748; // Client already connected to the specified server
        public const uint NotConnected           = 0x80042749; // No client session is currently active
        public const uint OperationTimeout       = 0x8004274c; // The specified operation has timed out
        public const uint InvalidLicense         = 0x80042ee1; // The license for this product is invalid
        public const uint ProductNotLicensed     = 0x80042ee2; // This product is not licensed for use
        public const uint InvalidServicePort     = 0x80042ee6; // Invalid port (or service) number specified
        public const uint InvalidRequestHeader   = 0x80043067; // Invalid request header specified
        public const uint InvalidTask            = 0x8004306e; // Invalid asynchronous task identifier specified
        public const uint TaskActive             = 0x8004306f; // The specified asynchronous has not completed
        public const uint TaskQueued             = 0x80043070; // The specified asynchronous task has been queued
        public const uint TaskSuspended          = 0x80043071; // The specified asynchronous task has been suspended
        public const uint TaskFinished           = 0x80043072; // The specified asynchronous task did not complete
    }

    internal static class HttpExceptionCode
    {
        public const uint NotInitialized = LibraryError.ProductNotLicensed, InvalidLicense = LibraryError.InvalidLicense;
    }

    #region Internal Class HttpClientException
    /// <summary>
    /// Exception thrown when an error occurs with the HTTP client.
    /// </summary>
    public class HttpClientException : ApplicationException
    {
        /// <summary>
        /// This is the character capacity for the native error text, and it is also the length
        /// limit passed to HttpGetErrorString.
        /// </summary>
        const int maxErrorString = 128;
        uint m_dwError;
        string m_strError = String.Empty;

        ///
        /// <summary>
        /// Create an instance of the HttpClientException class
        /// </summary>
        ///
        public HttpClientException() {
            UpdateError();
        }

        ///
        /// <summary>
        /// Create an instance of the HttpClientException class
        /// </summary>
        /// <param name="message">Error message string</param>
        ///
        public HttpClientException(string message) : base(message) {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        ///
        /// <summary>
        /// Create an instance of the HttpClientException class
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="innerException">Inner exception</param>
        ///
        public HttpClientException(string message, Exception innerException) : base(message, innerException) {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        ///
        /// <summary>
        /// Create an instance of the HttpClientException class
        /// </summary>
        /// <param name="code">Error code</param>
        ///
        public HttpClientException(int code) {
            UpdateError(code);
        }

        ///
        /// <summary>
        /// Get the error code for the last operation
        /// </summary>
        ///
        /// <value>
        /// The ErrorCode property returns an enumerated type which identifies the error
        /// that has occurred (if any).
        /// </value>
        ///
        public HttpClient.ErrorCode ErrorCode {
            // Only the low 16 bits are cast to ErrorCode. Enum values therefore hold the short
            // code (for example 0x2714), not the full HRESULT stored in m_dwError.
            get { return (HttpClient.ErrorCode)(m_dwError & 0xffff); }
        }

        ///
        /// <summary>
        /// Return the error message for the current exception
        /// </summary>
        ///
        /// <value>
        /// The Message property returns the error message text for the last operation.
        /// </value>
        ///
        public override string Message {
            // This returns the text from the native library. When the code is 0 it returns the
            // message string given to the constructor, or an empty string when none was given;
            // when the lookup fails, it returns an empty string.
            get { return m_strError; }
        }

        ///
        /// <summary>
        /// Get the error code for the last operation
        /// </summary>
        ///
        /// <value>
        /// The Number property returns a numeric unsigned integer which identifies the error
        /// that has occurred (if any).
        /// </value>
        ///
        public int Number {
            // This uses the same low-16-bit value as ErrorCode, so Number always lies between 0
            // and 65535.
            get { return (int)(m_dwError & 0xffff); }
        }

        ///
        /// <summary>
        /// Return the error message for the current exception
        /// </summary>
        ///
        /// <returns>
        /// The ToString method returns the error message text for the last operation.
        /// </returns>
        ///
        public override string ToString() {
            // The low word is printed in decimal. A stored value of 0x80042714 is shown as "Error
            // 10004: ...".
            return String.Format("Error {0}: {1}", (m_dwError & 0xffff), m_strError);
        }

        ///
        /// <summary>
        /// Update the current error code and error message
        /// </summary>
        ///
        void UpdateError(int code) {
            // The native library's codes are HRESULT-style values with 0x8004 in the high word, so
            // only the low 16 bits of the caller's code are kept and the prefix is added back. For
            // example, code 10004 (0x2714) becomes 0x80042714, the same value as
            // LibraryError.OperationCanceled. A code of 0 stays 0 and means no error.
            if (code == 0)
                m_dwError = 0;
            else
                m_dwError = (uint)(unchecked((int)0x80040000) | (code & 0xffff));

            // With no error there is no text to look up, so the message is left empty and HResult
            // keeps whatever the base class set.
            if (m_dwError == 0) {
                m_strError = String.Empty; 
                return;
            }

            StringBuilder strBuffer = new StringBuilder(maxErrorString);
            // HResult carries the full value with the prefix, while Number, ErrorCode and ToString
            // report only the low 16 bits.
            this.HResult = (int)m_dwError;

            // The buffer holds at most maxErrorString (128) characters, and the same limit is
            // passed so the native side cannot write past it. A zero result is taken as "no text
            // available" and leaves Message empty rather than showing stale buffer contents.
            int nResult = HttpGetErrorString(m_dwError, strBuffer, maxErrorString);
            if (nResult == 0) { 
                m_strError = String.Empty; 
                return;
            }

            m_strError = strBuffer.ToString();
            return;
        }

        void UpdateError() {
            // The parameterless and message-only constructors take their code from the library's
            // last-error value. They must be created right after the failing native call, before
            // another call can change that value.
            uint dwError = HttpGetLastError();
            UpdateError((int)(dwError & 0xffff));
        }

        #region Internal Methods
        /// <summary>
        /// The entry point is bound by ordinal, not by name, so the ordinal must match the export
        /// table of the DLL that is deployed.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetErrorString(
            uint dwError,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
            int nMaxLength
            );

        /// <summary>
        /// This is also bound by ordinal. The value returned includes the high-word prefix, and
        /// UpdateError() masks it off before re-encoding it.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#584", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetLastError();
        #endregion
    }
    #endregion

    #region HttpClient Helper Collection Classes
    
    ///
    /// <summary>
    /// HTTP Dictionary of key-value `string' pairs
    /// </summary>
    ///
    internal class HttpDictionary : DictionaryBase
    {
        #region HttpDictionary Accessors
        
        public string this[string key]  {
            get  {
                // The underlying store is a Hashtable, so a key that is missing gives null instead
                // of throwing.
                return (string)Dictionary[key];
            }
            set  {
                // Assigning an empty string removes the field rather than storing it, so an empty
                // value is never kept in the dictionary.
                if (value.Length > 0)
                    Dictionary[key] = value;
                else 
                    if (Dictionary.Contains(key))
                        Dictionary.Remove(key);
            }
        }

        /// <summary>
        /// This is a live view of the underlying Hashtable, so enumeration order is not the order
        /// in which fields were added.
        /// </summary>
        public ICollection Keys  {
            get  {
                return Dictionary.Keys;
            }
        }

        public ICollection Values  {
            get  {
                return Dictionary.Values;
            }
        }

        #endregion

        #region HttpDictionary Member Functions

        /// <summary>
        /// An empty key is ignored without any error.
        /// </summary>
        public void Add(string key, string value) {
            if (key.Length == 0)
                return;
            // Any existing entry is removed first, so Add replaces a value instead of throwing on
            // a duplicate key as Hashtable.Add would. If the new value is empty, the net effect is
            // a removal.
            if (Dictionary.Contains(key))
                Dictionary.Remove(key);
            if (value.Length > 0)
                Dictionary.Add(key, value);
            return;
        }
            
        public  bool Contains(string key) {
            // An empty key can never be stored, so the answer for it is false without a lookup.
            if (key.Length == 0)
                return false;
            else
                return Dictionary.Contains(key);
        }

        public void Remove(string key) {
            // Removing an empty key or a key that is missing does nothing.
            if (key.Length == 0)
                return;
            if (Dictionary.Contains(key))
                Dictionary.Remove(key);
            return;
        }
        #endregion
    }
	#endregion
	
    #region HttpClient Helper Classes

    ///
    /// <summary>
    /// Management class for HTTP client functionality
    /// </summary>
    ///
    public partial class HttpClient : IDisposable
    {
        ///
        /// <summary>
        /// HTTP authentication that may be used with remote sites and web services.
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum HttpAuthentication
        {
            ///<summary>No authentication is performed.</summary>
            None                            = 0x00000000
            /// <summary>Perform Basic authentication</summary>
            , Basic                           = 0x00000001
            /// <summary>Perform Bearer authentication</summary>
            , Bearer                          = 0x00000004
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            authNone                        = None
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            authBasic                       = Basic
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            authBearer                      = Bearer
        }

        /// <summary>
        /// Each cookie is held as separate fields, and Flags uses the CookieFlags type declared
        /// elsewhere in HttpClient.
        /// </summary>
        public struct HttpCookie {
            public string   Name;
            public string   Value;
            public string   Path;
            public string   Domain;
            public DateTime Expires;
            public CookieFlags Flags;
        }
    
        ///
        /// <summary>
        /// Form and header field data encoding methods.  Used in sending and receiving a POST and PUT
        /// </summary>
        ///
        public enum HttpEncoding
        {
            ///<summary>Do not perform any encoding</summary>
            None                            = 0
            /// <summary>Treat the data as if it was form encoded and change special characters such as an ampersand or equals sign into their representative %xx equivalents</summary>
            , Url                             = 1
            /// <summary>Escape any special characters in the header field data as XML character codes</summary>
            , Xml                             = 2
            /// <summary>Escape any special characters in the header field data as JSON control characters</summary>
            , Json                            = 3
            /// <summary>Translate any Unicode characters in the header field data to the UTF-8 character set</summary>
            , Utf8                            = 4
            /// <summary>Header field data should be treated as plain text and non-ASCII characters translated to ANSI</summary>
            , Ansi                            = 5
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            encodingNone                    = None
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            encodingUrl                     = Url
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            encodingXml                     = Xml
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            encodingJson                    = Json
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            encodingUtf8                    = Utf8
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            encodingAnsi                    = Ansi
        }

        /// <summary>
        /// This signature is the native callback shape: the client handle, the event id, the error
        /// code and one pointer-sized parameter. It must stay in step with what the library
        /// invokes.
        /// </summary>
        private delegate void HttpEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);
    
        ///
        /// <summary>
        /// Enumerate HTML form submission methods
        /// </summary>
        ///
        public enum HttpFormMethod
        {
            ///<summary>Form uses the default submission method</summary>
            Default                         = 0x00000000
            /// <summary>Form uses the GET method to submit data</summary>
            , Get                             = 0x00000001
            /// <summary>Form uses the POST method to submit data</summary>
            , Post                            = 0x00000002
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            methodDefault                   = Default
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            methodGet                       = Get
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            methodPost                      = Post
        }
    
        ///
        /// <summary>
        /// Embedded HTML form information
        /// </summary>
        ///
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HttpFormProperties
        {
            // The submission method for the form.
            [MarshalAs(UnmanagedType.U4)]
            private uint nFormMethod;
            
            // Format of form data being submitted.
            [MarshalAs(UnmanagedType.U4)]
            private uint nFormType;

            // The target URL of the form.
            [MarshalAs(UnmanagedType.LPWStr)]
            private StringBuilder lpszFormAction;

            // This value is reserved and should always be zero.
            [MarshalAs(UnmanagedType.U4)]
            private uint dwReserved1;
            
            // This value is reserved and should always be zero
            [MarshalAs(UnmanagedType.U4)]
            private uint dwReserved2;
        }
    
        ///
        /// <summary>
        /// Enumerate HTML form encoding types
        /// </summary>
        ///
        public enum HttpFormType
        {
            ///<summary>Form uses the default encoding type</summary>
            Default                         = 0x00000000
            /// <summary>Form uses the x-www-form-urlencoded encoding type</summary>
            , Encoded                         = 0x00000001
            /// <summary>Form uses the multipart encoding type for binary data</summary>
            , Multipart                       = 0x00000002
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            formDefault                     = Default
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            formEncoded                     = Encoded
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            formMultipart                   = Multipart
        }
    
        ///
        /// <summary>
        /// Connection option flags which modify specific library behavior
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum HttpOptions
        {
            ///<summary>No connection options specified</summary>
            None                            = 0x00000000
            /// <summary>Use the stored Options (Connect only)</summary>
            , Default                         = unchecked((int)0xFFFFFFFF)
            /// <summary>Network caching is disabled and requested content will not be cached</summary>
            , NoCache                         = 0x00000001
            /// <summary>HTTP keep-alive is enabled, keeping the the connection open for subsequent requests</summary>
            , KeepAlive                       = 0x00000002
            /// <summary>Informational result codes in the range 300-399 will cause a redirect requests</summary>
            , Redirect                        = 0x00000004
            /// <summary>Enable HTTP proxy (pass-through) support</summary>
            , Proxy                           = 0x00000008
            /// <summary>Error response data for HTTP transfers should be output by the GetData, PutData or PostData methods</summary>
            , ErrorData                       = 0x00000010
            /// <summary>Do not automatically include the User-Agent header in the client request</summary>
            , NoUserAgent                     = 0x00000020
            /// <summary>Prefer the use of the HTTP/2 and/or the QUIC protocol</summary>
            , Http2                           = 0x00000040
            /// <summary>Prefer the use of the HTTP/3 protocol when available</summary>
            , Http3                           = 0x00000080
            /// <summary>Enable HTTP proxy tunneling</summary>
            , Tunnel                          = 0x00000400
            /// <summary>Automatically authenticate the user with the native platform authentication package</summary>
            , TrustedSite                     = 0x00000800
            /// <summary>Secure the connection using TLS/SSL</summary>
            , Secure                          = 0x00001000
            /// <summary>If a secure connection cannot be established, fallback to using an standard, non-secure connection</summary>
            , SecureFallback                  = 0x00008000
            /// <summary>Prefer the use of Internet Protocol version 6 (IPv6) rather than version 4 (IPv4) when establishing a connection</summary>
            , PreferIPv6                      = 0x00040000
            /// <summary>The client session will be created as a free-threaded object which can be used concurrently from multiple threads</summary>
            , FreeThread                      = 0x00080000
            /// <summary>The client session should be created with high resolution statistics enabled</summary>
            , HiResTimer                      = 0x00100000
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionNone                      = None
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionNoCache                   = NoCache
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionKeepAlive                 = KeepAlive
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionRedirect                  = Redirect
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionProxy                     = Proxy
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionErrorData                 = ErrorData
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionNoUserAgent               = NoUserAgent
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionHttp2                     = Http2
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionHttp3                     = Http3
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionTunnel                    = Tunnel
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionTrustedSite               = TrustedSite
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionSecure                    = Secure
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionSecureFallback            = SecureFallback
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionPreferIPv6                = PreferIPv6
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionFreeThread                = FreeThread
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            optionHiResTimer                = HiResTimer
        }
    
        ///
        /// <summary>
        /// Enumerate HTML form encoding types
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum HttpPatchOptions
        {
            ///<summary>No method specific options are specified</summary>
            Default                         = 0x00000000
            /// <summary>Convert the uploaded data before sending it to the server, normalizing any end of line mark to commonly used sequence</summary>
            , Convert                         = 0x00000001
            /// <summary>Return any error response body returned by the server in the result buffer</summary>
            , ErrorData                       = 0x00000004
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            patchDefault                    = Default
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            patchConvert                    = Convert
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            patchErrorData                  = ErrorData
        }

        ///
        /// <summary>
        /// Embedded HTML form information
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum HttpPostOptions
        {
            ///<summary>No method specific options are specified</summary>
            Default                         = 0x00000000
            /// <summary>Convert the uploaded data before sending it to the server, normalizing any end of line mark to commonly used sequence or encode binary data with Base64</summary>
            , Convert                         = 0x00000001
            /// <summary>Format the uploaded data as multi-part form data, typically used when uploading binary data or files to the server</summary>
            , Multipart                       = 0x00000002
            /// <summary>Return any error response body returned by the server in the result buffer</summary>
            , ErrorData                       = 0x00000004
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            postDefault                     = Default
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            postConvert                     = Convert
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            postMultipart                   = Multipart
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            postErrorData                   = ErrorData
        }
    
        ///
        /// <summary>
        /// Event priority flags which set the queued priority for events
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum HttpPriority
        {
            ///<summary>Event priority is set to background, indicating a nonessential operation</summary>
            Background                      = 0x00000000
            /// <summary>Event priority is set to low, indicating operations that should be run after higher priority events</summary>
            , Low                             = 0x00000001
            /// <summary>Event priority is set to normal, indicating a standard operation</summary>
            , Normal                          = 0x00000002
            /// <summary>Event priority is set to high, indicating an important operation and the event should be processed before other normal or low priority events</summary>
            , High                            = 0x00000003
            /// <summary>Event priority is set to critical, indicating an extremely important operation that should be processed immediately</summary>
            , Critical                        = 0x00000004
            /// <summary>An invalid priority was specified</summary>
            , Invalid                         = unchecked((int)0xffffffff)
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            priorityBackground              = Background
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            priorityLow                     = Low
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            priorityNormal                  = Normal
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            priorityHigh                    = High
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            priorityCritical                = Critical
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            priorityInvalid                 = Invalid
            ,
            /// <summary>
            /// These are aliases, not new priorities. Default equals Normal (2), Lowest equals
            /// Background (0) and Highest equals Critical (4), so these names will not show up when
            /// a value is converted with ToString or parsed.
            /// </summary>
            Default                         = Normal,
            Lowest                          = Background,
            Highest                         = Critical
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            priorityDefault                 = Default
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            priorityLowest                  = Background
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            priorityHighest                 = Critical
        }
    
        ///
        /// <summary>
        /// Request proxy type  values
        /// </summary>
        ///
        public enum HttpProxyType
        {
            /// <summary>No proxy server is specified</summary>
            None                            = 0
            /// <summary>The proxy server is a standard server which accepts protocol commands from the client and provide the appropriate server response</summary>
            , Standard                        = 1
            /// <summary>The proxy server is a secure proxy server which accepts protocol commands from the client and provides the appropriate server response</summary>
            , Secure                          = 2
            /// <summary>Use the Windows Internet proxy configuration for the request</summary>
            , Windows                         = 3
            ,
            /// <summary>
            /// Default is an alias of Windows (3), so an unset proxy type falls back to the Windows
            /// Internet proxy configuration.
            /// </summary>
            Default                         = Windows,
            [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            proxyNone                       = None
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            proxyStandard                   = Standard
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            proxySecure                     = Secure
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            proxyWindows                    = Windows
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            proxyDefault                    = Default
        }
    
        ///
        /// <summary>
        /// Embedded HTML form information
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum HttpPutOptions
        {
            ///<summary>No method specific options are specified</summary>
            Default                         = 0x00000000
            /// <summary>Convert the uploaded data before sending it to the server, normalizing any end of line mark to commonly used sequence or encode binary data with Base64</summary>
            , Convert                         = 0x00000001
            /// <summary>Return any error response body returned by the server in the result buffer</summary>
            , ErrorData                       = 0x00000004
        }
    
        ///
        /// <summary>
        /// Enumerate the possible status codes for a client connection which indicate what activity
        /// is in progress
        /// </summary>
        ///
        public enum HttpStatus
        {
            /// <summary>No operation is currently being performed</summary>
            Unused                          = 0
            /// <summary>No operation is being performed, however the connections is active</summary>
            , Idle                            = 1
            /// <summary>Connecting to the remote host</summary>
            , Connect                         = 2
            /// <summary>Reading data from the remote host</summary>
            , Read                            = 3
            /// <summary>Writing data to the remote host</summary>
            , Write                           = 4
            /// <summary>Disconnecting from the remote host</summary>
            , Disconnect                      = 5
            /// <summary>A file is being downloaded from the remote host</summary>
            , GetData                         = 6
            /// <summary>A file is being uploaded to the remote host</summary>
            , PutData                         = 7
            /// <summary>A form is being submitted and the response from the server is being stored in a local file</summary>
            , PostData                        = 8
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            statusUnused                    = Unused
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            statusIdle                      = Idle
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            statusConnect                   = Connect
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            statusRead                      = Read
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            statusWrite                     = Write
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            statusDisconnect                = Disconnect
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            statusGetData                   = GetData
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            statusPutData                   = PutData
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            statusPostData                  = PostData
        }
    
        ///
        /// <summary>
        /// Enumerate HTML form submission options
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum HttpSubmitOptions
        {
            ///<summary>No method specific options are specified</summary>
            Default                         = 0x00000000
            /// <summary>Convert any images referenced in the HTML data to the local format, scale large images to fit the screen and search for any tables</summary>
            , Convert                         = 0x00000001
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            submitDefault                   = Default
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            submitConvert                   = Convert
        }
    
        ///
        /// <summary>
        /// Embedded HTML transfer options
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum HttpTransferOptions
        {
            ///<summary>No method specific options are specified</summary>
            Default                         = 0x00000000
            /// <summary>Convert the uploaded data before sending it to the server, normalizing any end of line mark to commonly used sequence or encode binary data with Base64</summary>
            , Convert                         = 0x00000001
            /// <summary>Request compression of the transferred data</summary>
            , Compress                        = 0x00000002
            /// <summary>Return any error response body returned by the server in the result buffer</summary>
            , ErrorData                       = 0x00000004
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            transferDefault                 = Default
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            transferConvert                 = Convert
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            transferCompress                = Compress
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            transferErrorData               = ErrorData
        }
    
        ///
        /// <summary>
        /// The current status of the transfer
        /// </summary>
        ///
        [StructLayout(LayoutKind.Sequential)]
        private struct HttpTransferStatus{
            /// <summary>
            /// These are 32-bit counters, so byte totals above 4 GB cannot be represented here.
            /// HttpTransferStatusEx carries them as 64-bit values.
            /// </summary>
            public uint dwBytesTotal;
            public uint dwBytesCopied;
            public uint dwBytesPerSecond;
            public uint dwTimeElapsed;
            public uint dwTimeEstimated;
        }
    
        ///
        /// <summary>
        /// The current status of the transfer
        /// </summary>
        ///
        [StructLayout(LayoutKind.Sequential)]
        private struct HttpTransferStatusEx{
            /// <summary>
            /// The two byte counts are 64-bit, while the rate and time fields stay 32-bit, in the
            /// same order as HttpTransferStatus. Field order and widths must match the native
            /// layout exactly.
            /// </summary>
            public ulong uiBytesTotal;
            public ulong uiBytesCopied;
            public uint dwBytesPerSecond;
            public uint dwTimeElapsed;
            public uint dwTimeEstimated;
        }
    
        ///
        /// <summary>
        /// URL information
        /// </summary>
        ///
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HttpUrl
        {
            /// <summary>
            /// These two numeric fields come first, and their order and size must match the native
            /// structure.
            /// </summary>
            public uint nServiceType;
            public uint nServicePort;
            /// <summary>
            /// The string fields are raw pointers into native memory and are not converted to
            /// strings automatically. They must be read with Marshal.PtrToStringUni, in line with
            /// CharSet.Unicode.
            /// </summary>
            public IntPtr lpszHostName;
            public IntPtr lpszResource;
            public IntPtr lpszParameters;
            public IntPtr lpszUserName;
            public IntPtr lpszPassword;
        }
    
        ///
        /// <summary>
        /// Enumerate protocol version numbers
        /// </summary>
        ///
        public enum HttpVersion
        {
            /// <summary>
            /// HTTP/0.9 is encoded as just the minor number 9 in the low word, with a major of 0.
            /// </summary>
            Version09                       = 9,
            /// <summary>
            /// The major version sits in the high 16 bits and the minor in the low 16 bits. 1.0 is
            /// 0x00010000 (65536), and 1.1 is 0x00010001 (65537).
            /// </summary>
            Version10                       = 1 << 16,
            Version11                       = (1 << 16) + 1,
            /// <summary>
            /// HTTP/2 and HTTP/3 have minor 0, giving 0x00020000 (131072) and 0x00030000 (196608).
            /// </summary>
            Version20                       = (2 << 16),
            Version30                       = (3 << 16),
            /// <summary>
            /// Use the stored ProtocolVersion (Connect only).
            /// </summary>
            Default                         = unchecked((int)0xFFFFFFFF)
        }
    
        ///
        /// <summary>
        /// Internet address information structure
        /// </summary>
        ///
        [StructLayout(LayoutKind.Sequential)]
        private struct InternetAddress
        {
            /// <summary>
            /// The address family value comes first, followed by a fixed 16-byte buffer for the
            /// address.
            /// </summary>
            public int ipFamily;
            /// <summary>
            /// SizeConst 16 fixes the inline array at 16 bytes, which is the size of an IPv6
            /// address. The array must have exactly this length when the structure is marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
            public byte[] ipNumber;
        }

        ///
        /// <param name="sender">The object that initiated the event</param>
        /// <param name="e">The event arguments</param>
        ///
        /// <summary>
        /// The OnCommand event is generated when a command is sent to the server, or when the client receives a response from the remote host.
        /// </summary>
        ///
        /// <example>
        /// OnCommand(object sender, HttpClient.CommandEventArgs e)
        /// {
        /// }
        /// </example>
        ///
        public delegate void OnCommandEventHandler(object sender, CommandEventArgs e);

        ///
        /// <param name="sender">The object that initiated the event</param>
        /// <param name="e">The event arguments</param>
        ///
        /// <summary>
        /// The OnError event is generated when an error occurs while processing a client request. This event is only generated when events are being delivered synchronously.
        /// </summary>
        ///
        /// <example>
        /// OnError(object sender, HttpClient.ErrorEventArgs e)
        /// {
        /// }
        /// </example>
        ///
        public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);

        ///
        /// <param name="sender">The object that initiated the event</param>
        /// <param name="e">The event arguments</param>
        ///
        /// <summary>
        /// The OnProgress event is generated during a file transfer or blocking socket operation.
        /// </summary>
        ///
        /// <example>
        /// OnProgress(object sender, HttpClient.ProgressEventArgs e)
        /// {
        /// }
        /// </example>
        ///
        public delegate void OnProgressEventHandler(object sender, ProgressEventArgs e);

        ///
        /// <param name="sender">The object that initiated the event</param>
        /// <param name="e">The event arguments</param>
        ///
        /// <summary>
        /// The OnRedirect event is generated when the client encounters a server status response in the 300 range which typically indicates the resource that is being requested has moved to a new location. This event may also occur if the server responds to an authentication request or a range request made by the client.
        /// </summary>
        ///
        /// <example>
        /// OnRedirect(object sender, HttpClient.RedirectEventArgs e)
        /// {
        /// }
        /// </example>
        ///
        public delegate void OnRedirectEventHandler(object sender, RedirectEventArgs e);

        ///
        /// <param name="sender">The object that initiated the event</param>
        /// <param name="e">The event arguments</param>
        ///
        /// <summary>
        /// The OnTaskBegin event is generated when an asynchronous task has started and the client session has begun execution of the task.
        /// </summary>
        ///
        /// <example>
        /// OnTaskBegin(object sender, HttpClient.TaskBeginEventArgs e)
        /// {
        /// }
        /// </example>
        ///
        public delegate void OnTaskBeginEventHandler(object sender, TaskBeginEventArgs e);

        ///
        /// <param name="sender">The object that initiated the event</param>
        /// <param name="e">The event arguments</param>
        ///
        /// <summary>
        /// The OnTaskEnd event is generated when an asynchronous task has started and the client session has begun execution of the task.
        /// </summary>
        ///
        /// <example>
        /// OnTaskEnd(object sender, HttpClient.TaskEndEventArgs e)
        /// {
        /// }
        /// </example>
        ///
        public delegate void OnTaskEndEventHandler(object sender, TaskEndEventArgs e);

        ///
        /// <param name="sender">The object that initiated the event</param>
        /// <param name="e">The event arguments</param>
        ///
        /// <summary>
        /// The OnTaskRun event enables background processing while waiting for an asynchronous task to complete. The interval at which the event fires can be specified by the client session. 
        /// </summary>
        ///
        /// <example>
        /// OnTaskRun(object sender, HttpClient.TaskRunEventArgs e)
        /// {
        /// }
        /// </example>
        ///
        public delegate void OnTaskRunEventHandler(object sender, TaskRunEventArgs e);
    
        ///
        /// <summary>
        /// Cipher algorithm values.
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum SecureCipherAlgorithm
        {
            /// <summary>No cipher algorithm will be used</summary>
            None                            = 0x00
            /// <summary>Use the RC2 encryption algorithm</summary>
            , Rc2                             = 0x01
            /// <summary>Use the RC4 encryption algorithm</summary>
            , Rc4                             = 0x02
            /// <summary>Use the RC5 encryption algorithm</summary>
            , Rc5                             = 0x04
            /// <summary>Use the DES encryption algorithm</summary>
            , Des                             = 0x08
            /// <summary>Use the Triple DES encryption algorithm</summary>
            , Des3                            = 0x10
            /// <summary>Use the DESX encryption algorithm</summary>
            , DesX                            = 0x20
            /// <summary>Use the AES encryption algorithm</summary>
            , Aes                             = 0x40
            /// <summary>Use the Skipjack encryption algorithm</summary>
            , Skipjack                        = 0x80
            /// <summary>Use the Blowfish encryption algorithm</summary>
            , Blowfish                        = 0x100
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherNone                      = None
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherRC2                       = Rc2
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherRC4                       = Rc4
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherRC5                       = Rc5
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherDES                       = Des
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherDES3                      = Des3
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherDESX                      = DesX
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherAES                       = Aes
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherSkipjack                  = Skipjack
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            cipherBlowfish                  = Blowfish
        }
    
        ///
        /// <summary>
        /// Hash algorithm values.
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum SecureHashAlgorithm
        {
            /// <summary>No hash algorithm will be used</summary>
            None                            = 0x00
            /// <summary>Use the MD5 hash algorithm</summary>
            , Md5                             = 0x01
            /// <summary>Use the SHA-1 hash algorithm</summary>
            , Sha1                            = 0x02
            /// <summary>Use the SHA-256 hash algorithm</summary>
            , Sha256                          = 0x04
            /// <summary>Use the SHA-384 hash algorithm</summary>
            , Sha384                          = 0x08
            /// <summary>Use the SHA-512 hash algorithm</summary>
            , Sha512                          = 0x10
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            hashNone                        = None
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            hashMD5                         = Md5
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            hashSHA                         = Sha1
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            hashSHA256                      = Sha256
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            hashSHA384                      = Sha384
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            hashSHA512                      = Sha512
        }
    
        ///
        /// <summary>
        /// Key exchange algorithm values.
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum SecureKeyAlgorithm
        {
            /// <summary>No key exchange algorithm will be used</summary>
            None                            = 0x00
            /// <summary>Use the RSA key exchange algorithm</summary>
            , Rsa                             = 0x01
            /// <summary>Use Key Exchange algorithm by Clipper Chip</summary>
            , KeaDh                           = 0x02
            /// <summary>Use the Diffie-Hellman key exchange algorithm</summary>
            , DiffieHellman                   = 0x04
            /// <summary>Use the Elliptic Curve Diffie-Hellman key exchange algorithm</summary>
            , EllipticCurveDh                 = 0x08
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            keyExchangeNone                 = None
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            keyExchangeRSA                  = Rsa
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            keyExchangeKEA                  = KeaDh
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            keyExchangeDH                   = DiffieHellman
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            keyExchangeECDH                 = EllipticCurveDh
        }
    
        ///
        /// <summary>
        /// Secure connection certificate status flags.
        /// </summary>
        ///
        public enum SecurityCertificate
        {
            /// <summary>No certificate checking has been performed</summary>
            None                            = 0
            /// <summary>The server certificate is valid and can be matched to the server host name</summary>
            , Valid                           = 1
            /// <summary>The server certificate does not match the host name given to the Connect method</summary>
            , NoMatch                         = 2
            /// <summary>The certificate has expired and is no longer valid, or it is not valid for the date currently set on this computer system</summary>
            , Expired                         = 3
            /// <summary>The certificate authority has revoked the server certificate</summary>
            , Revoked                         = 4
            /// <summary>The server certificate was not issued by a certificate authority that is trusted by this system</summary>
            , Untrusted                       = 5
            /// <summary>The server certificate is invalid or could not be validated</summary>
            , Invalid                         = 6
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            certificateNone                 = None
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            certificateValid                = Valid
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            certificateNoMatch              = NoMatch
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            certificateExpired              = Expired
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            certificateRevoked              = Revoked
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            certificateUntrusted            = Untrusted
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            certificateInvalid              = Invalid
        }
    
        ///
        /// <summary>
        /// Secure connection information
        /// </summary>
        ///
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SecurityInfo
        {
            // Size of the structure, in bytes
            public uint dwSize;
            // Negotiated protocol
            public uint dwProtocol;
            // Negotiated cipher
            public uint dwCipher;
            // Size of the encryption key
            public uint dwCipherStrength;
            // Negotiated hash
            public uint dwHash;
            // Size of the hash value
            public uint dwHashStrength;
            // Negotiated key exchange algorithm
            public uint dwKeyExchange;
            // Status and errors in certificate
            public uint dwCertStatus;
            // Date the certificate was issued
            public SystemTime stCertIssued;
            // Date the certificate expires
            public SystemTime stCertExpires;
            // Common name of the certificate issuer
            public IntPtr lpszCertIssuer;
            // Common name specified in the certificate
            public IntPtr lpszCertSubject;
            // SHA-1 fingerprint for the public key of the server
            public IntPtr lpszFingerprint;
        }
    
        ///
        /// <summary>
        /// Secure connection protocol options
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum SecurityProtocols
        {
            /// <summary>No protocol has been specified</summary>
            None                            = 0x00
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            Ssl2                            = 0x01
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            Ssl3                            = 0x02
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            Tls10                           = 0x04
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            Tls11                           = 0x08
            /// <summary>Use version 1.2 of the TLS protocol</summary>
            , Tls12                           = 0x10
            /// <summary>Use version 1.3 of the TLS protocol</summary>
            , Tls13                           = 0x20
            /// <summary>Use version 2.0 of the TCP/SSH protocol</summary>
            , Ssh2                            = 0x0200
            /// <summary>This value has been deprecated, use TLS v1.2 and v1.3</summary>
            , Default                         = (Tls12 | Tls13)
            /// <summary>Internal library value, do not use.</summary>
            , Unknown                         = 0x1000
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolNone                    = None
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolSSL2                    = Ssl2
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolSSL3                    = Ssl3
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolTLS10                   = Tls10
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolTLS11                   = Tls11
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolTLS12                   = Tls12
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolTLS13                   = Tls13
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolSSH1                    = 256
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolSSH2                    = Ssh2
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolSSL                     = (Ssl2 | Ssl3)
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolTLS                     = (Tls10 | Tls11 | Tls12 | Tls13)
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolTLS1                    = (Tls10 | Tls11 | Tls12 | Tls13)
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolSSH                     = Ssh2
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolDefault                 = (Tls12 | Tls13)
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            protocolUnknown                 = Unknown
        }
    
        ///
        /// <summary>
        /// Enumerate the possible HTML security zones
        /// </summary>
        ///
        public enum SecurityZone
        {
            /// <summary>This is an internal library value indicating that the security zone has not been determined and no special processing should occur. Do not specify this value</summary>
            None                            = -1
            /// <summary>The local computer zone which contains all files on the local computer. There are no security restrictions for sites assigned to this zone</summary>
            , Local                           = 0
            /// <summary>The Intranet zone contains addresses that are part of the local intranet (behind a firewall and typically used only within an organization). The default security level for this zone is medium</summary>
            , Intranet                        = 1
            /// <summary>The Trusted Sites zone contains addresses that are believed not to be harmful in any way. The default security level for this zone is low</summary>
            , Trusted                         = 2
            /// <summary>The Internet zone contains all Web locations that are not present on other zones. The default security level for this zone is medium</summary>
            , Internet                        = 3
            /// <summary>The Restricted Sites zone contains all addresses that might be potentially be harmful and should be avoided. The default security level for this zone is high</summary>
            , Restricted                      = 4
        }
    
        ///
        /// <summary>
        /// Date and time structure
        /// </summary>
        ///
        [StructLayout(LayoutKind.Sequential)]
        private struct SystemTime
        {
            /// <summary>
            /// The eight 16-bit fields follow the Win32 SYSTEMTIME layout, including wDayOfWeek
            /// between month and day. Reordering them would shift every date read from
            /// SecurityInfo.
            /// </summary>
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }
    
        ///
        /// <summary>
        /// Enumerated values for available threading models
        /// </summary>
        ///
        public enum ThreadingModel
        {
            /// <summary>The client session may only be used within the thread context in which it was created</summary>
            SingleThread                    = 0x00000000
            /// <summary>The client session may be used by any thread, however consecutive calls must be called by the same thread for it to be successful</summary>
            , FreeThread                      = 0x00000001
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            modelSingleThread               = SingleThread
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            modelFreeThread                 = FreeThread
        }

        ///
        /// <summary>
        /// Enumerate logging trace options
        /// </summary>
        ///
        [FlagsAttribute()]
        public enum TraceOptions
        {
            /// <summary>Only informational messages about the client session are written to the log file</summary>
            Info                            = 0x0000,
            /// <summary>Only messages which indicate an error has occurred are written to the log file</summary>
            Error                           = 0x0001,
            /// <summary>Only messages which indicate a warning has occurred are written to the log file</summary>
            Warning                         = 0x0002,
            /// <summary>This option only has an affect when tracing is being recorded in binary mode. When enabled, it causes the library to create a logging module that records data sent and received by the application as a hexdump rather than as raw binary data</summary>
            HexDump                         = 0x0004,
            /// <summary>If an existing log file exists with the same name as the one currently being created, it will be overwritten rather than appending data to the file</summary>
            Truncate                        = 0x0008,
            /// <summary>This option causes the process ID to be logged for each message in the log file</summary>
            Process                         = 0x1000,
            ///Default logging options.
            Default                         = 0x0004,
            /// <summary>
            /// The members from here on are obsolete aliases kept for compatibility. Each one takes
            /// the value given on its own line, not the value of the member whose name it echoes.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            traceInfo                       = Info
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            traceError                      = Error
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            traceWarning                    = Warning
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            traceHexDump                    = HexDump
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            traceTruncate                   = 0x0004
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            traceProcess                    = Process
            , [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
            traceDefault                    = Default
        }
    }
	#endregion
}
