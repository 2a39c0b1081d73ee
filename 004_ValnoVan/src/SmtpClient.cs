/*
 * Wraps a native SMTP client library in one managed class. Public properties gather host, port,
 * credentials, security, threading and trace settings into private fields, and Connect turns them
 * into a native session handle kept in m_hClient. Most operations pass that handle to an imported
 * native function and send a -1 result through Error. Error records the code, raises OnError,
 * OnCancel or OnTimeout, and throws SmtpClientException when ThrowError is set. A delegate
 * registered during Connect carries native connect, disconnect, command and progress notifications
 * back into the public events. The constructor or Initialize checks an optional license key and
 * initializes the native class, and Disconnect, Reset, Uninitialize and Dispose tear the session,
 * message window and trace down again.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

namespace ValnoVan
{
    /// <summary>
    /// Holds at most one native session handle and one optional message window at a time. Connect
    /// closes any previous handle before opening a new one. IDisposable lets callers release both,
    /// plus trace and native class initialization, without waiting for the finalizer.
    /// </summary>
    public class SmtpClient : IDisposable
    {
        /// <summary>
        /// The constructor and Initialize() look for this attribute on the calling assembly and
        /// pass its key to ValidateLicense and SmtpInitializeClass. AllowMultiple is false, so
        /// GetCustomAttribute finds at most one instance per assembly.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
        public class RuntimeLicenseAttribute : System.Attribute
        {
            /// <summary>
            /// Starts as String.Empty, and both the constructor and the setter turn null into
            /// empty, so LicenseKey never returns null. Callers can test Length without a null
            /// check.
            /// </summary>
            private string m_strLicenseKey = String.Empty;

            /// <summary>
            /// Surrounding whitespace is trimmed, so a key written with padding validates the same
            /// as the bare key. A null argument leaves the empty default in place.
            /// </summary>
            public RuntimeLicenseAttribute(string licenseKey)
            {
                if (licenseKey != null)
                    m_strLicenseKey = licenseKey.Trim();
            }

            public string LicenseKey
            {
                get { return m_strLicenseKey; }

                // Applies the same rules as the constructor: null becomes empty and anything else
                // is trimmed.
                set
                {
                    if (value == null)
                        m_strLicenseKey = String.Empty;
                    else
                        m_strLicenseKey = value.Trim();
                }
            }
        }

        /// <summary>
        /// SmtpClient reads this attribute in its constructor and in Reset. When it asks for
        /// FreeThread, the client sets the smtpOptionFreeThread bit in m_dwOptions, which Connect
        /// then passes to the native connect call.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
        public class ThreadModelAttribute : System.Attribute
        {
            /// <summary>
            /// Uses the same numeric values as the public ThreadingModel enum, so the constructor
            /// and Reset can cast between the two without changing meaning.
            /// </summary>
            public enum Model
            {
                SingleThread = 0,
                FreeThread = 1
            }

            private Model m_threadModel;

            /// <summary>
            /// Any value other than SingleThread is normalized to FreeThread. For example, (Model)7
            /// is stored as FreeThread, so ThreadModel only ever returns one of the two named
            /// members.
            /// </summary>
            public ThreadModelAttribute(Model threadModel)
            {
                m_threadModel = threadModel;
                if (m_threadModel != Model.SingleThread)
                    m_threadModel = Model.FreeThread;
            }

            public Model ThreadModel
            {
                get { return m_threadModel; }

                // Repeats the constructor's normalization so a later assignment cannot bring back
                // an out-of-range value.
                set
                {
                    m_threadModel = value;
                    if (m_threadModel != Model.SingleThread)
                        m_threadModel = Model.FreeThread;
                }
            }
        }

        /// <summary>
        /// Owns no storage. It is a view over the owning client's m_strRecipients array and
        /// m_nRecipients count, and reads them on every access. When Reset replaces the array, this
        /// view therefore sees the new one at once. The SendMessage overloads without explicit
        /// addresses use its ToString result as the recipient argument.
        /// </summary>
        public class RecipientArray
        {
            private readonly SmtpClient smtpClient;

            /// <summary>
            /// Internal, so only SmtpClient creates an instance; its constructor does so once and
            /// stores it in the readonly Recipient field.
            /// </summary>
            internal RecipientArray(SmtpClient o) { smtpClient = o; }

            public string this[int index]
            {
                get
                {
                    string address = String.Empty;

                    // Valid read indices run from 0 to Count inclusive. Reading at Count returns
                    // an empty string instead of throwing. With Count 2, index 2 yields "" and
                    // index 3 throws IndexOutOfRangeException.
                    if (index < 0 || index > smtpClient.m_nRecipients)
                        throw new IndexOutOfRangeException();

                    if (index < smtpClient.m_nRecipients)
                        address = smtpClient.m_strRecipients[index];

                    return address;
                }

                set
                {
                    // A null value throws before any state changes, so the count and array stay as
                    // they were.
                    if (value == null)
                        throw new NullReferenceException();

                    // A write may replace an existing entry or append at exactly Count, and must
                    // also stay below maxRecipients (100). With Count 3, index 3 appends and makes
                    // Count 4, while index 5 throws. With Count 100, index 100 passes the first
                    // check but fails the second.
                    if (index < 0 || index > smtpClient.m_nRecipients)
                        throw new IndexOutOfRangeException();

                    if (index >= maxRecipients)
                        throw new IndexOutOfRangeException();

                    // Only a write at exactly Count grows the list, which keeps the valid entries
                    // contiguous from index 0.
                    if (index == smtpClient.m_nRecipients)
                        smtpClient.m_nRecipients++;

                    // The value is trimmed but, unlike Add, not checked for duplicates. A
                    // whitespace-only value is stored as an empty string, which ToString then
                    // skips.
                    smtpClient.m_strRecipients[index] = value.Trim();
                }
            }

            public int Count
            {
                get { return smtpClient.m_nRecipients; }
            }

            /// <summary>
            /// Returns true when the address is stored or already present. Returns false for blank
            /// input or a full list. In neither false case is Error called, so no event fires and
            /// nothing is thrown.
            /// </summary>
            public bool Add(string address)
            {
                string recipient = String.Empty;

                // Null and whitespace-only input both end up as an empty recipient and are
                // rejected just below.
                if (address != null)
                    recipient = address.Trim();

                if (recipient.Length == 0)
                    return false;

                // The comparison ignores case, so a duplicate is found regardless of letter case.
                // The matching entry is overwritten with the new spelling and true is returned
                // without growing the list.
                for (int index = 0; index < smtpClient.m_nRecipients; index++)
                {
                    if (String.Compare(recipient, smtpClient.m_strRecipients[index], true) == 0)
                    {
                        smtpClient.m_strRecipients[index] = recipient;
                        return true;
                    }
                }

                // The capacity check comes after the duplicate scan, so re-adding an existing
                // address still succeeds when the list is full.
                if (smtpClient.m_nRecipients >= maxRecipients)
                    return false;

                smtpClient.m_strRecipients[smtpClient.m_nRecipients] = recipient;
                smtpClient.m_nRecipients++;
                return true;
            }

            /// <summary>
            /// Only the count is reset. The old strings stay in the array until later writes
            /// overwrite them, but the indexer and ToString never read past Count, so they are not
            /// visible.
            /// </summary>
            public void Clear()
            {
                smtpClient.m_nRecipients = 0;
            }

            /// <summary>
            /// Joins the first Count entries with commas and no spaces, skipping empty ones.
            /// Entries "a", "", "b" give "a,b". The result is empty when there are no non-empty
            /// entries.
            /// </summary>
            public override string ToString()
            {
                string strAddresses = String.Empty;

                for (int index = 0; index < smtpClient.m_nRecipients; index++)
                {
                    if (smtpClient.m_strRecipients[index].Length > 0)
                    {
                        if (strAddresses.Length > 0)
                            strAddresses += ",";
                        strAddresses += smtpClient.m_strRecipients[index];
                    }
                }
                return strAddresses;
            }
        }

        /// <summary>
        /// Filled by Fire_OnCommand through the internal fields. The code and text come from
        /// SmtpGetResultCode and SmtpGetResultString at the moment the native command event
        /// arrives.
        /// </summary>
        public class CommandEventArgs : System.EventArgs
        {
            internal int m_nResult = 0;
            public int ResultCode
            {
                get { return m_nResult; }
            }

            internal string m_strResult = String.Empty;
            public string ResultString
            {
                get { return m_strResult; }
            }
        }

        /// <summary>
        /// Values are the low 16 bits of the codes this class records. Internally a code is ORed
        /// with 0x80040000 before it is stored in m_dwLastError. LastError and Fire_OnError mask
        /// the stored value with 0xFFFF to map it back, so InvalidLicense 0x2EE1 is stored as
        /// 0x80042EE1 and reported again as InvalidLicense.
        /// </summary>
        public enum ErrorCode : int
        {
            None = 0,
            NotHandleOwner = 0x2711,
            FileNotFound = 0x2712,
            FileNotCreated = 0x2713,
            OperationCanceled = 0x2714,
            InvalidFileType = 0x2715,
            InvalidDevice = 0x2716,
            TooManyParameters = 0x2717,
            InvalidFileName = 0x2718,
            InvalidFileHandle = 0x2719,
            FileReadFailed = 0x271A,
            FileWriteFailed = 0x271B,
            OutOfMemory = 0x271C,
            AccessDenied = 0x271D,
            InvalidParameter = 0x271E,
            ClipboardUnavailable = 0x271F,
            ClipboardEmpty = 0x2720,
            FileEmpty = 0x2721,
            FileExists = 0x2722,
            EndOfFile = 0x2723,
            DeviceNotFound = 0x2724,
            DirectoryNotFound = 0x2725,
            InvalidBuffer = 0x2726,
            BufferTooSmall = 0x2727,
            NoHandles = 0x2728,
            OperationWouldBlock = 0x2733,
            OperationInProgress = 0x2734,
            AlreadyInProgress = 0x2735,
            InvalidHandle = 0x2736,
            InvalidAddress = 0x2737,
            InvalidSize = 0x2738,
            InvalidProtocol = 0x2739,
            ProtocolNotAvailable = 0x273A,
            ProtocolNotSupported = 0x273B,
            SocketNotSupported = 0x273C,
            InvalidOption = 0x273D,
            ProtocolFamily = 0x273E,
            ProtocolAddress = 0x273F,
            AddressInUse = 0x2740,
            AddressUnavailable = 0x2741,
            NetworkUnavailable = 0x2742,
            NetworkUnreachable = 0x2743,
            NetworkReset = 0x2744,
            ConnectionAborted = 0x2745,
            ConnectionReset = 0x2746,
            OutOfBuffers = 0x2747,
            AlreadyConnected = 0x2748,
            NotConnected = 0x2749,
            ConnectionShutdown = 0x274A,
            OperationTimeout = 0x274C,
            ConnectionRefused = 0x274D,
            HostUnavailable = 0x2750,
            HostUnreachable = 0x2751,
            TooManyProcesses = 0x2753,
            TooManyThreads = 0x2755,
            TooManySessions = 0x2756,
            InternalFailure = 0x2762,
            NetworkNotReady = 0x276B,
            InvalidVersion = 0x276C,
            NetworkNotInitialized = 0x276D,
            RemoteShutdown = 0x2775,
            InvalidHostName = 0x2AF9,
            HostNameNotFound = 0x2AFA,
            HostNameRefused = 0x2AFB,
            HostNameNotResolved = 0x2AFC,
            InvalidLicense = 0x2EE1,
            ProductNotLicensed = 0x2EE2,
            NotImplemented = 0x2EE3,
            UnknownLocalhost = 0x2EE4,
            InvalidHostAddress = 0x2EE5,
            InvalidServicePort = 0x2EE6,
            InvalidServiceName = 0x2EE7,
            InvalidEventId = 0x2EE8,
            OperationNotBlocking = 0x2EE9,
            SecurityNotInitialized = 0x2F45,
            SecurityContext = 0x2F46,
            SecurityCredentials = 0x2F47,
            SecurityCertificate = 0x2F48,
            SecurityDecryption = 0x2F49,
            SecurityEncryption = 0x2F4A,
            OperationNotSupported = 0x2FA5,
            InvalidProtocolVersion = 0x2FA6,
            NoServerResponse = 0x2FA7,
            InvalidServerResponse = 0x2FA8,
            UnexpectedServerResponse = 0x2FA9,
            ServerTransactionFailed = 0x2FAA,
            ServiceUnavailable = 0x2FAB,
            ServiceNotReady = 0x2FAC,
            ServerResyncFailed = 0x2FAD,
            InvalidProxyType = 0x2FAE,
            ProxyRequired = 0x2FAF,
            InvalidProxyLogin = 0x2FB0,
            ProxyResyncFailed = 0x2FB1,
            InvalidCommand = 0x2FB2,
            InvalidCommandParameter = 0x2FB3,
            InvalidCommandSequence = 0x2FB4,
            CommandNotImplemented = 0x2FB5,
            CommandNotAuthorized = 0x2FB6,
            CommandAborted = 0x2FB7,
            OptionNotSupported = 0x2FB8,
            RequestNotCompleted = 0x2FB9,
            InvalidUserName = 0x2FBA,
            InvalidPassword = 0x2FBB,
            InvalidAuthenticationType = 0x2FBE,
            AuthenticationRequired = 0x2FBF,
            AlreadyAuthenticated = 0x2FC1,
            AuthenticationFailed = 0x2FC2,
            InvalidMessagePart = 0x2FFA,
            InvalidMessageHeader = 0x2FFB,
            InvalidMessageBoundary = 0x2FFC,
            NoFileAttachment = 0x2FFD,
            UnknownFileType = 0x2FFE,
            DataNotEncoded = 0x2FFF,
            DataNotDecoded = 0x3000,
            FileNotEncoded = 0x3001,
            FileNotDecoded = 0x3002,
            NoMessageText = 0x3003,
            InvalidCharacterSet = 0x3004,
            InvalidEncodingType = 0x3005,
            InvalidMessageNumber = 0x3006,
            NoReturnAddress = 0x3007,
            NoValidRecipients = 0x3008,
            InvalidRecipient = 0x3009,
            RelayNotAuthorized = 0x300A,
            InvalidDomain = 0x300F,
            InvalidSender = 0x3010,
            MessageNotDelivered = 0x3011,
            EndOfMessageData = 0x3012,
            InvalidMessageSize = 0x3013,
            MessageNotCreated = 0x3014,
            NoMoreMailboxes = 0x3015,
            InvalidTask = 0x306E,
            TaskActive = 0x306F,
            TaskQueued = 0x3070,
            TaskSuspended = 0x3071,
            TaskFinished = 0x3072,

            /// <summary>
            /// Each prefixed name repeats a value from the names above. EditorBrowsable(Never)
            /// hides them from editor completion, and Obsolete makes the compiler warn where they
            /// are used. Because values coincide, converting a number to ErrorCode cannot tell
            /// which of the two names was meant.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNone = 0,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNotHandleOwner = 0x2711,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorFileNotFound = 0x2712,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorFileNotCreated = 0x2713,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationCanceled = 0x2714,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidFileType = 0x2715,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidDevice = 0x2716,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTooManyParameters = 0x2717,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidFileName = 0x2718,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidFileHandle = 0x2719,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorFileReadFailed = 0x271A,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorFileWriteFailed = 0x271B,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOutOfMemory = 0x271C,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAccessDenied = 0x271D,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidParameter = 0x271E,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorClipboardUnavailable = 0x271F,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorClipboardEmpty = 0x2720,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorFileEmpty = 0x2721,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorFileExists = 0x2722,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorEndOfFile = 0x2723,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorDeviceNotFound = 0x2724,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorDirectoryNotFound = 0x2725,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidBuffer = 0x2726,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorBufferTooSmall = 0x2727,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNoHandles = 0x2728,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationWouldBlock = 0x2733,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationInProgress = 0x2734,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAlreadyInProgress = 0x2735,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidHandle = 0x2736,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidAddress = 0x2737,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidSize = 0x2738,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidProtocol = 0x2739,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProtocolNotAvailable = 0x273A,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProtocolNotSupported = 0x273B,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorSocketNotSupported = 0x273C,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidOption = 0x273D,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProtocolFamily = 0x273E,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProtocolAddress = 0x273F,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAddressInUse = 0x2740,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAddressUnavailable = 0x2741,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkUnavailable = 0x2742,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkUnreachable = 0x2743,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkReset = 0x2744,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorConnectionAborted = 0x2745,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorConnectionReset = 0x2746,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOutOfBuffers = 0x2747,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAlreadyConnected = 0x2748,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNotConnected = 0x2749,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorConnectionShutdown = 0x274A,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationTimeout = 0x274C,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorConnectionRefused = 0x274D,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostUnavailable = 0x2750,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostUnreachable = 0x2751,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTooManyProcesses = 0x2753,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTooManyThreads = 0x2755,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTooManySessions = 0x2756,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInternalFailure = 0x2762,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkNotReady = 0x276B,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidVersion = 0x276C,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkNotInitialized = 0x276D,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorRemoteShutdown = 0x2775,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidHostName = 0x2AF9,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostNameNotFound = 0x2AFA,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostNameRefused = 0x2AFB,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostNameNotResolved = 0x2AFC,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidLicense = 0x2EE1,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProductNotLicensed = 0x2EE2,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNotImplemented = 0x2EE3,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorUnknownLocalhost = 0x2EE4,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidHostAddress = 0x2EE5,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidServicePort = 0x2EE6,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidServiceName = 0x2EE7,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidEventId = 0x2EE8,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationNotBlocking = 0x2EE9,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorSecurityNotInitialized = 0x2F45,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorSecurityContext = 0x2F46,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorSecurityCredentials = 0x2F47,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorSecurityCertificate = 0x2F48,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorSecurityDecryption = 0x2F49,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorSecurityEncryption = 0x2F4A,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationNotSupported = 0x2FA5,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidProtocolVersion = 0x2FA6,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNoServerResponse = 0x2FA7,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidServerResponse = 0x2FA8,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorUnexpectedServerResponse = 0x2FA9,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorServerTransactionFailed = 0x2FAA,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorServiceUnavailable = 0x2FAB,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorServiceNotReady = 0x2FAC,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorServerResyncFailed = 0x2FAD,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidProxyType = 0x2FAE,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProxyRequired = 0x2FAF,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidProxyLogin = 0x2FB0,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProxyResyncFailed = 0x2FB1,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidCommand = 0x2FB2,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidCommandParameter = 0x2FB3,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidCommandSequence = 0x2FB4,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorCommandNotImplemented = 0x2FB5,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorCommandNotAuthorized = 0x2FB6,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorCommandAborted = 0x2FB7,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOptionNotSupported = 0x2FB8,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorRequestNotCompleted = 0x2FB9,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidUserName = 0x2FBA,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidPassword = 0x2FBB,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidAuthenticationType = 0x2FBE,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAuthenticationRequired = 0x2FBF,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAlreadyAuthenticated = 0x2FC1,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAuthenticationFailed = 0x2FC2,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidMessagePart = 0x2FFA,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidMessageHeader = 0x2FFB,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidMessageBoundary = 0x2FFC,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNoFileAttachment = 0x2FFD,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorUnknownFileType = 0x2FFE,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorDataNotEncoded = 0x2FFF,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorDataNotDecoded = 0x3000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorFileNotEncoded = 0x3001,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorFileNotDecoded = 0x3002,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNoMessageText = 0x3003,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidCharacterSet = 0x3004,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidEncodingType = 0x3005,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidMessageNumber = 0x3006,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNoReturnAddress = 0x3007,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNoValidRecipients = 0x3008,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidRecipient = 0x3009,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorRelayNotAuthorized = 0x300A,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidDomain = 0x300F,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidSender = 0x3010,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorMessageNotDelivered = 0x3011,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorEndOfMessageData = 0x3012,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidMessageSize = 0x3013,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorMessageNotCreated = 0x3014,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNoMoreMailboxes = 0x3015,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidTask = 0x306E,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTaskActive = 0x306F,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTaskQueued = 0x3070,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTaskSuspended = 0x3071,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTaskFinished = 0x3072
        }

        /// <summary>
        /// Bit flags that combine with OR. Default is Tls12 | Tls13, which is 0x30. The
        /// SecureProtocol setter stores the chosen mask for credential creation at Connect time.
        /// After connecting, the getter reports the protocol from the native security information.
        /// </summary>
        [Flags]
        public enum SecurityProtocols : int
        {
            None = 0x0000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            Ssl2 = 0x0001,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            Ssl3 = 0x0002,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            Tls10 = 0x0004,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            Tls11 = 0x0008,
            Tls12 = 0x0010,
            Tls13 = 0x0020,
            Ssh2 = 0x0200,
            Default = Tls12 | Tls13,
            Unknown = 4096,

            /// <summary>
            /// Prefixed aliases with the same bits. protocolTLS and protocolTLS1 are 0x3C, the sum
            /// of the four Tls bits 0x4 + 0x8 + 0x10 + 0x20. protocolSSL is 0x3, covering both Ssl
            /// bits, and protocolDefault equals Default.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolNone = 0x0000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolSSL2 = 0x0001,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolSSL3 = 0x0002,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolTLS10 = 0x0004,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolTLS11 = 0x0008,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolTLS12 = 0x0010,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolTLS13 = 0x0020,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolSSH1 = 0x00100,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolSSH2 = 0x0200,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolSSL = 0x0003,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolTLS = 0x003C,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolTLS1 = 0x003C,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolSSH = 0x0200,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolDefault = 0x0030,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            protocolUnknown = 4096
        }

        /// <summary>
        /// SecureCipher produces this type by casting SecurityInfo.dwCipher captured at connect
        /// time. Flags lets a value with more than one bit set print as a list of names.
        /// </summary>
        [Flags]
        public enum SecureCipherAlgorithm : int
        {
            None = 0x00000000,
            Rc2 = 0x00000001,
            Rc4 = 0x00000002,
            Rc5 = 0x00000004,
            Des = 0x00000008,
            Des3 = 0x00000010,
            DesX = 0x00000020,
            Aes = 0x00000040,
            Skipjack = 0x00000080,
            Blowfish = 0x00000100,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherNone = 0x00000000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherRC2 = 0x00000001,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherRC4 = 0x00000002,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherRC5 = 0x00000004,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherDES = 0x00000008,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherDES3 = 0x00000010,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherDESX = 0x00000020,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherAES = 0x00000040,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherSkipjack = 0x00000080,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherBlowfish = 0x00000100,
        }

        /// <summary>
        /// SecureHash produces this type by casting SecurityInfo.dwHash. None is what callers see
        /// when no session handle exists.
        /// </summary>
        [Flags]
        public enum SecureHashAlgorithm : int
        {
            None = 0,
            Md5 = 1,
            Sha1 = 2,
            Sha256 = 4,
            Sha384 = 8,
            Sha512 = 16,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashNone = 0,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashMD5 = 1,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashSHA = 2,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashSHA256 = 4,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashSHA384 = 8,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashSHA512 = 16
        }

        /// <summary>
        /// SecureKeyExchange produces this type by casting SecurityInfo.dwKeyExchange.
        /// </summary>
        [Flags]
        public enum SecureKeyAlgorithm : int
        {
            None = 0,
            Rsa = 1,
            KeaDh = 2,
            DiffieHellman = 4,
            EllipticCurveDh = 8,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeNone = 0,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeRSA = 1,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeKEA = 2,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeDH = 4,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeECDH = 8
        }

        /// <summary>
        /// Not a flags type: CertificateStatus casts the single dwCertStatus value to it, and
        /// returns None when there is no session handle.
        /// </summary>
        public enum SecurityCertificate : int
        {
            None = 0,
            Valid = 1,
            NoMatch = 2,
            Expired = 3,
            Revoked = 4,
            Untrusted = 5,
            Invalid = 6,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateNone = 0,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateValid = 1,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateNoMatch = 2,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateExpired = 3,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateRevoked = 4,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateUntrusted = 5,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateInvalid = 6
        }

        /// <summary>
        /// Sequential layout so the native SmtpGetSecurityInformation can fill it in place. The
        /// field order must match the native structure, and callers set dwSize to Marshal.SizeOf
        /// before each call. The pointer fields refer to native strings that CertificateIssuer and
        /// CertificateSubject copy out.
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
            /// Converted to text by ConvertSystemTime for CertificateIssued and CertificateExpires.
            /// A zero year, month or day is treated as "no date".
            /// </summary>
            public SystemTime stCertIssued;
            public SystemTime stCertExpires;
            public IntPtr lpszCertIssuer;   // Address of certificate issuer
            public IntPtr lpszCertSubject;  // Address of certificate subject
            public IntPtr lpszFingerprint;  // Address of public key fingerprint
        }

        /// <summary>
        /// Stored raw in m_nAuthType and passed unchanged to SmtpAuthenticate. Login is 0, so a
        /// fresh or reset client uses it. BearerToken treats Auth2 (3) and Bearer (4) as the token
        /// modes, matching the private smtpAuthXOAuth2 and smtpAuthBearer constants.
        /// </summary>
        [Flags]
        public enum SmtpAuthentication : int
        {
            Login = 0x0000,
            Plain = 0x0001,
            Auth2 = 0x0003,
            Bearer = 0x0004,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            authLogin = 0x0000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            authPlain = 0x0001,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            authXOAuth2 = 0x0003,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            authBearer = 0x0004,
        };

        /// <summary>
        /// The Status property produces this type from SmtpGetStatus. Its values match the private
        /// smtpStatus constants. Unused (0) is returned whenever no session handle exists.
        /// </summary>
        public enum SmtpStatus : int
        {
            Unused = 0,
            Idle = 1,
            Connect = 2,
            Read = 3,
            Write = 4,
            Disconnect = 5,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            statusUnused = 0,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            statusIdle = 1,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            statusConnect = 2,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            statusRead = 3,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            statusWrite = 4,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            statusDisconnect = 5
        };

        /// <summary>
        /// Shares its numeric values with ThreadModelAttribute.Model, so the constructor and Reset
        /// can cast the attribute value straight into this type.
        /// </summary>
        public enum ThreadingModel : int
        {
            SingleThread = 0,
            FreeThread = 1,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            modelSingleThread = 0,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            modelFreeThread = 1
        }

        /// <summary>
        /// Stored in m_dwTraceFlags and passed to SmtpEnableTrace whenever tracing starts or
        /// restarts. Info is 0, so it adds no bits to a combination, and Default has the same value
        /// as HexDump.
        /// </summary>
        [Flags]
        public enum TraceOptions : int
        {
            Info = 0x0000,
            Error = 0x0001,
            Warning = 0x0002,
            HexDump = 0x0004,
            Truncate = 0x0008,
            Process = 0x1000,
            Default = 0x0004,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceInfo = 0x0000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceError = 0x0001,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceWarning = 0x0002,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceHexDump = 0x0004,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceTruncate = 0x0004,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceProcess = 0x1000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceDefault = 0x0004
        }

        /// <summary>
        /// Mirrors the private smtpOption constants bit for bit, so casting between this type and
        /// m_dwOptions keeps every bit. Default and Extended share 0x1, and Secure and ExplicitTls
        /// share 0x1000. The Extended, Secure and FreeThread bits are also tracked by m_bExtended,
        /// m_bSecure and m_threadModel, which the Options setter keeps in step.
        /// </summary>
        [Flags]
        public enum SmtpOptions : int
        {
            None = 0x00000000,
            Default = 0x00000001,
            Extended = 0x00000001,
            Tunnel = 0x00000400,
            TrustedSite = 0x00000800,
            Secure = 0x00001000,
            ExplicitTls = 0x00001000,
            ImplicitTls = 0x00002000,
            SecureFallback = 0x00008000,
            PreferIPv6 = 0x00040000,
            FreeThread = 0x00080000,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionNone = 0x00000000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionDefault = 0x00000001,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionExtended = 0x00000001,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionTunnel = 0x00000400,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionTrustedSite = 0x00000800,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionSecure = 0x00001000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionExplicitSSL = 0x00001000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionImplicitSSL = 0x00002000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionSecureFallback = 0x00008000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionPreferIPv6 = 0x00040000,
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionFreeThread = 0x0080000
        }

        /// <summary>
        /// Filled by SmtpGetAddress, SmtpGetHostAddress and SmtpGetLocalAddress, and read by
        /// SmtpFormatAddress and SmtpGetHostName. ipNumber is marshaled as 16 inline bytes, enough
        /// to hold an IPv6 address. Its array is left null here and created by the marshaler.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct InternetAddress
        {
            public int ipFamily;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ipNumber;
        }

        /// <summary>
        /// Filled by SmtpGetTransferStatus during a progress event. Only the total and copied byte
        /// counts are forwarded to Fire_OnProgress.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SmtpTransferStatus
        {
            public uint dwBytesTotal;
            public uint dwBytesCopied;
            public uint dwBytesPerSecond;
            public uint dwTimeElapsed;
            public uint dwTimeEstimated;
        }

        /// <summary>
        /// Eight 16-bit fields in the field order of the Win32 SYSTEMTIME structure, so it can sit
        /// inline inside SecurityInfo.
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
        /// Fire_OnError stores only the low 16 bits in m_nErrorCode, so Error casts directly to a
        /// named ErrorCode member instead of the combined internal value.
        /// </summary>
        public class ErrorEventArgs : System.EventArgs
        {
            internal int m_nErrorCode = 0;
            public ErrorCode Error
            {
                get { return (ErrorCode)m_nErrorCode; }
            }

            internal string m_strDescription = String.Empty;
            public string Description
            {
                get { return m_strDescription; }
            }
        }

        /// <summary>
        /// Counts arrive as uint and are cast to int in the getters. In the default unchecked
        /// context, a count above int.MaxValue shows up as a negative number.
        /// </summary>
        public class ProgressEventArgs : System.EventArgs
        {
            internal uint m_nBytesCopied = 0;
            public int BytesCopied
            {
                get { return (int)m_nBytesCopied; }
            }

            internal uint m_nBytesTotal = 0;
            public int BytesTotal
            {
                get { return (int)m_nBytesTotal; }
            }

            internal int m_nPercent = 0;
            public int Percent
            {
                get { return m_nPercent; }
            }
        }

        public delegate void OnCommandEventHandler(object sender, CommandEventArgs e);
        public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);
        public delegate void OnProgressEventHandler(object sender, ProgressEventArgs e);

        /// <summary>
        /// The signature the native library uses to call back. Connect keeps the instance in
        /// m_eventHandler so the delegate stays reachable for the garbage collector while native
        /// code holds its function pointer.
        /// </summary>
        private delegate void SmtpEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);

        /// <summary>
        /// Raised synchronously on whatever thread runs SmtpEventHandler or the failing method.
        /// OnCancel and OnTimeout stand in for OnError for those two error codes.
        /// </summary>
        public event EventHandler OnCancel;
        public event OnCommandEventHandler OnCommand;
        public event EventHandler OnConnect;
        public event EventHandler OnDisconnect;
        public event OnErrorEventHandler OnError;
        public event OnProgressEventHandler OnProgress;
        public event EventHandler OnTimeout;

        /// <summary>
        /// The hidden public constants give the standard and secure SMTP ports and the initial
        /// timeout. smtpTimeout also seeds m_nTimeout in the field initializer and in Reset.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int smtpPortDefault = 25;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int smtpPortSecure = 465;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int smtpTimeout = 20;

        /// <summary>
        /// m_hClient holds -1 when no session exists. Nearly every method compares against this
        /// value, and SmtpAsyncConnect returns it on failure. invalidWindow (0) marks m_hWnd as
        /// holding no message window.
        /// </summary>
        private const int invalidClient = -1;
        private const int invalidWindow = 0;

        /// <summary>
        /// addressNone passes family 0 to the native resolver. The IPv6 family is used wherever the
        /// PreferIPv6 option bit is set; the IPv4 constant is not selected anywhere in this class.
        /// </summary>
        private const int addressNone = 0;
        private const int addressIpv4 = 2;
        private const int addressIpv6 = 23;
        /// <summary>
        /// Maximum text lengths passed to native functions. Callers allocate StringBuilder capacity
        /// one larger than the value they pass, so the terminating character fits.
        /// </summary>
        private const int maxHostAddress = 64;
        private const int maxHostName = 128;
        private const int maxServiceName = 128;
        private const int maxErrorString = 128;
        private const int maxResultString = 1024;
        private const int maxVersionString = 64;
        private const int maxFilePath = 260;
        private const int maxDateTime = 64;
        private const int maxMailAddress = 128;
        /// <summary>
        /// Caps both RecipientArray and the length of m_strRecipients. Raising it changes the
        /// capacity of every client's list.
        /// </summary>
        private const int maxRecipients = 100;
        private const int defBufferSize = 4096;
        private const int defTimeout = 20;
        /// <summary>
        /// The window message identifier handed to the native library with the message window, for
        /// event delivery in non-blocking mode.
        /// </summary>
        private const uint eventMessage = 0x8101;
        /// <summary>
        /// The value native calls return on failure. Callers that see it ask Error or RaiseError to
        /// fetch the detail through SmtpGetLastError.
        /// </summary>
        private const int smtpError = -1;
        /// <summary>
        /// Same bits as the public SmtpOptions members. smtpOptionDefault is just the Extended bit,
        /// which is why m_bExtended starts true.
        /// </summary>
        private const uint smtpOptionNone = 0x00;
        private const uint smtpOptionExtended = 0x01;
        private const uint smtpOptionTunnel = 0x400;
        private const uint smtpOptionTrustedSite = 0x800;
        private const uint smtpOptionSecure = 0x1000;
        private const uint smtpOptionImplicitSSL = 0x2000;
        private const uint smtpOptionSecureFallback = 0x8000;
        private const uint smtpOptionPreferIPv6 = 0x40000;
        private const uint smtpOptionFreeThread = 0x80000;
        private const uint smtpOptionDefault = (smtpOptionExtended);
        private const uint smtpAuthDefault = 0x00;
        private const uint smtpAuthLogin = 0x00;
        private const uint smtpAuthPlain = 0x01;
        private const uint smtpAuthCramMD5 = 0x02;
        private const uint smtpAuthXOAuth2 = 0x03;
	    private const uint smtpAuthBearer = 0x04;
        private const uint smtpExtOptExpn = 0x0001;
        private const uint smtpExtOptVrfy = 0x0002;
        private const uint smtpExtOptDsn = 0x0004;
        private const uint smtpExtOptSize = 0x0008;
        private const uint smtpExtOptEtrn = 0x0010;
        private const uint smtpExtOpt8bitMime = 0x0020;
        private const uint smtpExtOptAuthLogin = 0x0040;
        private const uint smtpExtOptStartTLS = 0x0080;
        private const uint smtpExtOptUtf8 = 0x0100;
        private const uint smtpExtOptAuthPlain = 0x1000;
        private const uint smtpExtOptCramMD5 = 0x2000;
        private const uint smtpExtOptXOAuth2 = 0x4000;
	    private const uint smtpExtOptBearer = 0x8000;
        /// <summary>
        /// Connect uses the notify and return constants to request delivery receipts. It combines
        /// success, failure and headers into 0x02 | 0x04 | 0x10 = 0x16.
        /// </summary>
        private const uint smtpNotifyDefault = 0x00;
        private const uint smtpNotifyNever = 0x01;
        private const uint smtpNotifySuccess = 0x02;
        private const uint smtpNotifyFailure = 0x04;
        private const uint smtpNotifyDelay = 0x08;
        private const uint smtpReturnHeaders = 0x10;
        private const uint smtpReturnMessage = 0x20;
        private const uint smtpStatusUnused = 0x00;
        private const uint smtpStatusIdle = 0x01;
        private const uint smtpStatusConnect = 0x02;
        private const uint smtpStatusRead = 0x03;
        private const uint smtpStatusWrite = 0x04;
        private const uint smtpStatusDisconnect = 0x05;
        /// <summary>
        /// Event mask bits. smtpEventsSocket covers connect, disconnect, read and write (1 + 2 + 4
        /// + 8 = 0xF). Blocking Connect registers the complement of that mask. smtpEventsAll,
        /// 0xFFFFFFFF, also serves as the "no options given" sentinel in Connect.
        /// </summary>
        private const uint smtpEventConnect = 0x01;
        private const uint smtpEventDisconnect = 0x02;
        private const uint smtpEventRead = 0x04;
        private const uint smtpEventWrite = 0x08;
        private const uint smtpEventTimeout = 0x10;
        private const uint smtpEventCancel = 0x20;
        private const uint smtpEventCommand = 0x40;
        private const uint smtpEventProgress = 0x80;
        private const uint smtpMessageDefault = 0x00;
        private const uint smtpMessageMemory = 0x01;
        private const uint smtpMessageFile = 0x02;
        private const uint smtpMessageClipboard = 0x03;
        private const uint smtpMessageHGlobal = 0x04;
        private const uint smtpEventsAll = 0xFFFFFFFF;
        private const uint smtpEventsSocket = 0x000F;
        /// <summary>
        /// Set by a successful Authenticate or by blocking Connect when it logs in automatically.
        /// Cleared by Disconnect, Reset and the reconnect path in Connect, so Authenticate refuses
        /// a second login on the same session.
        /// </summary>
        private bool m_bAuthenticated;
        private uint m_nAuthType;
        private bool m_bAutoResolve;
        /// <summary>
        /// Starts true. While it is true, Connect creates no message window and treats the session
        /// as connected as soon as the native call returns.
        /// </summary>
        private bool m_bBlocking = true;
        private string m_strCertName = String.Empty;
        private string m_strCertPassword = String.Empty;
        private string m_strCertStore = String.Empty;
        private string m_strCertUser = String.Empty;
        /// <summary>
        /// Set by blocking Connect or by a successful connect event. Cleared by Disconnect,
        /// Uninitialize and Reset.
        /// </summary>
        private bool m_bConnected;
        private bool m_bDisposed;
        private bool m_bExtended = true;
        private bool m_bInitialized;
        private string m_strHostAddress = String.Empty;
        private string m_strHostName = String.Empty;
        private uint m_dwLastError;
        private string m_strLastError = String.Empty;
        private string m_strLocalDomain = String.Empty;
        private bool m_bLocalize;
        /// <summary>
        /// The option mask used when Connect is called without explicit options. It is replaced
        /// with the mask actually used after each successful connect.
        /// </summary>
        private uint m_dwOptions = smtpOptionDefault;
        private string m_strPassword = String.Empty;
        /// <summary>
        /// Number of valid leading entries in m_strRecipients, kept between 0 and maxRecipients by
        /// RecipientArray.
        /// </summary>
        private int m_nRecipients = 0;
        private int m_nRemotePort = 0;
        private bool m_bReturnReceipt;
        private bool m_bSecure;
        /// <summary>
        /// The protocol mask requested through SecureProtocol. A nonzero value makes Connect create
        /// security credentials.
        /// </summary>
        private uint m_dwSecureProtocol;
        /// <summary>
        /// A fixed-length array. RecipientArray writes into it and never resizes it, and only Reset
        /// replaces it with a fresh array.
        /// </summary>
        private string[] m_strRecipients = new string[maxRecipients];
        private string m_strSender = String.Empty;
        private int m_nTimeout = smtpTimeout;
        private bool m_bThrowError;
        private int m_nTimeZone;
        private bool m_bTrace;
        private string m_strTraceFile = String.Empty;
        private uint m_dwTraceFlags;
        /// <summary>
        /// Snapshot of the native security details taken on each successful connect. The
        /// certificate and cipher getters read it only while m_hClient holds a session.
        /// </summary>
        private SecurityInfo m_securityInfo = new SecurityInfo();
        private ThreadingModel m_threadModel = ThreadingModel.SingleThread;
        private string m_strUserName = String.Empty;
        private string m_strVersion = String.Empty;
        private IntPtr m_hClient = (IntPtr)invalidClient;
        private IntPtr m_hWnd = (IntPtr)invalidWindow;
        private SmtpEventDelegate m_eventHandler;

        /// <summary>
        /// A readonly field, so the view object is fixed for the client's lifetime even when Reset
        /// swaps the underlying array.
        /// </summary>
        public readonly RecipientArray Recipient;

        public SmtpClient()
        {
            m_hClient = (IntPtr)invalidClient;
            m_hWnd = (IntPtr)invalidWindow;
            m_bInitialized = false;
            // GetTimeZoneOffset is a native call made on every construction. Reset makes the same
            // call to restore the default.
            m_nTimeZone = GetTimeZoneOffset();
            Recipient = new RecipientArray(this);

            // GetCallingAssembly returns the assembly whose code called this constructor. The
            // license and thread-model attributes are therefore read from the application, not
            // from this library.
            Assembly assm = Assembly.GetCallingAssembly();
            RuntimeLicenseAttribute licenseKey = (RuntimeLicenseAttribute)System.Attribute.GetCustomAttribute(assm, typeof(RuntimeLicenseAttribute));

            string strLicenseKey = String.Empty;
            if (licenseKey != null)
            {
                strLicenseKey = licenseKey.LicenseKey;
                if (strLicenseKey.Length > 0)
                {
                    uint dwOptions = 0;
                    uint dwExpires = 0;

                    // RaiseError always throws for this nonzero code, so construction fails with
                    // SmtpClientException when a license key is present but rejected.
                    if (ValidateLicense(strLicenseKey, ref dwOptions, ref dwExpires) == 0)
                        RaiseError(0x80040000 | (uint)ErrorCode.InvalidLicense);
                }
            }

            // Runs even with an empty key. If it fails, m_bInitialized stays false without raising
            // an error, and callers can detect this through IsInitialized or retry with
            // Initialize().
            if (SmtpInitializeClass(strLicenseKey, 0) != 0)
                m_bInitialized = true;

            ThreadModelAttribute threadModel = (ThreadModelAttribute)System.Attribute.GetCustomAttribute(assm, typeof(ThreadModelAttribute));
            if (threadModel != null)
            {
                m_threadModel = (ThreadingModel)threadModel.ThreadModel;
            }

            // Keeps the option mask consistent with the threading model taken from the attribute,
            // so the first Connect passes the free-thread bit.
            if (m_threadModel == ThreadingModel.FreeThread)
            {
                m_dwOptions |= smtpOptionFreeThread;
            }
        }

        /// <summary>
        /// Runs only if Dispose() was never called, since Dispose suppresses finalization. With
        /// disposing false, the m_eventHandler field is left as it is.
        /// </summary>
        ~SmtpClient()
        {
            Dispose(false);
        }

        /// <summary>
        /// Tears down in dependency order. The session is disconnected before its message window is
        /// destroyed, tracing stops next, and the native class is uninitialized last. m_bDisposed
        /// limits teardown to one run, and Initialize checks it to refuse reuse.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path drops the callback delegate. Disposal is limited to
            // one run by m_bDisposed, but this line runs on every call. A local copy keeps the
            // delegate alive until the session is closed.
            SmtpEventDelegate eventHandler = m_eventHandler;
            if (disposing)
                m_eventHandler = null;

            if (!m_bDisposed)
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    // As in every disconnect path of this class, the handle is attached with
                    // thread id 0 before SmtpDisconnect is called.
                    SmtpAttachThread(m_hClient, 0);
                    SmtpDisconnect(m_hClient);
                    GC.KeepAlive(eventHandler);
                    m_hClient = (IntPtr)invalidClient;
                }

                if (m_hWnd != (IntPtr)invalidWindow)
                {
                    DestroyMessageWindow(m_hWnd);
                    m_hWnd = (IntPtr)invalidWindow;
                }

                if (m_bTrace)
                {
                    SmtpDisableTrace();
                    m_bTrace = false;
                }

                if (m_bInitialized)
                {
                    SmtpUninitializeClass();
                    m_bInitialized = false;
                }

                // A disposed client reports no pending error.
                m_dwLastError = 0;
                m_bDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Invoked by native code through the m_eventHandler delegate. Only connect, disconnect,
        /// command and progress are handled. Other event ids fall through the switch without
        /// effect.
        /// </summary>
        private void SmtpEventHandler(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam)
        {
            switch (nEventId)
            {
                case smtpEventConnect:
                    // A zero error means the asynchronous connect finished. The flag and security
                    // snapshot are set here in non-blocking mode, because Connect could not set
                    // them before returning.
                    if (dwError == 0)
                    {
                        m_bConnected = true;

                        // Get the security information for the connection
                        m_securityInfo = new SecurityInfo();
                        // The structure is recreated so no pointer from an earlier session
                        // survives. dwSize is filled from Marshal.SizeOf before the call so the
                        // native side knows how large the structure is.
                        m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
                        SmtpGetSecurityInformation(hClient, ref m_securityInfo);

                        Fire_OnConnect();
                    }
                    else
                    {
                        // Disconnect releases the failed handle and the window. Error is told not
                        // to throw, so the failure reaches the application only through OnError,
                        // OnCancel or OnTimeout.
                        Disconnect();
                        Error(dwError, false, true);
                    }
                    break;

                case smtpEventDisconnect:
                    Fire_OnDisconnect();
                    break;

                case smtpEventCommand:
                    {
                        // Reads the reply of the last command from m_hClient rather than the
                        // callback's hClient argument. The text is cut to maxResultString
                        // characters.
                        StringBuilder lpszMessage = new StringBuilder(maxResultString);
                        int nResult = SmtpGetResultCode(m_hClient);
                        SmtpGetResultString(m_hClient, lpszMessage, maxResultString);
                        Fire_OnCommand(nResult, lpszMessage.ToString());
                    }
                    break;

                case smtpEventProgress:
                    {
                        // The event is skipped if the transfer status cannot be read, so
                        // OnProgress never reports counts from an unfilled structure.
                        SmtpTransferStatus transferStatus = new SmtpTransferStatus();
                        if (SmtpGetTransferStatus(m_hClient, ref transferStatus) != smtpError)
                            Fire_OnProgress(transferStatus.dwBytesTotal, transferStatus.dwBytesCopied);
                    }
                    break;
            }
        }

        /// <summary>
        /// Central error path. It picks the code to record, may raise an event, and may throw.
        /// Event handlers run before the exception, so a handler sees the failure even when the
        /// caller then catches SmtpClientException.
        /// </summary>
        private void Error(uint dwError, bool bThrowError, bool bFireEvent)
        {
            // Zero means "use whatever the native library last reported". Overloads without an
            // argument rely on this after a native call returns -1.
            if (dwError != 0)
                m_dwLastError = dwError;
            else
                m_dwLastError = SmtpGetLastError();

            // A native call made with the -1 handle reports an invalid handle. When no session
            // exists, that is recorded as NotConnected instead, which is what a caller who forgot
            // Connect sees.
            if (m_dwLastError == (0x80040000 | (uint)ErrorCode.InvalidHandle) && m_hClient == (IntPtr)invalidClient)
                m_dwLastError = 0x80040000 | (uint)ErrorCode.NotConnected;

            // Cancel and timeout are sent to their own events instead of OnError. Any other
            // nonzero code gets a description of up to 256 characters from SmtpGetErrorString.
            if (bFireEvent && m_dwLastError != 0)
            {
                switch (m_dwLastError)
                {
                    case 0x80040000 | (uint)ErrorCode.OperationCanceled:
                        Fire_OnCancel();
                        break;

                    case 0x80040000 | (uint)ErrorCode.OperationTimeout:
                        Fire_OnTimeout();
                        break;

                    default:
                        StringBuilder lpszDescription = new StringBuilder(256);
                        SmtpGetErrorString(m_dwLastError, lpszDescription, 256);
                        Fire_OnError(m_dwLastError, lpszDescription.ToString());
                        break;
                }
            }

            // Throws the full recorded value, including the high bits, and only when the recorded
            // code is nonzero.
            if (m_dwLastError != 0 && bThrowError)
                throw new SmtpClientException((int)m_dwLastError);
        }

        /// <summary>
        /// Error and Error() follow the ThrowError property and always raise events. RaiseError and
        /// RaiseError() throw whenever a nonzero code is recorded and never raise events. Property
        /// accessors use the RaiseError pair.
        /// </summary>
        private void Error(uint dwError) { Error(dwError, m_bThrowError, true); }

        private void Error() { Error(0, m_bThrowError, true); }

        private void RaiseError(uint dwError) { Error(dwError, true, false); }

        private void RaiseError() { Error(0, true, false); }

        /// <summary>
        /// A zero year, month or day means the native side supplied no date, and the method returns
        /// false with the output untouched. Any other out-of-range field makes the DateTime
        /// constructor throw ArgumentOutOfRangeException.
        /// </summary>
        private bool ConvertSystemTime(ref SystemTime sysTime, ref DateTime dateTime)
        {
            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            dateTime = new DateTime(sysTime.wYear,
                                    sysTime.wMonth,
                                    sysTime.wDay,
                                    sysTime.wHour,
                                    sysTime.wMinute,
                                    sysTime.wSecond,
                                    sysTime.wMilliseconds);

            return true;
        }

        private bool ConvertSystemTime(ref SystemTime sysTime, ref string strTime)
        {
            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            DateTime dateTime = new DateTime(sysTime.wYear,
                                             sysTime.wMonth,
                                             sysTime.wDay,
                                             sysTime.wHour,
                                             sysTime.wMinute,
                                             sysTime.wSecond,
                                             sysTime.wMilliseconds);

            // The "G" format uses the current culture, so the same certificate date prints
            // differently on machines with different regional settings.
            strTime = dateTime.ToString("G");
            return true;
        }

        /// <summary>
        /// Each Fire_ method checks for subscribers first, so raising an event with no handlers
        /// attached is a no-op.
        /// </summary>
        private void Fire_OnCancel()
        {
            if (OnCancel != null)
                OnCancel(this, new EventArgs());
        }

        private void Fire_OnCommand(int nResult, string strResult)
        {
            if (OnCommand != null)
            {
                CommandEventArgs e = new CommandEventArgs();
                e.m_nResult = nResult;
                e.m_strResult = strResult;
                OnCommand(this, e);
            }
        }

        private void Fire_OnConnect()
        {
            if (OnConnect != null)
                OnConnect(this, new EventArgs());
        }

        private void Fire_OnDisconnect()
        {
            if (OnDisconnect != null)
                OnDisconnect(this, new EventArgs());
        }

        /// <summary>
        /// Only the low 16 bits are exposed. For example, 0x80042FC2 reaches handlers as 0x2FC2,
        /// which is AuthenticationFailed.
        /// </summary>
        private void Fire_OnError(uint dwError, string strDescription)
        {
            if (OnError != null)
            {
                ErrorEventArgs e = new ErrorEventArgs();
                e.m_nErrorCode = (int)dwError & 0xFFFF;
                e.m_strDescription = strDescription;
                OnError(this, e);
            }
        }

        /// <summary>
        /// Percent is derived from the two counts. A zero total with nothing copied counts as
        /// complete (100). A zero total with bytes copied yields 0.
        /// </summary>
        private void Fire_OnProgress(uint nBytesTotal, uint nBytesCopied)
        {
            int nPercent = 0;

            if (nBytesTotal == 0)
            {
                if (nBytesCopied == 0)
                    nPercent = 100;
            }
            else
            {
                // Computing in double avoids overflowing 100 * nBytesCopied in uint arithmetic.
                // The cast truncates, so 1000 of 3000 bytes gives 33. Copied counts larger than
                // the total are capped at 100.
                nPercent = (int)(100.0 * nBytesCopied / nBytesTotal);
                if (nPercent > 100)
                    nPercent = 100;
            }

            if (OnProgress != null)
            {
                ProgressEventArgs e = new ProgressEventArgs();
                e.m_nBytesTotal = nBytesTotal;
                e.m_nBytesCopied = nBytesCopied;
                e.m_nPercent = nPercent;
                OnProgress(this, e);
            }
        }

        private void Fire_OnTimeout()
        {
            if (OnTimeout != null)
                OnTimeout(this, new EventArgs());
        }

        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GlobalUnlock(IntPtr hMem);

        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        /// <summary>
        /// lstrlenW returns the length in UTF-16 characters, not counting the terminating null.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "lstrlenW", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int StringLength(IntPtr lpSource);

        /// <summary>
        /// lstrcpynW copies at most nLength - 1 characters and then writes a terminator. That is
        /// why callers pass the measured length plus one, so the whole string survives.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "lstrcpynW", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest, IntPtr lpSource, int nLength);

        /// <summary>
        /// These imports bind by export ordinal ("#n"), not by name. The C# method names can change
        /// freely, but each number must match the native library's export table.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CreateMessageWindow();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#2")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void DestroyMessageWindow(IntPtr hWnd);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#3")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpDisableTrace();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpEnableTrace([MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile, uint dwTraceFlags);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetVersionString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int ValidateLicense([MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey, ref uint lpdwOptions, ref uint lpdwExpires);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#8")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GetTimeZoneOffset();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1207", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpAddRecipient(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1208", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpAppendMessage(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage, int nMessageSize, uint dwOptions);

        /// <summary>
        /// Returns the new session handle, or -1 on failure. A nonzero window handle and message id
        /// enable window-posted events, which Connect uses in non-blocking mode.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1209", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr SmtpAsyncConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nRemotePort, uint nTimeout, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalName, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1210", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint SmtpAsyncSendMessage(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszSender, [MarshalAs(UnmanagedType.LPWStr)] string lpszRecipient, IntPtr lpvMessage, uint dwMessageSize, uint dwOptions, SmtpEventDelegate lpEventProc, IntPtr dwParam);

        /// <summary>
        /// Returns a uint. AttachThread treats the all-ones value 0xFFFFFFFF as failure.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1212", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint SmtpAttachThread(IntPtr hClient, uint dwThreadId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1213", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpAuthenticate(IntPtr hClient, uint nAuthType, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1214", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpCancel(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1215", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpCloseMessage(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1216", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpCommand(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCommand, [MarshalAs(UnmanagedType.LPWStr)] string lpszParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1217", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr SmtpConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nRemotePort, uint nTimeout, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalName, IntPtr lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1218", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpCreateMessage(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszSender, uint dwMessageSize, uint dwReserved);

        /// <summary>
        /// On success it writes a native credentials pointer into lppCredentials. Connect hands
        /// that pointer to SmtpAsyncConnect and then frees it with SmtpDeleteSecurityCredentials.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1219", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpCreateSecurityCredentials(uint dwProtocol, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertName, IntPtr lpvReserved, ref IntPtr lppCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1220", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void SmtpDeleteSecurityCredentials(ref IntPtr lppCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1221", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpDisableEvents(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1222", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpDisconnect(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1223", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpEnableEvents(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1224", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpEnableEventsEx(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg, uint uEventMask);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1225", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpEnumTasks([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nMaxTasks, uint dwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1226", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpExpandAddress(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1227", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpFormatAddress(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1228", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpFreezeEvents(IntPtr hClient, int bFreeze);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1229", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, int nAddressFamily, ref InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1230", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetCurrentDate([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDate, int cbMaxDate);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1231", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetDeliveryOptions(IntPtr hClient, ref uint lpdwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1232", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetExtendedOptions(IntPtr hClient, ref uint lpdwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1233", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetHostAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, int nAddressFamily, ref InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1234", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetHostName(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

        /// <summary>
        /// Returns the code recorded by the last failing native call. Error and the LastError
        /// setter read it back into m_dwLastError.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1235", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint SmtpGetLastError();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1236", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetLocalAddress(IntPtr hClient, int nAddressFamily, ref InternetAddress lpAddress, ref int lpnPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1237", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetLocalName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1238", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetResultCode(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1239", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetResultString(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessage, int cbMessage);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1240", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetSecurityInformation(IntPtr hClient, ref SecurityInfo lpSecurityInfo);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1241", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetServiceName(int nServicePort, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1242", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetServicePort([MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1243", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetStatus(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1244", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint SmtpGetTaskError(uint nTaskId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1245", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint SmtpGetTaskId(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1246", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetTaskStatus(uint nTaskId, ref SmtpTransferStatus lpStatus);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1247", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetTimeout(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1248", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpGetTransferStatus(IntPtr hClient, ref SmtpTransferStatus lpStatus);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1249", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpInitializeClass([MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1250", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpIsBlocking(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1251", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpIsConnected(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1252", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpIsReadable(IntPtr hClient, uint nTimeout, ref uint lpdwAvail);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1253", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpIsWritable(IntPtr hClient, uint nTimeout);

        /// <summary>
        /// Connect passes an event mask in nEventId, not a single event id, along with the delegate
        /// kept alive in m_eventHandler.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1254", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpRegisterEvent(IntPtr hClient, uint nEventId, SmtpEventDelegate lpfnEventProc, IntPtr dwParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1255", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpReset(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1256", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpSendMessage(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszSender, [MarshalAs(UnmanagedType.LPWStr)] string lpszRecipient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage, int nMessageSize, uint dwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1257", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpSetDeliveryOptions(IntPtr hClient, uint dwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1258", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void SmtpSetLastError(uint dwError);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1259", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpSetTimeout(IntPtr hClient, int nTimeout);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1260", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpTaskAbort(uint nTaskId, uint dwMilliseconds);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1261", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpTaskDone(uint nTaskId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1262", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpTaskResume(uint nTaskId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1263", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpTaskSuspend(uint nTaskId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1264", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpTaskWait(uint nTaskId, uint dwMilliseconds, uint dwReserved, ref uint lpdwElapsed, ref uint lpdwError);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1265", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpTaskWaitAll([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nTasks, uint dwMilliseconds, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1266", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpTaskWaitAny([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nTasks, uint dwMilliseconds, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1267", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void SmtpUninitializeClass();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1268", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpVerifyAddress(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int cbBuffer);

        /// <summary>
        /// Sends raw bytes. The overload below shares the same ordinal but marshals a string as
        /// UTF-16 text.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1269", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1269", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SmtpWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer, int cbBuffer);

        /// <summary>
        /// Stored without validation. It takes effect on the next Authenticate call or on a
        /// blocking Connect that logs in with stored credentials.
        /// </summary>
        public SmtpAuthentication Authentication
        {
            get
            {
                return (SmtpAuthentication)m_nAuthType;
            }

            set
            {
                m_nAuthType = (uint)value;
            }
        }

        public bool AutoResolve
        {
            get
            {
                return m_bAutoResolve;
            }

            set
            {
                m_bAutoResolve = value;
            }
        }

        /// <summary>
        /// Shares m_strPassword with Password, so assigning one replaces the other.
        /// </summary>
        public string BearerToken
        {
            get
            {
                // Returns an empty string unless the authentication type is one of the two token
                // modes. In those modes it returns the same value as Password.
                if ((m_nAuthType != smtpAuthXOAuth2) && (m_nAuthType != smtpAuthBearer))
                    return String.Empty;

                return m_strPassword;
            }

            set
            {
                // A null or blank token clears the shared password without changing the
                // authentication type.
                if (value == null || value.Trim().Length == 0)
                {
                    m_strPassword = String.Empty;
                }
                else
                {
                    // A non-blank token switches any non-token authentication type to the XOAuth2
                    // value (3), but leaves Bearer (4) in place if it is already selected.
                    if ((m_nAuthType != smtpAuthXOAuth2) && (m_nAuthType != smtpAuthBearer))
                        m_nAuthType = smtpAuthXOAuth2;
                    m_strPassword = value;
                }
            }
        }

        /// <summary>
        /// With no session, only the flag changes and Connect applies it later. With a session,
        /// false routes events to a message window, which is created if needed, and true disables
        /// event delivery again.
        /// </summary>
        public bool Blocking
        {
            get
            {
                return m_bBlocking;
            }

            set
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    IntPtr hEventWnd = (IntPtr)invalidWindow;
                    uint uEventMsg = 0;

                    if (!value)
                    {
                        if (m_hWnd == (IntPtr)invalidWindow)
                        {
                            m_hWnd = CreateMessageWindow();
                            // If window creation fails, the setter returns without raising an
                            // error and m_bBlocking keeps its old value.
                            if (m_hWnd == (IntPtr)invalidWindow)
                                return;
                        }

                        hEventWnd = m_hWnd;
                        uEventMsg = eventMessage;
                    }

                    if (hEventWnd != (IntPtr)invalidWindow)
                    {
                        // On native failure the setter throws through RaiseError when an error
                        // code is available. Otherwise it returns without updating m_bBlocking.
                        if (SmtpEnableEvents(m_hClient, hEventWnd, uEventMsg) == smtpError)
                        {
                            RaiseError();
                            return;
                        }
                    }
                    else if (SmtpDisableEvents(m_hClient) == smtpError)
                    {
                        RaiseError();
                        return;
                    }
                }
                m_bBlocking = value;
            }
        }

        /// <summary>
        /// Text comes from the connect-time snapshot. It is empty when no session exists or when
        /// the native side supplied no expiry date.
        /// </summary>
        public string CertificateExpires
        {
            get
            {
                string strValue = String.Empty;

                if (m_hClient != (IntPtr)invalidClient)
                    ConvertSystemTime(ref m_securityInfo.stCertExpires, ref strValue);

                return strValue;
            }
        }

        public string CertificateIssued
        {
            get
            {
                string strValue = String.Empty;

                if (m_hClient != (IntPtr)invalidClient)
                    ConvertSystemTime(ref m_securityInfo.stCertIssued, ref strValue);

                return strValue;
            }
        }

        /// <summary>
        /// The issuer string lives in native memory referenced by the snapshot, so it is copied out
        /// only while a session handle exists. The copy is sized by lstrlenW plus one for the
        /// terminator.
        /// </summary>
        public string CertificateIssuer
        {
            get
            {
                string strValue = String.Empty;

                if (m_hClient != (IntPtr)invalidClient && m_securityInfo.lpszCertIssuer != IntPtr.Zero)
                {
                    int nLength = StringLength(m_securityInfo.lpszCertIssuer);
                    if (nLength > 0)
                    {
                        StringBuilder strIssuer = new StringBuilder(nLength + 1);
                        CopyString(strIssuer, m_securityInfo.lpszCertIssuer, (nLength + 1));
                        strValue = strIssuer.ToString();
                    }
                }

                return strValue;
            }
        }

        /// <summary>
        /// Used only when Connect runs. A non-empty name makes Connect create security credentials
        /// together with CertificateStore, CertificateUser and CertificatePassword.
        /// </summary>
        public string CertificateName
        {
            get
            {
                return m_strCertName;
            }

            set
            {
                m_strCertName = value;
            }
        }

        /// <summary>
        /// Passed to SmtpCreateSecurityCredentials as the password argument, next to
        /// CertificateUser as the user name.
        /// </summary>
        public string CertificatePassword
        {
            get
            {
                return m_strCertPassword;
            }

            set
            {
                m_strCertPassword = value;
            }
        }

        /// <summary>
        /// Casts the snapshot's dwCertStatus. Returns None when no session handle exists.
        /// </summary>
        public SecurityCertificate CertificateStatus
        {
            get
            {
                int nValue = 0;

                if (m_hClient != (IntPtr)invalidClient)
                {
                    nValue = (int)m_securityInfo.dwCertStatus;
                }

                return (SecurityCertificate)nValue;
            }
        }

        /// <summary>
        /// Passed to the credential call as the store to search, next to CertificateName.
        /// </summary>
        public string CertificateStore
        {
            get
            {
                return m_strCertStore;
            }

            set
            {
                m_strCertStore = value;
            }
        }

        /// <summary>
        /// Copied out of native memory the same way as CertificateIssuer, and only while a session
        /// exists.
        /// </summary>
        public string CertificateSubject
        {
            get
            {
                string strValue = String.Empty;

                if (m_hClient != (IntPtr)invalidClient && m_securityInfo.lpszCertSubject != IntPtr.Zero)
                {
                    int nLength = StringLength(m_securityInfo.lpszCertSubject);
                    if (nLength > 0)
                    {
                        StringBuilder strSubject = new StringBuilder(nLength + 1);
                        CopyString(strSubject, m_securityInfo.lpszCertSubject, (nLength + 1));
                        strValue = strSubject.ToString();
                    }
                }

                return strValue;
            }
        }

        public string CertificateUser
        {
            get
            {
                return m_strCertUser;
            }

            set
            {
                m_strCertUser = value;
            }
        }

        /// <summary>
        /// Read from the connect-time snapshot, and 0 when no session exists. The same applies to
        /// HashStrength and the Secure* algorithm getters.
        /// </summary>
        public int CipherStrength
        {
            get
            {
                int nValue = 0;

                if (m_hClient != (IntPtr)invalidClient)
                {
                    nValue = (int)m_securityInfo.dwCipherStrength;
                }

                return nValue;
            }
        }

        /// <summary>
        /// Keeps m_bExtended and the Extended option bit in step, so explicit options and the
        /// boolean never disagree before Connect.
        /// </summary>
        public bool Extended
        {
            get
            {
                return m_bExtended;
            }

            set
            {
                m_bExtended = value;
                if (m_bExtended)
                    m_dwOptions |= smtpOptionExtended;
                else
                    m_dwOptions &= ~smtpOptionExtended;
            }
        }

        /// <summary>
        /// Casts the native handle to int. It is -1 when no session exists, because m_hClient then
        /// holds invalidClient.
        /// </summary>
        public int Handle
        {
            get
            {
                return (int)m_hClient;
            }
        }

        public int HashStrength
        {
            get
            {
                int nValue = 0;

                if (m_hClient != (IntPtr)invalidClient)
                {
                    nValue = (int)m_securityInfo.dwHashStrength;
                }

                return nValue;
            }
        }

        /// <summary>
        /// Before a session exists, returns whatever was stored, possibly empty. Once connected, an
        /// empty address is resolved from HostName, honoring PreferIPv6, and the result is cached.
        /// </summary>
        public string HostAddress
        {
            get
            {
                if (m_strHostAddress.Length == 0 && m_hClient != (IntPtr)invalidClient)
                {
                    InternetAddress ipAddress = new InternetAddress();

                    int af = addressNone;
                    if ((m_dwOptions & smtpOptionPreferIPv6) != 0)
                        af = addressIpv6;

                    if (SmtpGetHostAddress(m_strHostName, af, ref ipAddress) != smtpError)
                    {
                        StringBuilder strHostAddress = new StringBuilder(maxHostAddress + 1);
                        SmtpFormatAddress(ref ipAddress, strHostAddress, maxHostAddress);
                        m_strHostAddress = strHostAddress.ToString();
                    }
                }

                return m_strHostAddress;
            }

            // value must not be null, since Trim is called on it directly. An empty value clears
            // only the stored address and leaves HostName alone.
            set
            {
                string strHostAddress = value.Trim();
                if (strHostAddress.Length == 0)
                {
                    m_strHostAddress = strHostAddress;
                    return;
                }

                InternetAddress ipAddress = new InternetAddress();

                int af = addressNone;
                if ((m_dwOptions & smtpOptionPreferIPv6) != 0)
                    af = addressIpv6;

                // The text must parse as a literal address. Otherwise the setter throws through
                // RaiseError when an error code is available and leaves both stored values
                // unchanged.
                if (SmtpGetAddress(strHostAddress, af, ref ipAddress) == smtpError)
                {
                    RaiseError();
                    return;
                }

                StringBuilder strIpStringFormat = new StringBuilder(maxHostAddress + 1);
                // Stores the address in the form SmtpFormatAddress produces, not the caller's
                // spelling.
                SmtpFormatAddress(ref ipAddress, strIpStringFormat, maxHostAddress);
                m_strHostAddress = strIpStringFormat.ToString();

                // Clear the host name; if automatic name resolution has been
                // enabled, resolve the host name from the address

                m_strHostName = String.Empty;

                // With AutoResolve on, HostName is refilled by reverse lookup of the new address.
                // With it off, HostName stays empty after an address is assigned.
                if (m_bAutoResolve)
                {
                    StringBuilder strHostName = new StringBuilder(maxHostName + 1);
                    SmtpGetHostName(ref ipAddress, strHostName, maxHostName);
                    m_strHostName = strHostName.ToString();
                }
            }
        }

        /// <summary>
        /// The setter accepts a literal address or a name. A literal fills HostAddress and clears
        /// HostName, and AutoResolve may then reverse-resolve the name. Any other text is kept as
        /// the name, and AutoResolve may then forward-resolve it into HostAddress. value must not
        /// be null.
        /// </summary>
        public string HostName
        {
            get
            {
                return m_strHostName;
            }

            set
            {
                string strHostName = value.Trim();
                if (strHostName.Length == 0)
                {
                    m_strHostName = strHostName;
                    return;
                }

                InternetAddress ipAddress = new InternetAddress();

                int af = addressNone;
                if ((m_dwOptions & smtpOptionPreferIPv6) != 0)
                    af = addressIpv6;

                // A failure here means "not a literal address" and is not reported. The text is
                // kept as a host name instead.
                if (SmtpGetAddress(strHostName, af, ref ipAddress) == smtpError)
                {
                    m_strHostName = strHostName;
                    // The previous address is discarded so it cannot pair with the new name. The
                    // HostAddress getter resolves again later if AutoResolve is off.
                    m_strHostAddress = String.Empty;

                    if (m_bAutoResolve)
                    {
                        if (SmtpGetHostAddress(m_strHostName, af, ref ipAddress) != smtpError)
                        {
                            StringBuilder strIpStringFormat = new StringBuilder(maxHostAddress + 1);
                            SmtpFormatAddress(ref ipAddress, strIpStringFormat, maxHostAddress);
                            m_strHostAddress = strIpStringFormat.ToString();
                        }
                    }
                }
                else
                {
                    StringBuilder strIpStringFormat = new StringBuilder(maxHostAddress + 1);
                    SmtpFormatAddress(ref ipAddress, strIpStringFormat, maxHostAddress);
                    m_strHostAddress = strIpStringFormat.ToString();

                    // Clear the host name; if automatic name resolution has been
                    // enabled, resolve the host name from the address

                    m_strHostName = String.Empty;

                    if (m_bAutoResolve)
                    {
                        StringBuilder strResolvedName = new StringBuilder(maxHostName + 1);
                        SmtpGetHostName(ref ipAddress, strResolvedName, maxHostName);
                        m_strHostName = strResolvedName.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the native library whether a blocking call is in progress on this session. Returns
        /// false when no session exists.
        /// </summary>
        public bool IsBlocked
        {
            get
            {
                return (m_hClient != (IntPtr)invalidClient &&
                        SmtpIsBlocking(m_hClient) != 0) ? true : false;
            }
        }

        public bool IsConnected
        {
            get
            {
                return m_bConnected;
            }
        }

        public bool IsInitialized
        {
            get
            {
                return m_bInitialized;
            }
        }

        /// <summary>
        /// Polls with a zero timeout, so it returns at once. The available byte count the native
        /// call reports is discarded.
        /// </summary>
        public bool IsReadable
        {
            get
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    uint nAvail = 0;
                    return (SmtpIsReadable(m_hClient, 0, ref nAvail) == 0) ? false : true;
                }
                return false;
            }
        }

        /// <summary>
        /// Polls writability with a zero timeout. Returns false when no session exists.
        /// </summary>
        public bool IsWritable
        {
            get
            {
                return (m_hClient != (IntPtr)invalidClient && SmtpIsWritable(m_hClient, 0) != 0) ? true : false;
            }
        }

        /// <summary>
        /// The getter exposes only the low 16 bits. The setter passes the plain ErrorCode value to
        /// the native library and reads it back, so m_dwLastError matches what the native side now
        /// holds; setting None clears both.
        /// </summary>
        public ErrorCode LastError
        {
            get
            {
                return (ErrorCode)(int)(m_dwLastError & 0xFFFF);
            }

            set
            {
                SmtpSetLastError((uint)value);
                m_dwLastError = SmtpGetLastError();
            }
        }

        /// <summary>
        /// Rebuilt on every read. When the native library has no text for the code, a fallback with
        /// the low 16 bits in decimal is produced, such as "Unknown error 12001" for 0x80042EE1.
        /// </summary>
        public string LastErrorString
        {
            get
            {
                if (m_dwLastError == 0)
                {
                    m_strLastError = String.Empty;
                }
                else
                {
                    StringBuilder strError = new StringBuilder(maxErrorString + 1);
                    if (SmtpGetErrorString(m_dwLastError, strError, maxErrorString) > 0)
                        m_strLastError = strError.ToString();
                    else
                        m_strLastError = String.Format("Unknown error {0}", (m_dwLastError & 0xFFFF));
                }
                return m_strLastError;
            }
        }

        /// <summary>
        /// Has no handle check of its own. If the native call fails with an error code, RaiseError
        /// throws. If it fails without one, the empty structure is still formatted and returned.
        /// </summary>
        public string LocalAddress
        {
            get
            {
                InternetAddress ipAddress = new InternetAddress();

                int nLocalPort = 0;

                int af = addressNone;
                if ((m_dwOptions & smtpOptionPreferIPv6) != 0)
                    af = addressIpv6;

                if (SmtpGetLocalAddress(m_hClient, af, ref ipAddress, ref nLocalPort) == smtpError)
                    RaiseError();

                StringBuilder strIpStringFormat = new StringBuilder(maxHostAddress + 1);
                SmtpFormatAddress(ref ipAddress, strIpStringFormat, maxHostAddress);
                return strIpStringFormat.ToString();
            }
        }

        /// <summary>
        /// Passed to SmtpAsyncConnect as the local name argument on every Connect.
        /// </summary>
        public string LocalDomain
        {
            get
            {
                return m_strLocalDomain;
            }

            set
            {
                m_strLocalDomain = value;
            }
        }

        public bool Localize
        {
            get
            {
                return m_bLocalize;
            }

            set
            {
                m_bLocalize = value;
            }
        }

        /// <summary>
        /// Queries the native library for the local host name on every read, limited to maxHostName
        /// characters. A failure throws when an error code is available.
        /// </summary>
        public string LocalName
        {
            get
            {
                StringBuilder strHostName = new StringBuilder(maxHostName + 1);
                if (SmtpGetLocalName(strHostName, maxHostName) == smtpError)
                    RaiseError();
                return strHostName.ToString();
            }
        }

        /// <summary>
        /// Returns 0 when no session exists. Otherwise the port comes from SmtpGetLocalAddress,
        /// with the family chosen by PreferIPv6.
        /// </summary>
        public int LocalPort
        {
            get
            {
                int nLocalPort = 0;

                if (m_hClient != (IntPtr)invalidClient)
                {
                    InternetAddress ipAddress = new InternetAddress();

                    int af = addressNone;
                    if ((m_dwOptions & smtpOptionPreferIPv6) != 0)
                        af = addressIpv6;

                    if (SmtpGetLocalAddress(m_hClient, af, ref ipAddress, ref nLocalPort) == smtpError)
                        RaiseError();
                }

                return nLocalPort;
            }
        }

        /// <summary>
        /// Replaces the whole option mask and rebuilds m_bExtended, m_bSecure and m_threadModel
        /// from it. For example, ImplicitTls | FreeThread leaves Extended and Secure false, because
        /// 0x2000 does not include the 0x1000 bit. Connect later adds the Secure bit for
        /// ImplicitTls.
        /// </summary>
        public SmtpOptions Options
        {
            get
            {
                return (SmtpOptions)m_dwOptions;
            }

            set
            {
                m_dwOptions = (uint)value;
                m_bExtended = ((m_dwOptions & smtpOptionExtended) == 0) ? false : true;
                m_bSecure = ((m_dwOptions & smtpOptionSecure) == 0) ? false : true;
                if ((m_dwOptions & smtpOptionFreeThread) == 0)
                    m_threadModel = ThreadingModel.SingleThread;
                else
                    m_threadModel = ThreadingModel.FreeThread;
            }
        }

        /// <summary>
        /// Blank values become empty, but a non-blank value is stored untrimmed, so surrounding
        /// spaces are part of the password.
        /// </summary>
        public string Password
        {
            get
            {
                return m_strPassword;
            }

            set
            {
                if (value == null || value.Trim().Length == 0)
                {
                    m_strPassword = String.Empty;
                }
                else
                {
                    m_strPassword = value;
                }
            }
        }

        /// <summary>
        /// Same count as Recipient.Count. SendMessage overloads without addresses refuse to send
        /// when it is 0.
        /// </summary>
        public int Recipients
        {
            get
            {
                return m_nRecipients;
            }
        }

        /// <summary>
        /// Accepts 0 through 65535 only while no session exists. An out-of-range value, or any
        /// assignment while connected, throws through RaiseError and leaves the stored port
        /// unchanged.
        /// </summary>
        public int RemotePort
        {
            get
            {
                return m_nRemotePort;
            }

            set
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    RaiseError(0x80040000 | (uint)ErrorCode.AlreadyConnected);
                    return;
                }

                if (value < 0 || value > 65535)
                {
                    RaiseError(0x80040000 | (uint)ErrorCode.InvalidServicePort);
                    return;
                }

                m_nRemotePort = value;
            }
        }

        /// <summary>
        /// The getter maps ports 1 to 65535 to a service name and returns empty otherwise. The
        /// setter looks up a port by service name and, unlike RemotePort, does not check whether a
        /// session exists.
        /// </summary>
        public string RemoteService
        {
            get
            {
                string strServiceName = String.Empty;

                if (m_nRemotePort > 0 && m_nRemotePort < 65536)
                {
                    StringBuilder strService = new StringBuilder(maxServiceName + 1);
                    SmtpGetServiceName(m_nRemotePort, strService, maxServiceName);
                    strServiceName = strService.ToString();
                }

                return strServiceName;
            }

            set
            {
                int nRemotePort = SmtpGetServicePort(value);
                if (nRemotePort == smtpError)
                {
                    RaiseError();
                    return;
                }
                m_nRemotePort = nRemotePort;
            }
        }

        /// <summary>
        /// Reads the reply code of the last command from the native session. Returns 0 without a
        /// session.
        /// </summary>
        public int ResultCode
        {
            get
            {
                int nResult = 0;
                if (m_hClient != (IntPtr)invalidClient)
                {
                    nResult = SmtpGetResultCode(m_hClient);
                }
                return nResult;
            }
        }

        /// <summary>
        /// Returns at most maxResultString characters of the last reply. Returns empty without a
        /// session.
        /// </summary>
        public string ResultString
        {
            get
            {
                string strResult = String.Empty;
                if (m_hClient != (IntPtr)invalidClient)
                {
                    StringBuilder lpszMessage = new StringBuilder(maxResultString);
                    SmtpGetResultString(m_hClient, lpszMessage, maxResultString);
                    strResult = lpszMessage.ToString();
                }
                return strResult;
            }
        }

        /// <summary>
        /// Read only by Connect, which then requests success and failure notices with headers.
        /// Changing it on a live session has no effect until the next Connect.
        /// </summary>
        public bool ReturnReceipt
        {
            get
            {
                return m_bReturnReceipt;
            }

            set
            {
                m_bReturnReceipt = value;
            }
        }

        /// <summary>
        /// m_bSecure is also rewritten by Options, SecureProtocol and each successful Connect, so
        /// the getter reflects whichever of those ran last.
        /// </summary>
        public bool Secure
        {
            get
            {
                return m_bSecure;
            }

            set
            {
                // Before connecting, Secure updates the flag and keeps the secure option bit in
                // step. Connect adds the secure option from it only when options were not passed
                // explicitly. While connected, setting the same value does nothing, and setting a
                // different value always throws AlreadyConnected.
                if (m_hClient == (IntPtr)invalidClient)
                {
                    m_bSecure = value;
                    if (value)
                        m_dwOptions |= smtpOptionSecure;
                    else
                        m_dwOptions &= ~smtpOptionSecure;
                    return;
                }

                if (m_bSecure != value)
                    RaiseError(0x80040000 | (uint)ErrorCode.AlreadyConnected);
            }
        }

        public SecureCipherAlgorithm SecureCipher
        {
            get
            {
                int nValue = 0;

                if (m_hClient != (IntPtr)invalidClient)
                {
                    nValue = (int)m_securityInfo.dwCipher;
                }

                return (SecureCipherAlgorithm)nValue;
            }
        }

        public SecureHashAlgorithm SecureHash
        {
            get
            {
                int nValue = 0;

                if (m_hClient != (IntPtr)invalidClient)
                {
                    nValue = (int)m_securityInfo.dwHash;
                }

                return (SecureHashAlgorithm)nValue;
            }
        }

        public SecureKeyAlgorithm SecureKeyExchange
        {
            get
            {
                int nValue = 0;
                if (m_hClient != (IntPtr)invalidClient)
                {
                    nValue = (int)m_securityInfo.dwKeyExchange;
                }

                return (SecureKeyAlgorithm)nValue;
            }
        }

        /// <summary>
        /// With a session, the getter reports the negotiated protocol from the snapshot. Without
        /// one, it returns the requested mask only while the Secure bit is set, and 0 otherwise.
        /// </summary>
        public SecurityProtocols SecureProtocol
        {
            get
            {
                uint dwProtocol = 0;

                if (m_hClient != (IntPtr)invalidClient)
                {
                    dwProtocol = m_securityInfo.dwProtocol;
                }
                else if ((m_dwOptions & smtpOptionSecure) != 0)
                {
                    dwProtocol = m_dwSecureProtocol;
                }

                return (SecurityProtocols)dwProtocol;
            }

            set
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    RaiseError(0x80040000 | (uint)ErrorCode.AlreadyConnected);
                    return;
                }

                // Stores the mask for credential creation and derives the Secure flag from it:
                // zero turns security off and any other value turns it on, so assigning None also
                // clears Secure.
                uint dwValue = m_dwSecureProtocol = (uint)value;
                if (dwValue == 0)
                {
                    m_dwOptions &= ~smtpOptionSecure;
                    m_bSecure = false;
                }
                else
                {
                    m_dwOptions |= smtpOptionSecure;
                    m_bSecure = true;
                }
            }
        }

        /// <summary>
        /// Used as the sender by the SendMessage overloads that take no explicit address. It is
        /// stored unvalidated, and null is accepted.
        /// </summary>
        public string Sender
        {
            get
            {
                return m_strSender;
            }

            set
            {
                m_strSender = value;
            }
        }

        /// <summary>
        /// Queries the native session state on every read. Returns Unused when no session exists.
        /// </summary>
        public SmtpStatus Status
        {
            get
            {
                int nStatus = 0;
                if (m_hClient != (IntPtr)invalidClient)
                {
                    nStatus = SmtpGetStatus(m_hClient);
                }
                return (SmtpStatus)nStatus;
            }
        }

        /// <summary>
        /// Normalizes any value other than SingleThread to FreeThread, then sets or clears the
        /// free-thread option bit. (ThreadingModel)5 is stored as FreeThread. The bit reaches the
        /// native side only on the next Connect.
        /// </summary>
        public ThreadingModel ThreadModel
        {
            get
            {
                return m_threadModel;
            }

            set
            {
                m_threadModel = value;
                if (m_threadModel != ThreadingModel.SingleThread)
                    m_threadModel = ThreadingModel.FreeThread;
                switch (m_threadModel)
                {
                    default:
                    case ThreadingModel.SingleThread:
                        m_dwOptions &= ~smtpOptionFreeThread;
                        break;

                    case ThreadingModel.FreeThread:
                        m_dwOptions |= smtpOptionFreeThread;
                        break;
                }
            }
        }

        /// <summary>
        /// Controls only the Error path used by operations. Property accessors that call RaiseError
        /// throw regardless of this setting.
        /// </summary>
        public bool ThrowError
        {
            get
            {
                return m_bThrowError;
            }

            set
            {
                m_bThrowError = value;
            }
        }

        /// <summary>
        /// With a session, the new value is applied to the native side first, and a failure keeps
        /// the old value and throws. Without a session, it is stored for the next Connect.
        /// </summary>
        public int Timeout
        {
            get
            {
                return m_nTimeout;
            }

            set
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    if (SmtpSetTimeout(m_hClient, value) == smtpError)
                    {
                        RaiseError();
                        return;
                    }
                }
                m_nTimeout = value;
            }
        }

        /// <summary>
        /// Starts from the native GetTimeZoneOffset value at construction and again after Reset.
        /// Assignments are stored without validation.
        /// </summary>
        public int TimeZone
        {
            get
            {
                return m_nTimeZone;
            }

            set
            {
                m_nTimeZone = value;
            }
        }

        /// <summary>
        /// Before initialization, only the flag is recorded, and Initialize starts tracing later.
        /// If SmtpEnableTrace reports failure, the flag falls back to false, so reading Trace shows
        /// whether tracing is actually active.
        /// </summary>
        public bool Trace
        {
            get
            {
                return m_bTrace;
            }

            set
            {
                m_bTrace = value;
                if (!m_bInitialized)
                    return;

                if (m_bTrace)
                {
                    if (SmtpEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    {
                        m_bTrace = false;
                        return;
                    }
                }
                else
                {
                    SmtpDisableTrace();
                }
            }
        }

        /// <summary>
        /// While tracing is active, tracing is stopped and restarted so the new file takes effect
        /// at once. A failed restart turns the Trace flag off.
        /// </summary>
        public string TraceFile
        {
            get
            {
                return m_strTraceFile;
            }

            set
            {
                m_strTraceFile = value;
                if (!m_bInitialized || !m_bTrace)
                    return;

                SmtpDisableTrace();
                if (SmtpEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                {
                    m_bTrace = false;
                }
            }
        }

        /// <summary>
        /// Restarts an active trace with the new flags, like TraceFile. Otherwise the value is
        /// simply kept for the next start.
        /// </summary>
        public TraceOptions TraceFlags
        {
            get
            {
                return (TraceOptions)m_dwTraceFlags;
            }

            set
            {
                m_dwTraceFlags = (uint)value;
                if (!m_bInitialized || !m_bTrace)
                    return;

                SmtpDisableTrace();
                if (SmtpEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                {
                    m_bTrace = false;
                }
            }
        }

        /// <summary>
        /// Blank values become empty; other values are stored untrimmed. Connect and Authenticate
        /// fall back to this field when their user name argument is null or empty.
        /// </summary>
        public string UserName
        {
            get
            {
                return m_strUserName;
            }

            set
            {
                if (value == null || value.Trim().Length == 0)
                {
                    m_strUserName = String.Empty;
                }
                else
                {
                    m_strUserName = value;
                }
            }
        }

        /// <summary>
        /// Cached after the first successful native call. If that call returns 0, the field stays
        /// empty and the next read tries again.
        /// </summary>
        public string Version
        {
            get
            {
                if (m_strVersion.Length == 0)
                {
                    StringBuilder strVersionStr = new StringBuilder(maxVersionString + 1);
                    if (SmtpGetVersionString(strVersionStr, maxVersionString) > 0)
                        m_strVersion = strVersionStr.ToString();
                }
                return m_strVersion;
            }
        }

        /// <summary>
        /// Adds a recipient to the native session directly. This is separate from the managed list
        /// behind Recipient, which only the SendMessage overloads read.
        /// </summary>
        public bool AddRecipient(string address)
        {
            if (SmtpAddRecipient(m_hClient, address) == smtpError)
            {
                Error();
                return false;
            }
            return true;
        }

        /// <summary>
        /// length must lie between 1 and buffer.Length. With a 10-byte buffer, a length of 0 or 11
        /// reports InvalidParameter through Error without calling native code.
        /// </summary>
        public bool AppendMessage(byte[] buffer, int length)
        {
            if (length < 1 || length > buffer.Length)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidParameter);
                return false;
            }

            if (SmtpAppendMessage(m_hClient, buffer, length, 1) == smtpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the UTF-8 bytes of the string, so the byte count can exceed the character count,
        /// and an empty string is passed on with length 0 instead of being rejected.
        /// </summary>
        public bool AppendMessage(string buffer)
        {
            byte[] utfBuffer = Encoding.UTF8.GetBytes(buffer);

            if (SmtpAppendMessage(m_hClient, utfBuffer, utfBuffer.Length, 1) == smtpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the native call returns 0xFFFFFFFF. That is compared through
        /// smtpEventsAll, which has the same bits. No error is recorded either way.
        /// </summary>
        public bool AttachThread()
        {
            if (SmtpAttachThread(m_hClient, 0) == smtpEventsAll)
                return false;

            return true;
        }

        /// <summary>
        /// Fails with AlreadyAuthenticated once this session has logged in, including the automatic
        /// login in blocking Connect. Null or empty arguments fall back to the stored credentials,
        /// and the values used are saved only on success.
        /// </summary>
        public bool Authenticate(string userName, string userPassword)
        {
            if (m_bAuthenticated)
            {
                Error(0x80040000 | (uint)ErrorCode.AlreadyAuthenticated);
                return false;
            }

            if (userName == null || userName.Length == 0)
                userName = m_strUserName;

            if (userPassword == null || userPassword.Length == 0)
                userPassword = m_strPassword;

            if (SmtpAuthenticate(m_hClient, m_nAuthType, userName, userPassword) == smtpError)
            {
                Error();
                return false;
            }

            m_bAuthenticated = true;
            m_strUserName = userName;
            m_strPassword = userPassword;

            return true;
        }

        /// <summary>
        /// Uses the stored UserName and Password. Given those same values, the outcome matches what
        /// the two-argument overload's fallback would produce.
        /// </summary>
        public bool Authenticate()
        {
            return Authenticate(m_strUserName, m_strPassword);
        }

        /// <summary>
        /// Failure goes through Error. When the native code is OperationCanceled or
        /// OperationTimeout, Error raises OnCancel or OnTimeout instead of OnError.
        /// </summary>
        public void Cancel()
        {
            if (SmtpCancel(m_hClient) == smtpError)
                Error();
        }

        public bool CloseMessage()
        {
            if (SmtpCloseMessage(m_hClient) == smtpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes the command and optional parameter text to the native session. The reply can then
        /// be read through ResultCode and ResultString or the OnCommand event.
        /// </summary>
        public bool Command(string command, string parameters)
        {
            if (SmtpCommand(m_hClient, command, parameters) == smtpError)
            {
                Error();
                return false;
            }

            return true;
        }

        public bool Command(string command)
        {
            if (SmtpCommand(m_hClient, command, null) == smtpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves arguments against the stored properties, closes any existing session, and opens
        /// a new one. It then saves the settings used, registers the event callback, and in
        /// blocking mode finishes connecting and logs in. It returns false after reporting any
        /// failure through Error.
        /// </summary>
        public bool Connect(string hostName, int hostPort, string userName, string userPassword, int timeout, SmtpOptions options)
        {
            IntPtr hEventWnd = (IntPtr)invalidWindow;
            IntPtr pCredentials = IntPtr.Zero;
            // The other overloads pass (SmtpOptions)(-1) to mean "not given". Cast to uint that is
            // 0xFFFFFFFF, which is compared with smtpEventsAll below.
            uint dwOptions = (uint)options;
            uint uEventMsg = 0;
            uint dwEvents = 0;

            // Check to see if reasonable values have been provided for the
            // host name and host port; otherwise use the property values

            if (hostName == null)
            {
                // Only a null host name falls back to the properties, trying HostName first and
                // then HostAddress. An empty string is passed on as given.
                hostName = m_strHostName.Trim();
                if (hostName.Length == 0)
                    hostName = m_strHostAddress.Trim();
            }

            // A port of -1 means "use RemotePort". A timeout of -1 below similarly means "use
            // Timeout".
            if (hostPort == -1)
                hostPort = m_nRemotePort;

            // Check that the user name and password aren't null references; if
            // they are, then set them to the current property value

            if (userName == null || userName.Length == 0)
                userName = m_strUserName;

            // Unlike the host name, empty credential strings also fall back to the stored UserName
            // and Password.
            if (userPassword == null || userPassword.Length == 0)
                userPassword = m_strPassword;

            if (timeout == -1)
                timeout = m_nTimeout;

            // If no options were specified, use the current property values

            if (dwOptions == smtpEventsAll)
            {
                // Without explicit options, the stored mask is used and the Secure and Extended
                // flags are ORed in. Options passed explicitly are used exactly as given, apart
                // from the adjustments below.
                dwOptions = m_dwOptions;

                if (m_bSecure)
                    dwOptions |= smtpOptionSecure;

                if (m_bExtended)
                    dwOptions |= smtpOptionExtended;
            }

            // ImplicitTls forces the Secure bit: an options value of 0x2000 becomes 0x3000.
            if ((dwOptions & smtpOptionImplicitSSL) != 0)
                dwOptions |= smtpOptionSecure;

            // If the authentication options are provided, enable extended
            // command support since this is required.

            if (userName.Length > 0 && userPassword.Length > 0)
            {
                // Logging in needs extended mode, so having both credentials forces the Extended
                // bit even when the options excluded it.
                dwOptions |= smtpOptionExtended;
                m_bExtended = true;
            }

            // Reconnecting on a live client first closes the old session and clears the connected
            // and authenticated flags. The window and callback are replaced further on.
            if (m_hClient != (IntPtr)invalidClient)
            {
                SmtpAttachThread(m_hClient, 0);
                SmtpDisconnect(m_hClient);
                m_hClient = (IntPtr)invalidClient;
                m_bConnected = false;
                m_bAuthenticated = false;
            }

            // Specify that events are to be posted to a window owned by this
            // thread

            if (!m_bBlocking)
            {
                // Non-blocking mode always starts with a fresh message window. Failure to create
                // one is reported as AccessDenied, and no connect is attempted.
                if (m_hWnd != (IntPtr)invalidWindow)
                    DestroyMessageWindow(m_hWnd);

                m_hWnd = CreateMessageWindow();
                if (m_hWnd == (IntPtr)invalidWindow)
                {
                    Error(0x80040000 | (uint)ErrorCode.AccessDenied);
                    return false;
                }

                hEventWnd = m_hWnd;
                uEventMsg = eventMessage;
            }

            // Credentials are created only when a protocol mask or certificate name is set.
            // Otherwise pCredentials stays zero and the native connect receives none.
            if (m_dwSecureProtocol != 0 || m_strCertName.Length > 0)
            {
                SmtpCreateSecurityCredentials(m_dwSecureProtocol, 0, m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName, IntPtr.Zero, ref pCredentials);
            }

            // Every value resolved above is passed here, including LocalDomain and the window and
            // message for non-blocking events.
            m_hClient = SmtpAsyncConnect(hostName, (uint)hostPort, (uint)timeout, dwOptions, m_strLocalDomain, pCredentials, hEventWnd, uEventMsg);

            // The credentials are released whether or not the connect succeeded
            if (pCredentials != IntPtr.Zero)
                SmtpDeleteSecurityCredentials(ref pCredentials);

            // After a failed connect, the options and stored settings are left as before, and the
            // message window created above remains in m_hWnd.
            if (m_hClient == (IntPtr)invalidClient)
            {
                Error();
                return false;
            }

            // Save the connection parameters

            HostName = hostName;
            // The HostName assignment just above goes through the property setter, so a literal
            // address is stored in HostAddress and HostName is cleared unless AutoResolve is on.
            m_nRemotePort = hostPort;
            m_strUserName = userName;
            m_strPassword = userPassword;
            m_nTimeout = timeout;
            m_dwOptions = dwOptions;
            // The flags are re-derived from the mask actually used, so Extended and Secure reflect
            // any bits forced above.
            m_bExtended = ((dwOptions & smtpOptionExtended) == 0) ? false : true;
            m_bSecure = ((dwOptions & smtpOptionSecure) == 0) ? false : true;

            // Return a delivery receipt if requested
            if (m_bReturnReceipt)
                SmtpSetDeliveryOptions(m_hClient, smtpNotifySuccess | smtpNotifyFailure | smtpReturnHeaders);

            // Specify the events that the client is interested in
            if (m_bBlocking)
                dwEvents = ~smtpEventsSocket;
            else
                dwEvents = smtpEventsAll;

            // Register the event callback
            m_eventHandler = new SmtpEventDelegate(SmtpEventHandler);
            // Blocking mode registers every event except the four socket bits, so no connect event
            // arrives and the code below marks the session connected itself. Non-blocking mode
            // registers all events. The delegate field keeps the callback reachable.
            int nResult = SmtpRegisterEvent(m_hClient, dwEvents, m_eventHandler, IntPtr.Zero);

            if (nResult == smtpError)
            {
                // The native error is read before Disconnect runs, so the reported code comes from
                // the failed registration and not from the teardown calls.
                uint dwError = SmtpGetLastError();
                Disconnect();
                Error(dwError);
                return false;
            }

            // If a blocking connection, the client is connected now
            if (m_bBlocking)
            {
                // A blocking connect has already completed here, so the flag and security snapshot
                // are set directly instead of waiting for a connect event.
                m_bConnected = true;

                // Get the security information for the connection
                m_securityInfo = new SecurityInfo();
                // As in the event handler, dwSize must be filled before the native call writes
                // into the fresh structure.
                m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);

                SmtpGetSecurityInformation(m_hClient, ref m_securityInfo);

                // Stored credentials trigger an automatic login. If it fails, the session is torn
                // down and Connect returns false, so a returned true in blocking mode means
                // connected and, if credentials were given, authenticated.
                if (m_strUserName.Length > 0 && m_strPassword.Length > 0)
                {
                    if (SmtpAuthenticate(m_hClient, m_nAuthType, m_strUserName, m_strPassword) == smtpError)
                    {
                        uint dwError = SmtpGetLastError();
                        Disconnect();
                        Error(dwError);
                        return false;
                    }

                    m_bAuthenticated = true;
                }
            }

            // In non-blocking mode true only means the connect started. IsConnected becomes true
            // when the connect event reports success.
            return true;
        }

        /// <summary>
        /// Passes options explicitly, so the Secure and Extended flags are not merged in. The
        /// remaining overloads use -1 sentinels to fall back to properties.
        /// </summary>
        public bool Connect(string hostName, int hostPort, int timeout, SmtpOptions options)
        {
            return Connect(hostName, hostPort, null, null, timeout, options);
        }

        public bool Connect(string hostName, int hostPort, string userName, string userPassword, int timeout)
        {
            return Connect(hostName, hostPort, userName, userPassword, timeout, (SmtpOptions)(-1));
        }

        public bool Connect(string hostName, int hostPort, int timeout)
        {
            return Connect(hostName, hostPort, null, null, timeout, (SmtpOptions)(-1));
        }

        public bool Connect(string hostName, int hostPort, string userName, string userPassword)
        {
            return Connect(hostName, hostPort, userName, userPassword, -1, (SmtpOptions)(-1));
        }

        public bool Connect(string hostName, string userName, string userPassword)
        {
            return Connect(hostName, -1, userName, userPassword, -1, (SmtpOptions)(-1));
        }

        public bool Connect(string hostName, int hostPort)
        {
            return Connect(hostName, hostPort, null, null, -1, (SmtpOptions)(-1));
        }

        public bool Connect(string hostName)
        {
            return Connect(hostName, -1, null, null, -1, (SmtpOptions)(-1));
        }

        public bool Connect()
        {
            return Connect(null, -1, null, null, -1, (SmtpOptions)(-1));
        }

        /// <summary>
        /// Starts a message from the given sender. The declared size is passed on as an unsigned
        /// value.
        /// </summary>
        public bool CreateMessage(string messageSender, int messageSize)
        {
            if (SmtpCreateMessage(m_hClient, messageSender, (uint)messageSize, 0) == smtpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes a size of 0, leaving the size undeclared to the native side.
        /// </summary>
        public bool CreateMessage(string messageSender)
        {
            if (SmtpCreateMessage(m_hClient, messageSender, 0, 0) == smtpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Safe to call with no session. The window is destroyed and all connection flags are
        /// cleared even when no handle existed.
        /// </summary>
        public void Disconnect()
        {
            if (m_hClient != (IntPtr)invalidClient)
            {
                SmtpAttachThread(m_hClient, 0);
                SmtpDisconnect(m_hClient);
            }

            if (m_hWnd != (IntPtr)invalidWindow)
                DestroyMessageWindow(m_hWnd);

            m_hClient = (IntPtr)invalidClient;
            m_hWnd = (IntPtr)invalidWindow;
            m_bConnected = false;
            m_bAuthenticated = false;
        }

        /// <summary>
        /// The output is set to empty first, so it is empty on failure. On success it holds at most
        /// maxMailAddress characters from the server's expansion.
        /// </summary>
        public bool ExpandAddress(string address, ref string expandedAddress)
        {
            StringBuilder strBuffer = new StringBuilder(maxMailAddress + 1);
            expandedAddress = String.Empty;

            if (SmtpExpandAddress(m_hClient, address, strBuffer, maxMailAddress) == smtpError)
            {
                Error();
                return false;
            }

            expandedAddress = strBuffer.ToString();
            return true;
        }

        /// <summary>
        /// Throws ObjectDisposedException after Dispose. A non-empty key must pass ValidateLicense,
        /// and an empty key skips validation. The native class is initialized once, and a later
        /// call only re-enables tracing when Trace is set.
        /// </summary>
        public bool Initialize(string licenseKey)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (licenseKey == null)
                licenseKey = String.Empty;

            if (licenseKey.Length > 0)
            {
                uint dwOptions = 0;
                uint dwExpires = 0;

                if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpires) == 0)
                {
                    // A rejected key goes through Error, so it throws only when ThrowError is set.
                    // This differs from the constructor, which always throws.
                    Error(0x80040000 | (uint)ErrorCode.InvalidLicense);
                    return false;
                }
            }

            if (!m_bInitialized)
            {
                if (SmtpInitializeClass(licenseKey, 0) == 0)
                {
                    Error();
                    return false;
                }
                m_bInitialized = true;
            }

            if (m_bTrace)
            {
                if (SmtpEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }

            return m_bInitialized;
        }
        /// <summary>
        /// Returns true at once if already initialized. Otherwise it reads the key from the calling
        /// assembly's RuntimeLicenseAttribute, or uses an empty key when there is none.
        /// </summary>
        public bool Initialize()
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (m_bInitialized)
                return true;

            // Called here and not inside the overload, so the assembly found is the application
            // that called Initialize().
            Assembly assm = Assembly.GetCallingAssembly();
            RuntimeLicenseAttribute licenseKey = (RuntimeLicenseAttribute)System.Attribute.GetCustomAttribute(assm, typeof(RuntimeLicenseAttribute));

            string strLicenseKey = String.Empty;
            if (licenseKey != null)
            {
                strLicenseKey = licenseKey.LicenseKey;
            }

            return Initialize(strLicenseKey);
        }

        /// <summary>
        /// Captures the caller's assembly before delegating, because GetCallingAssembly inside the
        /// private overload would return this library.
        /// </summary>
        public void Reset()
        {
            Reset(Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// Closes any session and stops tracing, then restores every setting to its default and
        /// reapplies the thread model from the given assembly's attribute. m_bInitialized is not
        /// changed.
        /// </summary>
        private void Reset(Assembly assm)
        {
            if (m_hClient != (IntPtr)invalidClient)
            {
                SmtpAttachThread(m_hClient, 0);
                SmtpDisconnect(m_hClient);
            }

            if (m_bTrace)
                SmtpDisableTrace();

            m_hClient = (IntPtr)invalidClient;
            m_bAuthenticated = false;
            m_nAuthType = smtpAuthLogin;
            m_bAutoResolve = false;
            m_bBlocking = true;
            m_strCertName = String.Empty;
            m_strCertPassword = String.Empty;
            m_strCertStore = String.Empty;
            m_strCertUser = String.Empty;
            m_bConnected = false;
            m_bExtended = true;
            m_strHostAddress = String.Empty;
            m_strHostName = String.Empty;
            m_dwLastError = 0;
            m_strLastError = String.Empty;
            m_strLocalDomain = String.Empty;
            m_bLocalize = false;
            m_dwOptions = smtpOptionDefault;
            m_strPassword = String.Empty;
            // Unlike RecipientArray.Clear, this allocates a new array, so old addresses are
            // dropped rather than just hidden.
            m_strRecipients = new string[maxRecipients];
            m_nRecipients = 0;
            m_nRemotePort = 0;
            m_bReturnReceipt = false;
            m_bSecure = false;
            m_dwSecureProtocol = 0;
            m_strSender = String.Empty;

            m_bThrowError = false;
            m_nTimeout = smtpTimeout;
            m_nTimeZone = GetTimeZoneOffset();
            m_bTrace = false;
            m_strTraceFile = String.Empty;
            m_dwTraceFlags = 0;
            m_strUserName = String.Empty;
            // The callback delegate is released after the session has been disconnected above.
            m_eventHandler = null;

            m_securityInfo = new SecurityInfo();
            m_threadModel = ThreadingModel.SingleThread;

            ThreadModelAttribute threadModel = (ThreadModelAttribute)System.Attribute.GetCustomAttribute(assm, typeof(ThreadModelAttribute));
            if (threadModel != null)
            {
                m_threadModel = (ThreadingModel)threadModel.ThreadModel;
            }

            if (m_threadModel == ThreadingModel.FreeThread)
            {
                m_dwOptions |= smtpOptionFreeThread;
            }
        }

        /// <summary>
        /// length must lie between 1 and messageText.Length, like AppendMessage. The recipient
        /// string is passed through unchanged, so a comma-separated list works as produced by
        /// RecipientArray.ToString.
        /// </summary>
        public bool SendMessage(string senderAddress, string recipientAddress, byte[] messageText, int length)
        {
            if (length < 1 || length > messageText.Length)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidParameter);
                return false;
            }

            if (SmtpSendMessage(m_hClient, senderAddress, recipientAddress, messageText, length, 1) == smtpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Needs at least one listed recipient. Otherwise it reports NoValidRecipients through
        /// Error. It then sends from Sender to the comma-joined list.
        /// </summary>
        public bool SendMessage(byte[] messageText, int length)
        {
            if (m_nRecipients == 0)
            {
                Error(0x80040000 | (uint)ErrorCode.NoValidRecipients);
                return false;
            }

            return SendMessage(m_strSender, Recipient.ToString(), messageText, length);
        }

        /// <summary>
        /// Converts the text to UTF-8 and sends all of it, with no minimum length check.
        /// </summary>
        public bool SendMessage(string senderAddress, string recipientAddress, string messageText)
        {
            byte[] utfMessageText = Encoding.UTF8.GetBytes(messageText);

            if (SmtpSendMessage(m_hClient, senderAddress, recipientAddress, utfMessageText, utfMessageText.Length, 1) == smtpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the same recipient check as the byte overload, then sends the text as UTF-8 from
        /// Sender to the joined list.
        /// </summary>
        public bool SendMessage(string messageText)
        {
            if (m_nRecipients == 0)
            {
                Error(0x80040000 | (uint)ErrorCode.NoValidRecipients);
                return false;
            }

            return SendMessage(m_strSender, Recipient.ToString(), messageText);
        }

        /// <summary>
        /// When initialized, it disconnects, destroys the window, stops tracing and uninitializes
        /// the native class. It then resets all settings using the caller's assembly for the thread
        /// model, so the client can be initialized again.
        /// </summary>
        public void Uninitialize()
        {
            if (m_bInitialized)
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    SmtpAttachThread(m_hClient, 0);
                    SmtpDisconnect(m_hClient);
                    m_hClient = (IntPtr)invalidClient;
                    m_bConnected = false;
                }

                if (m_hWnd != (IntPtr)invalidWindow)
                {
                    DestroyMessageWindow(m_hWnd);
                    m_hWnd = (IntPtr)invalidWindow;
                }

                if (m_bTrace)
                {
                    SmtpDisableTrace();
                    m_bTrace = false;
                }

                SmtpUninitializeClass();
                m_bInitialized = false;
            }

            Reset(Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// Same buffer handling as ExpandAddress. The output is empty on failure and otherwise
        /// holds the server's verified form of the address.
        /// </summary>
        public bool VerifyAddress(string address, ref string verifiedAddress)
        {
            StringBuilder strBuffer = new StringBuilder(maxMailAddress + 1);
            verifiedAddress = String.Empty;

            if (SmtpVerifyAddress(m_hClient, address, strBuffer, maxMailAddress) == smtpError)
            {
                Error();
                return false;
            }

            verifiedAddress = strBuffer.ToString();
            return true;
        }

        /// <summary>
        /// Sends raw bytes on the session after the same 1 to buffer.Length length check. It
        /// returns the count the native call reports, or -1 after reporting the error.
        /// </summary>
        public int Write(byte[] buffer, int length)
        {
            if (length < 1 || length > buffer.Length)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidParameter);
                return smtpError;
            }

            int nSent = SmtpWrite(m_hClient, buffer, length);
            if (nSent == smtpError)
                Error();

            return nSent;
        }

        /// <summary>
        /// Sends the whole buffer. An empty array fails the length check and returns -1.
        /// </summary>
        public int Write(byte[] buffer)
        {
            return Write(buffer, buffer.Length);
        }

        /// <summary>
        /// length is checked against the string's character count. The string is marshaled as
        /// UTF-16 and sent with that length.
        /// </summary>
        public int Write(string buffer, int length)
        {
            if (length < 1 || length > buffer.Length)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidParameter);
                return smtpError;
            }

            int nSent = SmtpWrite(m_hClient, buffer, length);
            if (nSent == smtpError)
                Error();

            return nSent;
        }

        /// <summary>
        /// Sends the whole string. An empty string fails the length check and returns -1.
        /// </summary>
        public int Write(string buffer)
        {
            return Write(buffer, buffer.Length);
        }
    }
}
