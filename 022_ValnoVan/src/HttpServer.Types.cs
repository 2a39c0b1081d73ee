using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Resources;

using ValnoVan.Internal;

namespace ValnoVan
{
    /// <summary>
    /// Exception raised when a call into the native server library fails. Every constructor fills
    /// the error code and active client id from the native library, and the message too unless no
    /// error is held, so constructing one makes native calls.
    /// </summary>
    public class HttpServerException : ApplicationException
    {
        /// <summary>
        /// Takes the error code from the library's last error, so it should be built right after
        /// the failing call, before any other native call can change that value.
        /// </summary>
        public HttpServerException()
        {
            UpdateError();
        }

        /// <summary>
        /// The message passed to the base is what Message returns only when there is no error.
        /// Otherwise Message comes from the native error text for the last error and is empty when
        /// there is no text.
        /// </summary>
        public HttpServerException(string message) :
            base(message)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        /// <summary>
        /// As with the message-only constructor, the code and text come from the library's last
        /// error, and the text is the message when there is no error. The inner exception is only
        /// kept for the caller.
        /// </summary>
        public HttpServerException(string message, Exception innerException) :
            base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        /// <summary>
        /// Builds the error from an explicit code rather than the library's last error. Only the
        /// low 16 bits of errorCode are kept, and zero means no error.
        /// </summary>
        public HttpServerException(int errorCode)
        {
            UpdateError(errorCode);
        }

        /// <summary>
        /// Client that was active when the exception was built, as reported by the library. Stored
        /// unsigned and cast to int, so large values read back negative.
        /// </summary>
        public int ClientId
        {
            get { return (int)m_nClientId; }
        }

        /// <summary>
        /// Low 16 bits of the stored code, cast to the ErrorCode enum. A code with no matching
        /// member still casts without error.
        /// </summary>
        public HttpServer.ErrorCode ErrorCode
        {
            // For example, a stored 0x80042727 gives 0x2727 here.
            get { return (HttpServer.ErrorCode)(int)(m_dwError & 0xFFFFu); }
        }

        /// <summary>
        /// Overrides the base message with the native error text, so a message given to a
        /// constructor is returned here only when there is no error.
        /// </summary>
        public override string Message
        {
            get { return m_strError; }
        }

        /// <summary>
        /// Same low 16 bits as ErrorCode, as a plain int in the range 0 to 65535.
        /// </summary>
        public int Number
        {
            get { return (int)(m_dwError & 0xFFFFu); }
        }

        /// <summary>
        /// Formats as "Error &lt;number&gt;: &lt;text&gt;" using the low 16 bits. For example,
        /// 0x80042727 gives "Error 10023: ...".
        /// </summary>
        public override string ToString()
        {
            return String.Format("Error {0}: {1}", m_dwError & 0xFFFFu, m_strError);
        }

        /// <summary>
        /// Order matters: the client id is read first, then the text is cleared so it stays empty
        /// when no error text is found.
        /// </summary>
        private void UpdateError(int errorCode)
        {
            // An invalid server handle is passed, so this reads the active client without naming a
            // particular server.
            m_nClientId = HttpGetActiveClient(new IntPtr(invalidServer));
            m_strError = String.Empty;

            // A code of zero leaves the exception at no error, with an empty message and the
            // default HResult.
            if (errorCode == 0)
                m_dwError = 0;
            else
                m_dwError = 0x80040000u | ((uint)errorCode & 0xFFFFu);

            if (m_dwError != 0)
            {
                // HResult becomes the full composed value, which is negative as an int because the
                // top bit is set.
                HResult = (int)m_dwError;

                // The buffer capacity and the length passed to the native call must match, so both
                // use maxErrorString.
                StringBuilder sb = new StringBuilder(maxErrorString);

                // The text is only copied when the call reports a positive length. Zero or a
                // negative result leaves Message empty.
                int nLength = GetErrorString(m_dwError, sb, maxErrorString);
                if (nLength > 0)
                    m_strError = sb.ToString();
            }
        }

        /// <summary>
        /// Uses the library's last error, which is read as unsigned and cast to int before being
        /// masked to its low 16 bits.
        /// </summary>
        private void UpdateError()
        {
            UpdateError((int)InetGetLastError());
        }

        /// <summary>
        /// A handle value of -1 does not refer to any server. It is used so HttpGetActiveClient is
        /// not tied to a specific server.
        /// </summary>
        private const int invalidServer = -1;
        /// <summary>
        /// Maximum error text length in characters. It sets both the StringBuilder capacity and the
        /// limit passed to GetErrorString.
        /// </summary>
        private const int maxErrorString = 128;

        private string m_strError = String.Empty;
        private uint m_nClientId = 0;
        /// <summary>
        /// Full composed error value with the 0x8004 high word, or zero when there is no error.
        /// </summary>
        private uint m_dwError = 0;

        /// <summary>
        /// Imported by ordinal rather than by name. The ordinal and the parameter order must match
        /// the exported function exactly.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity()]
        private static extern int GetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        /// <summary>
        /// Imported by ordinal. It returns the client id that is stored in m_nClientId.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#539", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity()]
        private static extern uint HttpGetActiveClient(IntPtr hServer);

        /// <summary>
        /// Imported by ordinal. It returns the library's last error code, which the parameterless
        /// constructors use.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#58", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity()]
        private static extern uint InetGetLastError();
    }

    public partial class HttpServer : IDisposable
    {
        /// <summary>
        /// Event handler for the OnAuthenticate event.
        /// </summary>
        public delegate void OnAuthenticateEventHandler(object sender, AuthenticateEventArgs e);

        /// <summary>
        /// Event handler for the OnCommand event.
        /// </summary>
        public delegate void OnCommandEventHandler(object sender, CommandEventArgs e);

        /// <summary>
        /// Event handler for the OnConnect event.
        /// </summary>
        public delegate void OnConnectEventHandler(object sender, ConnectEventArgs e);

        /// <summary>
        /// Event handler for the OnDisconnect event.
        /// </summary>
        public delegate void OnDisconnectEventHandler(object sender, DisconnectEventArgs e);

        /// <summary>
        /// Event handler for the OnDownload event.
        /// </summary>
        public delegate void OnDownloadEventHandler(object sender, DownloadEventArgs e);

        /// <summary>
        /// Event handler for the OnError event.
        /// </summary>
        public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);

        /// <summary>
        /// Event handler for the OnExecute event.
        /// </summary>
        public delegate void OnExecuteEventHandler(object sender, ExecuteEventArgs e);

        /// <summary>
        /// Event handler for the OnResult event.
        /// </summary>
        public delegate void OnResultEventHandler(object sender, ResultEventArgs e);

        /// <summary>
        /// Event handler for the OnTimeout event.
        /// </summary>
        public delegate void OnTimeoutEventHandler(object sender, TimeoutEventArgs e);

        /// <summary>
        /// Event handler for the OnUpload event.
        /// </summary>
        public delegate void OnUploadEventHandler(object sender, UploadEventArgs e);

        /// <summary>
        /// Local network address array.
        /// </summary>
        public class AdapterAddressArray
        {
            /// <summary>
            /// Refers back to the owning server, whose cached adapter list is read.
            /// </summary>
            private HttpServer server;

            internal AdapterAddressArray(HttpServer o)
            {
                server = o;
            }

            public string this[int index]
            {
                get
                {
                    // Enumerates, or reuses the cached list, before the bounds check, so Count and
                    // the indexer always agree.
                    server.EnumNetworkAdapters();
                    if (index < 0 || index >= server.m_nAdapterCount)
                        throw new IndexOutOfRangeException();
                    return server.m_strAdapterList[index];
                }
            }

            public int Count
            {
                get { return server.EnumNetworkAdapters(); }
            }
        }

        /// <summary>
        /// The OnAuthenticate event provides the client's authentication credentials.
        /// </summary>
        public class AuthenticateEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strHostName = String.Empty;
            internal string m_strPassword = String.Empty;
            internal string m_strUserName = String.Empty;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// A value which identifies the host name provided by the client.
            /// </summary>
            public string HostName
            {
                get { return m_strHostName; }
            }

            /// <summary>
            /// A value which identifies the password provided by the client.
            /// </summary>
            public string Password
            {
                get { return m_strPassword; }
            }

            /// <summary>
            /// A value which identifies the user name supplied by the client.
            /// </summary>
            public string UserName
            {
                get { return m_strUserName; }
            }
        }

        /// <summary>
        /// The OnCommand event is generated on the server when a command has been received.
        /// </summary>
        public class CommandEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strCommand = String.Empty;
            internal string m_strResource = String.Empty;
            internal string m_strParameters = String.Empty;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// A value which identifies the command sent by the client.
            /// </summary>
            public string Command
            {
                get { return m_strCommand; }
            }

            /// <summary>
            /// A value which identifies the resource requested by the client.
            /// </summary>
            public string Resource
            {
                get { return m_strResource; }
            }

            /// <summary>
            /// A value which identifies the query parameters sent by the client.
            /// </summary>
            public string Parameters
            {
                get { return m_strParameters; }
            }
        }

        /// <summary>
        /// The OnConnect event is generated on the server when a client connects.
        /// </summary>
        public class ConnectEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strAddress = String.Empty;

            /// <summary>
            /// The remote IP address of the client connection.
            /// </summary>
            public string ClientAddress
            {
                get { return m_strAddress; }
            }

            /// <summary>
            /// An integer which uniquely identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }
        }

        /// <summary>
        /// The OnDisconnect event is generated on the server when a client disconnects.
        /// </summary>
        public class DisconnectEventArgs : EventArgs
        {
            internal uint m_nClientId;

            /// <summary>
            /// An integer which uniquely identifies the disconnected client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }
        }

        /// <summary>
        /// The OnDownload event is generated on the server after a client has downloaded a file from the server.
        /// </summary>
        public class DownloadEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strFileName = String.Empty;
            internal ulong m_ulFileSize;

            /// <summary>
            /// An integer which uniquely identifies the client connection that requested the file transfer.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// Specifies the name of the file that has been downloaded.
            /// </summary>
            public string FileName
            {
                get { return m_strFileName; }
            }

            /// <summary>
            /// Specifies the number of bytes that have been downloaded.
            /// </summary>
            public long FileSize
            {
                get { return (long)m_ulFileSize; }
            }
        }

        /// <summary>
        /// The OnError event is generated when an error is reported.
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal uint m_dwErrorCode;
            internal string m_strDescription = String.Empty;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// The error condition that has occurred.
            /// </summary>
            public ErrorCode Error
            {
                // The facility bits are masked off so the value matches the ErrorCode members.
                get { return (ErrorCode)(m_dwErrorCode & 0xffff); }
            }

            /// <summary>
            /// Specifies a complete description of the error that has occurred.
            /// </summary>
            public string Description
            {
                get { return m_strDescription; }
            }
        }

        /// <summary>
        /// The OnExecute event is generated on the server after a client has requested the server execute a program.
        /// </summary>
        public class ExecuteEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strResource = String.Empty;
            internal string m_strParameters = String.Empty;
            internal string m_strOutput = String.Empty;
            internal uint m_dwExitCode;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// Specifies the exit code provided by the program.
            /// </summary>
            public int ExitCode
            {
                get { return (int)m_dwExitCode; }
            }

            /// <summary>
            /// Specifies the resource that named the program that was executed.
            /// </summary>
            public string Resource
            {
                get { return m_strResource; }
            }

            /// <summary>
            /// Specifies the query parameters passed to the program.
            /// </summary>
            public string Parameters
            {
                get { return m_strParameters; }
            }

            /// <summary>
            /// Specifies a string containing information provided by the program.
            /// </summary>
            public string Output
            {
                get { return m_strOutput; }
            }
        }

        /// <summary>
        /// The OnResult event is generated after a client has sent a command to the server.
        /// </summary>
        public class ResultEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strCommand = String.Empty;
            internal string m_strResource = String.Empty;
            internal int m_nResultCode;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// A value which identifies the command sent by the client.
            /// </summary>
            public string Command
            {
                get { return m_strCommand; }
            }

            /// <summary>
            /// A value which identifies the resource requested by the client.
            /// </summary>
            public string Resource
            {
                get { return m_strResource; }
            }

            /// <summary>
            /// The result code returned by the server for the command.
            /// </summary>
            public int ResultCode
            {
                get { return m_nResultCode; }
            }
        }

        /// <summary>
        /// The OnTimeout event is generated on the server after a client has exceeded the inactivity timeout.
        /// </summary>
        public class TimeoutEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal uint m_nElapsed;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// The number of seconds that the client has been idle.
            /// </summary>
            public int Elapsed
            {
                get { return (int)m_nElapsed; }
            }
        }

        /// <summary>
        /// The OnUpload event is generated on the server after a client has uploaded the file to the server.
        /// </summary>
        public class UploadEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strFileName = String.Empty;
            internal ulong m_ulFileSize;

            /// <summary>
            /// An integer which uniquely identifies the client connection that requested the file transfer.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// Specifies the name of the file that has been uploaded.
            /// </summary>
            public string FileName
            {
                get { return m_strFileName; }
            }

            /// <summary>
            /// Specifies the number of bytes that have been uploaded.
            /// </summary>
            public long FileSize
            {
                get { return (long)m_ulFileSize; }
            }
        }

        /// <summary>
        /// Specifies the runtime license key for the component, as an assembly level attribute:
        /// [assembly: HttpServer.RuntimeLicense("...")].
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=true)]
        public class RuntimeLicenseAttribute : System.Attribute
        {
            private string m_strLicenseKey = String.Empty;

            /// <summary>
            /// Constructor for the RuntimeLicense attribute.
            /// </summary>
            /// <param name="licenseKey">The license key assigned to the component.</param>
            public RuntimeLicenseAttribute(string licenseKey)
            {
                // A null key stays empty. Other keys are trimmed so stray whitespace in the
                // attribute does not fail validation.
                if (licenseKey != null)
                    m_strLicenseKey = licenseKey.Trim();
            }

            /// <summary>
            /// The license key assigned to the component.
            /// </summary>
            public string LicenseKey
            {
                set
                {
                    // Null is stored as empty, so LicenseKey never returns null.
                    if (value == null)
                        m_strLicenseKey = String.Empty;
                    else
                        m_strLicenseKey = value.Trim();
                }

                get { return m_strLicenseKey; }
            }
        }

        /// <summary>
        /// Laid out to match the native 16-byte GUID form: a 4-byte field, two 2-byte fields and an
        /// 8-byte array. Data4 must hold exactly 8 bytes when marshaled.
        /// </summary>
        private struct Guid
        {
            public int Data1;
            public short Data2;
            public short Data3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data4;
        }

        /// <summary>
        /// Fixed-size credentials block passed to the native library. The three strings are inline
        /// buffers of 64 UTF-16 characters, so longer values are cut off.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HttpClientCredentials
        {
            /// <summary>
            /// Size of the structure, which the caller is expected to fill before passing it.
            /// </summary>
            public uint dwSize;
            public uint dwFlags;
            public uint nAuthType;
            public uint nHostPort;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szHostName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szUserName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szPassword;
        }

        /// <summary>
        /// Request layout shared with the native library. Field order and types must not change.
        /// The IntPtr fields point to native strings, so their size follows the process bitness.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HttpRequest
        {
            public uint dwSize;
            public uint dwFlags;
            public uint dwVersion;
            public uint dwAccess;
            /// <summary>
            /// Fixed fields sit before the pointers. Reordering them changes the offset of every
            /// pointer that follows.
            /// </summary>
            public uint dwLength;
            public uint dwReserved;
            public uint nHostId;
            public uint nHostPort;
            public IntPtr lpszCommand;
            public IntPtr lpszHostName;
            public IntPtr lpszUserName;
            public IntPtr lpszPassword;
            public IntPtr lpszResource;
            public IntPtr lpszParameters;
            public IntPtr lpszDirectory;
            public IntPtr lpszPathInfo;
            public IntPtr lpszProgram;
            public IntPtr lpszScriptFile;
            public IntPtr lpszLocalFile;
            public IntPtr lpszMediaType;
        }

        /// <summary>
        /// Response layout shared with the native library. The reason and media type are pointers
        /// to native strings, not managed strings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HttpResponse
        {
            public uint dwSize;
            public uint dwFlags;
            public uint dwVersion;
            public uint dwReserved;
            public uint nExpires;
            public uint nResultCode;
            public IntPtr lpszReason;
            public IntPtr lpszMediaType;
        }

        /// <summary>
        /// Callback signature the native library uses to raise events. A delegate passed to native
        /// code must stay referenced while the library can still call it, or it may be garbage
        /// collected.
        /// </summary>
        private delegate void HttpServerEventDelegate(IntPtr hServer, uint nClientId, uint nEventId, uint dwError, IntPtr dwParam);

        /// <summary>
        /// Transfer progress layout. The file name is an inline buffer of 260 characters, and
        /// longer paths are cut off.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HttpServerTransfer
        {
            public uint dwSize;
            public uint dwReserved;
            public uint dwFileAccess;
            public uint dwTimeElapsed;
            /// <summary>
            /// Byte count is 64-bit, so transfers larger than 4 GB are counted correctly.
            /// </summary>
            public ulong uiBytesCopied;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szFileName;
        }

        /// <summary>
        /// Holds either address family in one 16-byte buffer. ipNumber must hold exactly 16 bytes
        /// when marshaled.
        /// </summary>
        private struct InternetAddress
        {
            public int ipFamily;    // address family (IPv4 or IPv6)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ipNumber; // 128-bit address value
        }

        /// <summary>
        /// Client file access control flags
        /// </summary>
        public enum FileAccess
        {
            /// <summary>
            /// No access to files within the current folder
            /// </summary>
            None = 0,
            /// <summary>
            /// Permit read access to files within the current folder
            /// </summary>
            Read = 0x0001,
            /// <summary>
            /// Permit write access to files within the current folder
            /// </summary>
            Write = 0x0002,
            /// <summary>
            /// Permit execute access to files within the current folder
            /// </summary>
            Execute = 0x0004,
            /// <summary>
            /// Permit listing of files within the current folder
            /// </summary>
            List = 0x0008,
            /// <summary>
            /// Restrict access to the parent path of the current directory
            /// </summary>
            Restricted = 0x00100000,
            /// <summary>
            /// Protect the current folder, its files, and all subfolders from being accessed
            /// </summary>
            Protected = 0x00200000,
            /// <summary>
            /// Mask used to set default user and folder access permissions
            /// </summary>
            Default = 0x00800000,
            /// <summary>
            /// No access to files within the current folder (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessNone = None,
            /// <summary>
            /// Permit read access to files within the current folder (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessRead = Read,
            /// <summary>
            /// Permit write access to files within the current folder (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessWrite = Write,
            /// <summary>
            /// Permit execute access to files within the current folder (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessExecute = Execute,
            /// <summary>
            /// Permit listing of files within the current folder (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessList = List,
            /// <summary>
            /// Restrict access to the parent path of the current directory (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessRestricted = Restricted,
            /// <summary>
            /// Protect the current folder, its files, and all subfolders from being accessed (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessProtected = Protected,
            /// <summary>
            /// Mask used to set default user and folder access permissions (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessDefault = Default
        }

        /// <summary>
        /// Log format types
        /// </summary>
        public enum FormatType
        {
            /// <summary>
            /// Request logging is disabled
            /// </summary>
            None = 0,
            /// <summary>
            /// The standard Common Log Format (CLF) used by all HTTP servers
            /// </summary>
            Common = 1,
            /// <summary>
            /// The Common Log Format with two additional fields containing the referring URL and user agent
            /// </summary>
            Combined = 2,
            /// <summary>
            /// An extended format which provides more detailed log information
            /// </summary>
            Extended = 3,
            /// <summary>
            /// Request logging is disabled (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            formatNone = None,
            /// <summary>
            /// The standard Common Log Format (CLF) used by all HTTP servers (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            formatCommon = Common,
            /// <summary>
            /// The Common Log Format with two additional fields containing the referring URL and user agent (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            formatCombined = Combined,
            /// <summary>
            /// An extended format which provides more detailed log information (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            formatExtended = Extended
        }

        /// <summary>
        /// Server configuration passed to the native library. Fields must stay in this order.
        /// Counts and limits come first, then pointers to native strings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HttpServerConfig
        {
            public uint dwSize;
            public uint nMaxClients;
            public uint nMaxClientsPerAddress;
            public uint nMaxRequests;
            public uint nMaxPostSize;
            /// <summary>
            /// Holds a FormatType value stored as unsigned.
            /// </summary>
            public uint nLogFormat;
            public uint nLogLevel;
            public uint nCacheTime;
            public uint nIdleTime;
            public uint nExecTime;
            public IntPtr lpszIdentity;
            public IntPtr lpszHostUuid;
            public IntPtr lpszHostName;
            public IntPtr lpszRootPath;
            public IntPtr lpszTempPath;
            public IntPtr lpszLogFile;
        }

        /// <summary>
        /// Local user access control flags
        /// </summary>
        [Flags]
        public enum UserAccess
        {
            /// <summary>
            /// No access to remote files
            /// </summary>
            None = 0,
            /// <summary>
            /// Allow all commands without restriction
            /// </summary>
            All = 0xFFFF,
            /// <summary>
            /// Permit download of files from the server
            /// </summary>
            Read = 0x0001,
            /// <summary>
            /// Permit upload of files to the server
            /// </summary>
            Write = 0x0002,
            /// <summary>
            /// Permit execution of files stored within the server's root directory
            /// </summary>
            Execute = 0x0004,
            /// <summary>
            /// Permit listing of files and directories
            /// </summary>
            List = 0x0008,
            /// <summary>
            /// Restrict access to the parent path of the current directory
            /// </summary>
            Restricted = 0x00100000,
            /// <summary>
            /// Mask used to set default user and folder access permissions
            /// </summary>
            Default = 0x00800000,
            /// <summary>
            /// No access to remote files (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessNone = None,
            /// <summary>
            /// Allow all commands without restriction (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessAll = All,
            /// <summary>
            /// Permit download of files from the server (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessRead = Read,
            /// <summary>
            /// Permit upload of files to the server (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessWrite = Write,
            /// <summary>
            /// Permit execution of files stored within the server's root directory (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessExecute = Execute,
            /// <summary>
            /// Permit listing of files and directories (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessList = List,
            /// <summary>
            /// Restrict access to the parent path of the current directory (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessRestricted = Restricted,
            /// <summary>
            /// Mask used to set default user and folder access permissions (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            accessDefault = Default
        }

        /// <summary>
        /// Security details of a connection. The two SystemTime fields are embedded inline, so
        /// SystemTime's layout sets the offsets of the pointers after them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SecurityInfo
        {
            public uint dwSize;
            public uint dwProtocol;
            public uint dwCipher;
            public uint dwCipherStrength;
            public uint dwHash;
            public uint dwHashStrength;
            public uint dwKeyExchange;
            public uint dwCertStatus;
            /// <summary>
            /// Embedded by value, 16 bytes each.
            /// </summary>
            public SystemTime stCertIssued;
            public SystemTime stCertExpires;
            public IntPtr lpszCertIssuer;
            public IntPtr lpszCertSubject;
            public IntPtr lpszFingerprint;
        }

        /// <summary>
        /// Client security protocol options
        /// </summary>
        [Flags]
        public enum SecurityProtocols
        {
            /// <summary>
            /// No protocol specified, use the product default
            /// </summary>
            None = 0,
            /// <summary>
            /// Secure Sockets Layer (SSL v2) protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            Ssl2 = 0x00000001,
            /// <summary>
            /// Secure Sockets Layer (SSL v3) protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            Ssl3 = 0x00000002,
            /// <summary>
            /// Transport Layer Security (TLS v1.0) protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            Tls10 = 0x00000004,
            /// <summary>
            /// Transport Layer Security (TLS v1.1) protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            Tls11 = 0x00000008,
            /// <summary>
            /// Transport Layer Security (TLS v1.2) protocol
            /// </summary>
            Tls12 = 0x00000010,
            /// <summary>
            /// Transport Layer Security (TLS v1.3) protocol
            /// </summary>
            Tls13 = 0x00000020,
            /// <summary>
            /// Default secure protocol, Transport Layer Security (TLS v1.2 or v1.3)
            /// </summary>
            Default = (Tls12|Tls13),
            /// <summary>
            /// Unknown secure protocol
            /// </summary>
            Unknown = 0x00001000,
            /// <summary>
            /// No protocol specified, use the product default (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolNone = None,
            /// <summary>
            /// Secure Sockets Layer (SSL v2) protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolSSL2 = Ssl2,
            /// <summary>
            /// Secure Sockets Layer (SSL v3) protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolSSL3 = Ssl3,
            /// <summary>
            /// Transport Layer Security (TLS v1.0) protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolTLS10 = Tls10,
            /// <summary>
            /// Transport Layer Security (TLS v1.1) protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolTLS11 = Tls11,
            /// <summary>
            /// Transport Layer Security (TLS v1.2) protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolTLS12 = Tls12,
            /// <summary>
            /// Transport Layer Security (TLS v1.3) protocol
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolTLS13 = Tls13,
            /// <summary>
            /// Combination of SSL and TLS protocols (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolSSL = (Ssl2|Ssl3),
            /// <summary>
            /// Deprecated secure protocol, Transport Layer Security (TLS v1.0 through v1.3)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolTLS = (Tls10|Tls11|Tls12|Tls13),
            /// <summary>
            /// Deprecated secure protocol, Transport Layer Security (TLS v1.0 through v1.3)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolTLS1 = (Tls10|Tls11|Tls12|Tls13),
            /// <summary>
            /// No protocol specified, use the product default (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolDefault = Default,
            /// <summary>
            /// Unknown secure protocol (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            protocolUnknown = Unknown
        }

        /// <summary>
        /// Server option flags
        /// </summary>
        [Flags]
        public enum ServerOptions
        {
            /// <summary>
            /// No server options, use product defaults
            /// </summary>
            None = 0,
            /// <summary>
            /// Enable multiuser authentication
            /// </summary>
            MultiUser = 0x00000001,
            /// <summary>
            /// Restrict default user access to their home directory
            /// </summary>
            Restricted = 0x00000002,
            /// <summary>
            /// Restrict access to users in the local user database
            /// </summary>
            LocalUser = 0x00000004,
            /// <summary>
            /// Do not list filenames when no default page is available
            /// </summary>
            NoIndex = 0x00000008,
            /// <summary>
            /// Restrict remote access to read-only commands
            /// </summary>
            ReadOnly = 0x00000010,
            /// <summary>
            /// Lock files when they are opened by a remote user
            /// </summary>
            LockFiles = 0x00000040,
            /// <summary>
            /// List filenames with the hidden file attribute
            /// </summary>
            HiddenFiles = 0x00000080,
            /// <summary>
            /// Start as a secure server (HTTPS) rather than a standard server
            /// </summary>
            Secure = 0x00001000,
            /// <summary>
            /// Start as a standard server (HTTP) if secure server (HTTPS) attempt fails
            /// </summary>
            SecureFallback = 0x00008000,
            /// <summary>
            /// No server options, use product defaults (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionNone = None,
            /// <summary>
            /// Enable multiuser authentication (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionMultiUser = MultiUser,
            /// <summary>
            /// Restrict default user access to their home directory (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionRestricted = Restricted,
            /// <summary>
            /// Restrict access to users in the local user database (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionLocalUser = LocalUser,
            /// <summary>
            /// Do not list filenames when no default page is available (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionNoIndex = NoIndex,
            /// <summary>
            /// Restrict remote access to read-only commands (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionReadOnly = ReadOnly,
            /// <summary>
            /// Lock files when they are opened by a remote user (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionLockFiles = LockFiles,
            /// <summary>
            /// List filenames with the hidden file attribute (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionHiddenFiles = HiddenFiles,
            /// <summary>
            /// Start as a secure server (HTTPS) rather than a standard server (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionSecure = Secure,
            /// <summary>
            /// Start as a standard server (HTTP) if secure server (HTTPS) attempt fails (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            optionSecureFallback = SecureFallback
        }

        /// <summary>
        /// Server priority
        /// </summary>
        [Flags]
        public enum ServerPriority
        {
            /// <summary>
            /// This priority is only used when a client is idle
            /// </summary>
            Background = 0,
            /// <summary>
            /// This priority is used when the primary purpose of the application is not transferring data.
            /// </summary>
            Low = 1,
            /// <summary>
            /// This priority is used by default if it is not specified when the client is created.
            /// </summary>
            Normal = 2,
            /// <summary>
            /// This is the highest priority that can be specified by an application.
            /// </summary>
            High = 3,
            /// <summary>
            /// This priority is reserved for the use of the library.
            /// </summary>
            Critical = 4,
            /// <summary>
            /// Invalid server priority
            /// </summary>
            Invalid = -1,
            /// <summary>
            /// This priority is used by default if it is not specified when the client is created.
            /// </summary>
            Default = Normal,
            /// <summary>
            /// This priority is only used when a client is idle
            /// </summary>
            Lowest = Background,
            /// <summary>
            /// This is the highest priority that can be specified by an application.
            /// </summary>
            Highest = Critical,
            /// <summary>
            /// This priority is only used when a client is idle (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            priorityBackground = Background,
            /// <summary>
            /// This priority is used when the primary purpose of the application is not transferring data. (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            priorityLow = Low,
            /// <summary>
            /// This priority is used by default if it is not specified when the client is created (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            priorityNormal = Normal,
            /// <summary>
            /// This is the highest priority that can be specified by an application (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            priorityHigh = High,
            /// <summary>
            /// This priority is reserved for the use of the library (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            priorityCritical = Critical,
            /// <summary>
            /// Invalid server priority (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            priorityInvalid = Invalid,
            /// <summary>
            /// This priority is used by default if it is not specified when the client is created (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            priorityDefault = Default,
            /// <summary>
            /// This priority is only used when a client is idle (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            priorityLowest = Lowest,
            /// <summary>
            /// This is the highest priority that can be specified by an application (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            priorityHighest = Highest
        }

        /// <summary>
        /// Eight 16-bit fields in the same order as the Win32 SYSTEMTIME structure, 16 bytes in
        /// total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SystemTime
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        /// <summary>
        /// Trace options
        /// </summary>
        [Flags]
        public enum TraceOptions
        {
            /// <summary>
            /// Trace all function calls from all DLLs loaded in the process
            /// </summary>
            Info = 0x00000000,
            /// <summary>
            /// Trace only those exported functions that return a value indicating failure
            /// </summary>
            Error = 0x00000001,
            /// <summary>
            /// Trace only those exported function calls that generate warning messages
            /// </summary>
            Warning = 0x00000002,
            /// <summary>
            /// Trace network data in hexadecimal format
            /// </summary>
            HexDump = 0x00000004,
            /// <summary>
            /// Do not format data as hexadecimal
            /// </summary>
            Truncate = 0x00000008,
            /// <summary>
            /// Trace all function calls made by the current process
            /// </summary>
            Process = 0x00001000,
            /// <summary>
            /// Default logging options
            /// </summary>
            Default = (Process | HexDump),
            /// <summary>
            /// Trace all function calls from all DLLs loaded in the process (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            traceInfo = Info,
            /// <summary>
            /// Trace only those exported functions that return a value indicating failure (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            traceError = Error,
            /// <summary>
            /// Trace only those exported function calls that generate warning messages (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            traceWarning = Warning,
            /// <summary>
            /// Trace network data in hexadecimal format (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            traceHexDump = HexDump,
            /// <summary>
            /// Trace network data in hexadecimal format (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            traceTruncate = HexDump,
            /// <summary>
            /// Trace all function calls made by the current process (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            traceProcess = Process,
            /// <summary>
            /// Trace network data in hexadecimal format (deprecated)
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete()]
            traceDefault = HexDump
        }
    }
}
