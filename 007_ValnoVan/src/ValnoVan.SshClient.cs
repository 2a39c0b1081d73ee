using System;
using System.Text;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace ValnoVan
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification="Prevents compatibility issues with legacy code")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="Error", Justification="Prevents compatibility issues with legacy code")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
    public class SshClient: IDisposable
    {
        /// <summary>
        /// Managed class constructor.
        /// </summary>
        public SshClient()
        {
            // Invalidate the client session and message window handle,
            // and set the initialized flag to false
            m_hClient = (IntPtr)invalidClient;
            m_hWnd = (IntPtr)invalidWindow;
            m_bInitialized = false;

            // Determine if the calling assembly included the runtime license
            // key attribute; if it has been defined, pass it to the wrapper
            // DLL to unlock the class library

            System.Reflection.Assembly objAssembly;
            // The same rule applies in the constructor: the calling assembly is the one whose
            // RuntimeLicense and ThreadModel attributes are read.
            objAssembly = System.Reflection.Assembly.GetCallingAssembly();

            RuntimeLicenseAttribute runtimeKey;
            string strLicenseKey = String.Empty;

            runtimeKey = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(objAssembly,
                typeof(RuntimeLicenseAttribute));

            if (runtimeKey != null)
            {
                strLicenseKey = runtimeKey.LicenseKey;
                if (strLicenseKey.Length > 0)
                {
                    uint dwOptions= 0, dwExpires = 0;

                    // If a runtime license has been specified, call the
                    // ValidateLicense function in the Interop DLL to verify
                    // that the license is valid; RaiseError() will throw an
                    // exception if the license is invalid
                    if (ValidateLicense(strLicenseKey, ref dwOptions, ref dwExpires) == 0)
                        RaiseError(SSH_ERROR_INVALID_LICENSE);
                }
            }

            // Initialize the Interop and core API libraries
            if (SshInitializeClass(strLicenseKey, 0) != 0)
                m_bInitialized = true;

            // Check to see if the assembly has requested a free-threaded
            // or single-threaded model; if specified, it overrides the
            // default single-thread rejection model

            ThreadModelAttribute threadModel;

            threadModel = (ThreadModelAttribute)Attribute.GetCustomAttribute(objAssembly,
                typeof(ThreadModelAttribute));

            if (threadModel != null)
            {
                m_threadModel = (ThreadingModel)threadModel.ThreadModel;
            }

            // Only FreeThread adds the option bit; the default single-thread model leaves the
            // options unchanged.
            if (m_threadModel == ThreadingModel.FreeThread)
                m_dwOptions |= sshOptionFreeThread;
        }

        /// <summary>
        /// Managed class destructor.
        /// </summary>
        ~SshClient()
        {
            // Only native handles are released from the finalizer; managed references are left
            // alone because they may already have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// Dispose of the object, releasing all handles owned by the object.
        /// </summary>
        protected virtual void Dispose(bool disposing) 
        {
            // The handler reference is dropped before the m_bDisposed check, so an explicit
            // Dispose always releases the delegate, even on a second call. A local copy keeps it
            // alive until the session is closed.
            SshEventDelegate eventHandler = m_eventHandler;
            if (disposing)
                m_eventHandler = null;

            // Dispose may run twice (explicit call, then finalizer, or repeated calls); the flag
            // makes later runs a no-op so native handles are not released twice.
            if (m_bDisposed)
                return;

            // If the client session has been created, then disconnect from
            // the host and invalidate the session handle

            if (m_hClient != (IntPtr)invalidClient)
            {
                // The handle is attached to the current thread before SshDisconnect. The finalizer
                // runs on its own thread, not the one that opened the session.
                SshAttachThread(m_hClient, 0);
                SshDisconnect(m_hClient);
                GC.KeepAlive(eventHandler);
                m_hClient = (IntPtr)invalidClient;
                m_nExitCode = 0;
            }

            // If a message window was created, destory it

            if (m_hWnd != (IntPtr)invalidWindow)
            {
                DestroyMessageWindow(m_hWnd);
                m_hWnd = (IntPtr)invalidWindow;
            }

            // If session tracing was enabled, disable it now so that 
            // any remaining handles are released

            if (m_bTrace)
            {
                SshDisableTrace();
                m_bTrace = false;
            }

            // If the class library has been initialized, uninitialize it now

            if (m_bInitialized)
            {
                // SshUninitializeClass is only called when SshInitializeClass succeeded, keeping
                // the library's initialize and uninitialize calls balanced.
                SshUninitializeClass();
                m_bInitialized = false;
            }

            m_dwLastError = 0;

            // Set last so that a failure partway through the steps above leaves the object able to
            // retry disposal.
            m_bDisposed = true;
        }

        /// <summary>
        /// Releases the resources used by the Dispose method.
        /// </summary>
        public void Dispose() 
        {
            Dispose(true);
            // After an explicit Dispose the native resources are already gone, so the finalizer is
            // suppressed to avoid a second, pointless cleanup pass.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Validate the client session handle and raise an event for the client
        /// application to handle the error. If the client application did not
        /// handle the event, an exception is raised. To prevent an exception from
        /// being thrown by the error handler, set the ThrowError property to
        /// false.
        /// </summary>
        private void Error(uint dwError, bool bThrowError, bool bFireEvent)
        {
            // If a specific error value is passed to this method, then use that
            // value to update the last error code for the client

            if (dwError != 0)
                m_dwLastError = dwError;
            else
                m_dwLastError = SshGetLastError();

            // If the last error code indicates an invalid handle and the client
            // handle is invalid, then the class did not completely initialize or the
            // client has been destroyed in another thread; map this to the
            // more usable error code indicating that the client is not connected

            if (m_dwLastError == SSH_ERROR_INVALID_HANDLE && m_hClient == (IntPtr)invalidClient)
                m_dwLastError = SSH_ERROR_NOT_CONNECTED;

            // If bFireEvent it true, then the function should look up the last
            // error and raise the appropriate event.

            if (bFireEvent && m_dwLastError != 0)
            {
                // Cancel and timeout have dedicated events and do not also raise OnError; every
                // other code goes to OnError with its text.
                switch (m_dwLastError)
                {
                    case SSH_ERROR_OPERATION_CANCELED:
                        Fire_OnCancel();
                        break;

                    case SSH_ERROR_OPERATION_TIMEOUT:
                        Fire_OnTimeout();
                        break;

                     default:
                        // Error text is capped at 256 characters; longer native messages are cut
                        // to fit the buffer.
                        StringBuilder strException = new StringBuilder(256);
                        SshGetErrorString(m_dwLastError, strException, 256);
                        Fire_OnError(m_dwLastError, strException.ToString());
                        break;
                }
            }

            // If bThrowError is true, and the last error code was non-zero then
            // raise an exception. If the application did not handle the OnError
            // event, then this will indicate to the caller that an error has
            // occurred that should be handled. If the value of bThrowError
            // is false, then the we return to the caller without raising the
            // exception; the application can check the LastError property
            // value to determine if an error has occurred

            if (m_dwLastError != (uint)ErrorCode.None)
            {
                if (bThrowError)
                    throw new SshClientException((int)m_dwLastError);
            }
        }

        /// <summary>
        /// Uses the ThrowError property to decide whether to throw, and always fires the matching
        /// event.
        /// </summary>
        private void Error(uint dwError)
        {
            Error(dwError, m_bThrowError, true);
        }

        private void Error()
        {
            Error(0, m_bThrowError, true);
        }

        /// <summary>
        /// Always throws and never fires an event. This is used from property setters and the
        /// constructor, where a silent failure would leave state unchanged unnoticed.
        /// </summary>
        private void RaiseError(uint dwError)
        {
            Error(dwError, true, false);
        }

        private void RaiseError()
        {
            Error(0, true, false);
        }

        /// <summary>
        /// Convert a SYSTEMTIME structure to its equivalent DateTime value.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        private bool ConvertSystemTime(ref SystemTime sysTime, ref DateTime dateTime)
        {
            // Determine if the specified date/time value is uninitialized, which
            // will occur if the time is specified by some mechanism other than a
            // realtime clock source, and return false if it is invalid

            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            // Convert the SYSTEMTIME structure to a DateTime value
            dateTime = new DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay,
                sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);

            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        private bool ConvertSystemTime(ref SystemTime sysTime, ref String strTime)
        {
            // Determine if the specified date/time value is uninitialized, which
            // will occur if the time is specified by some mechanism other than a
            // realtime clock source, and return false if it is invalid

            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            // Convert the SYSTEMTIME structure to a DateTime value and then
            // convert the DateTime value to a string
            DateTime dateTime = new DateTime(sysTime.wYear,
                sysTime.wMonth, sysTime.wDay, sysTime.wHour,
                sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
            // "G" formats with the current culture, so the text differs between machines.
            strTime = dateTime.ToString("G");

            return true;
            
        }

        /// <summary>
        /// Raise the OnCancel event.
        /// </summary>
        private void Fire_OnCancel()
        {
            // OnCancel is only raised when a handler is attached; with none attached this is a
            // no-op.
            if (OnCancel != null)
                OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// Raise the OnConnect event.
        /// </summary>
        private void Fire_OnConnect()
        {
            if (OnConnect != null)
                OnConnect(this, new EventArgs());
        }

        /// <summary>
        /// Raise the OnDisconnect event.
        /// </summary>
        private void Fire_OnDisconnect()
        {
            if (OnDisconnect != null)
                OnDisconnect(this, new EventArgs());
        }

        /// <summary>
        /// Raise the OnError event
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.UInt32.ToString", Justification="Ignoring unused return value in preference to legacy code")]
        private void Fire_OnError(uint dwError, string strDescription)
        {
            if (OnError != null)
            {
                // Construct an ErrorEventArgs class containing the error code
                // and description to pass to the event handler
                ErrorEventArgs e = new ErrorEventArgs();

                // Return only the low word of the error code.
                e.m_nErrorCode = ((int)dwError & 0xFFFF);
                e.m_strDescription = strDescription;

                OnError(this, e);
            }
        }

        /// <summary>
        /// Raise the OnRead event
        /// </summary>
        private void Fire_OnRead()
        {
            if (OnRead != null)
                OnRead(this, new EventArgs());
        }

        /// <summary>
        /// Raise the OnTimeout event.
        /// </summary>
        private void Fire_OnTimeout()
        {
            if (OnTimeout != null)
                OnTimeout(this, new EventArgs());
        }

        /// <summary>
        /// Raise the OnWrite event
        /// </summary>
        private void Fire_OnWrite()
        {
            if (OnWrite != null)
                OnWrite(this, new EventArgs());
        }

        /// <summary>
        /// Gets or sets a value that specifies if IP addresses are
        /// automatically resolved.
        /// </summary>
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
        /// Gets or sets a value which specifies if the client is operating
        /// in blocking mode.
        /// </summary>
        public bool Blocking
        {
            get
            {
                return m_bBlocking;
            }

            // A live session is switched between blocking and non-blocking in the native library
            // first; the managed flag only changes if that succeeds.
            set
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    // The client has already been created, so we need to
                    // update the event settings to indicate whether or not
                    // the client is blocking and update the window handle
                    IntPtr hWndEvent = (IntPtr)invalidWindow;
                    uint uEventMsg = 0;

                    // If the client is non-blocking, then attach the client
                    // to the current container and specify the client handle
                    // and message event to use for asynchronous operation

                    if (!value)
                    {
                        // If no message window has been created for the
                        // client, then create it now; otherwise reuse
                        // the existing window handle

                        if (m_hWnd == (IntPtr)invalidWindow)
                        {
                            m_hWnd = CreateMessageWindow();

                            // If we are unable to crate the client window,
                            // abort the operation and return
                            if (m_hWnd == (IntPtr)invalidWindow)
                                return;
                        }

                        hWndEvent = m_hWnd;
                        uEventMsg = eventMessage;
                    }

                    // Update the event configuration for the client
                    if (hWndEvent != (IntPtr)invalidWindow)
                    {
                        // When event enabling or disabling fails the flag is not updated, so
                        // Blocking still matches the session's real mode.
                        if (SshEnableEvents(m_hClient, hWndEvent, uEventMsg) == sshError)
                        {
                            RaiseError();
                            return;
                        }
                    }
                    else
                    {
                        if (SshDisableEvents(m_hClient) == sshError)
                        {
                            RaiseError();
                            return;
                        }
                    }
                }

                m_bBlocking = value;
            }
        }

        /// <summary>
        /// Gets a value that specifies the cipher strength.
        /// </summary>
        public int CipherStrength
        {
            get
            {
                int nStrength = 0;

                // The client session handle is only valid if there is an
                // active connection to a host system

                if (m_hClient != (IntPtr)invalidClient)
                    nStrength = (int)m_securityInfo.dwCipherStrength;

                return nStrength;
            }
        }

        /// <summary>
        /// Gets or sets the code page that should be used to convert a string
        /// value or double-byte character set (DBCS) byte array to Unicode.
        /// </summary>
        public int CodePage
        {
            get
            {
                return m_nCodePage;
            }

            set
            {
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                // Validate the code page
                if (value < 0 || value > 65001)
                    throw new ArgumentOutOfRangeException("CodePage", "The specified code page is invalid");

                // Determine if this is an installed code page on this system
                Encoding objEncoding = Encoding.GetEncoding(value);
                if (objEncoding.WindowsCodePage != 0)
                    m_nCodePage = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the number of columns for
        /// the virtual terminal.
        /// </summary>
        public int Columns
        {
            get
            {
                return m_nColumns;
            }

            set
            {
                // Values of 1 or less are silently ignored, so Columns is always at least 2.
                if (value > 1)
                    m_nColumns = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the command issued to the remote host.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string Command
        {
            get
            {
                return m_strCommand;
            }

            set
            {
                // Length is checked before trimming, so surrounding whitespace counts toward the
                // limit of maxCommandLine minus one characters.
                if (value.Length >= maxCommandLine)
                {
                    RaiseError(SSH_ERROR_INVALID_COMMAND);
                    return;
                }

                m_strCommand = value.Trim();
            }
        }

        /// <summary>
        /// Gets a value that specifies the exit code returned by the remote host.
        /// </summary>
        public int ExitCode
        {
            get
            {
                return m_nExitCode;
            }
        }

        /// <summary>
        /// Gets a value that specifies the server fingerprint.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1900:ValueTypeFieldsShouldBePortable", MessageId="m_securityInfo.lpszFingerprint", Justification="Interoperability requirement")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string Fingerprint
        {
            get
            {
                // The fingerprint points into native memory; the text is copied out so the
                // returned string does not depend on that memory.
                string strFingerprint = "";

                // The client session handle is only valid if there is an
                // active connection to a host system

                if (m_hClient != (IntPtr)invalidClient)
                    if (m_securityInfo.lpszFingerprint != (System.IntPtr)0)
                    {
                        int nLength = StringLength(m_securityInfo.lpszFingerprint);
                        if (nLength > 0)
                        {
                            // One extra character leaves room for the terminator that lstrcpyn
                            // writes. For example, a length of 47 gives a buffer of 48.
                            StringBuilder strBuffer = new StringBuilder(nLength+1);
                            CopyString(strBuffer, m_securityInfo.lpszFingerprint, nLength+1);
                            strFingerprint = strBuffer.ToString();
                        }
                    }

                return strFingerprint;
            }
        }

        /// <summary>
        /// Gets the internal client session handle.
        /// </summary>
        public int Handle
        {
            get
            {
                // Truncates the pointer to 32 bits, so on a 64-bit process the value is not a
                // complete handle.
                return (int)m_hClient;
            }
        }

        /// <summary>
        /// Gets a value that specifies the hash strength.
        /// </summary>
        public int HashStrength
        {
            get
            {
                int nStrength = 0;

                // The client session handle is only valid if there is an
                // active connection to a host system

                if (m_hClient != (IntPtr)invalidClient)
                    nStrength = (int)m_securityInfo.dwHashStrength;

                return nStrength;
            }
        }

        /// <summary>
        /// Gets or sets the IP address of the remote host.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2111:PointersShouldNotBeVisible", MessageId="5#", Justification="Code reviewed for unintended pointer conversion; addressed as specific issue")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="0#", Justification="Explicit check for argument; advisory to guard against NULL on all inputs to method")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2020:PreventBehavioralChange", MessageId="(uint)", Justification="Ignore unimportant return value in preference to legacy code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification="Ignoring unused return value in preference to legacy code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification="Ignoring null object checks in preference to legacy code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string HostAddress
        {
            get
            {
                // If the host IP address hasn't been defined, then resolve the hostname to get the address
                if ((m_strHostAddress.Length == 0) && (m_hClient != (IntPtr)invalidClient))
                {
                    InternetAddress inetAddress;
                    inetAddress = new InternetAddress();

                    // Setting the prefer IPv6 option will cause client to resolve the host to an IPv6 address
                    int ipFamily = addressNone;
                    if ((m_dwOptions & sshOptionPreferIPv6) != 0)
                        ipFamily = addressIpv6;

                    if (SshGetHostAddress(m_strHostName, ipFamily, ref inetAddress) != sshError)
                    {
                        // Convert the address to a string
                        StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                        SshFormatAddress(ref inetAddress, strBuffer, maxHostAddress);
                        m_strHostAddress = strBuffer.ToString();
                    }
                }

                return m_strHostAddress;
            }

            set
            {
                // Trim any leading or trailing whitespace from the string
                string strValue = value.Trim();

                // If the host address is an empty string, then unset the
                // address and just save the host name
                if (strValue.Length == 0)
                {
                    m_strHostAddress = strValue;
                    return;
                }

                InternetAddress inetAddress;
                inetAddress = new InternetAddress();
                int ipFamily = addressNone;

                // Setting the prefer IPv6 option will cause client to resolve the host to an IPv6 address
                if ((m_dwOptions & sshOptionPreferIPv6) != 0)
                    ipFamily = addressIpv6;
                
                // An unparseable address raises an error and leaves both HostAddress and HostName
                // unchanged.
                if (SshGetAddress(strValue, ipFamily, ref inetAddress) == sshError)
                {
                    RaiseError();
                    return;
                }

                // Convert the IP address into a string value
                StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                SshFormatAddress(ref inetAddress, strBuffer, maxHostAddress);
                m_strHostAddress = strBuffer.ToString();

                // By default, always clear the host name
                m_strHostName = String.Empty;

                // If automatic host resolution is enabled, try to
                // resolve the address to the corresponding hostname
                if (m_bAutoResolve)
                {
                    strBuffer = new StringBuilder(maxHostName);
                    SshGetHostName(ref inetAddress, strBuffer, maxHostName);
                    m_strHostName = strBuffer.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the host name of the remote host.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench10.SshGetHostAddress(System.String,System.Int32,System.Int64@)")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2020:PreventBehavioralChange", MessageId="(uint)", Justification="Do not check return values for unimportant calls; use last-error checking instead.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string HostName
        {
            get
            {
                return m_strHostName;
            }

            set
            {
                // Trim any leading or trailing whitespace from the string
                string strValue = value.Trim();

                // If the host name is an empty string, then unset the
                // name and just save the host address
                if (strValue.Length == 0)
                {
                    m_strHostName = strValue;
                    return;
                }

                // Determine if a valid IP address has been used for the hostname;
                // if so, it probably should have been used for the HostAddress
                // property instead

                InternetAddress inetAddress;
                inetAddress = new InternetAddress();

                int ipFamily = addressNone;

                // Setting the prefer IPv6 option will cause client to resolve the host to an IPv6 address
                if ((m_dwOptions & sshOptionPreferIPv6) != 0)
                    ipFamily = addressIpv6;

                // SshGetAddress succeeding means the text was a literal IP address, so it is
                // stored as the address instead of the name.
                if (SshGetAddress(strValue, ipFamily, ref inetAddress) == sshError)
                {
                    // Save the host name and clear the address
                    m_strHostName = strValue;
                    m_strHostAddress = String.Empty;

                    // If auto-resolve is enable, get the IP address for the
                    // host name; this won't prevent the host name from being
                    // set if the lookup fails

                    if (m_bAutoResolve)
                    {
                        if (SshGetHostAddress(m_strHostName, ipFamily, ref inetAddress) != sshError)
                        {
                            StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                            SshFormatAddress(ref inetAddress, strBuffer, maxHostAddress);
                            m_strHostAddress = strBuffer.ToString();
                        }
                    }
                }
                else
                {
                    // Convert the IP address into a string value
                    StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                    SshFormatAddress(ref inetAddress, strBuffer, maxHostAddress);
                    m_strHostAddress = strBuffer.ToString();

                    // By default, always clear the host name
                    m_strHostName = String.Empty;

                    // If automatic host resolution is enabled, try to
                    // resolve the address to the corresponding hostname
                    if (m_bAutoResolve)
                    {
                        strBuffer = new StringBuilder(maxHostName);
                        SshGetHostName(ref inetAddress, strBuffer, maxHostName);
                        m_strHostName = strBuffer.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value that determines if the client is currently in blocking mode.
        /// </summary>        
        public bool IsBlocked
        {
            get
            {
                // Without a session, IsBlocked is false and the library is not called.
                if (m_hClient == (IntPtr)invalidClient)
                    return false;

                return (SshIsBlocking(m_hClient) != 0);
            }
        }

        /// <summary>
        /// Gets a value that determines if the client is connected to a remote host.
        /// </summary>        
        public bool IsConnected
        {
            get
            {
                return m_bConnected;
            }
        }

        /// <summary>
        /// Gets a value that determines if the class is initialized.
        /// </summary>        
        public bool IsInitialized
        {
            get
            {
                return m_bInitialized;
            }
        }

        /// <summary>
        /// Gets a value that determines if there is data available to be read on the client session.
        /// </summary>        
        public bool IsReadable
        {
            get
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    uint dwAvail = 0;
                    // A zero timeout makes this a poll that returns at once; the available byte
                    // count is discarded.
                    return (SshIsReadable(m_hClient, 0, ref dwAvail) != 0);
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value that determines if data can be written to the server.
        /// </summary>        
        public bool IsWritable
        {
            get
            {
                if (m_hClient == (IntPtr)invalidClient)
                    return false;

                return (SshIsWritable(m_hClient, 0) != 0);
            }
        }

        /// <summary>
        /// Gets or sets the keep-alive flag, which when enabled will send a keep-alive
        /// packet to the server to prevent the connection from going idle.
        /// </summary>
        public bool KeepAlive
        {
            get
            {
                return m_bKeepAlive;
            }

            set
            {
                m_bKeepAlive = value;
                if (value)
                    m_dwOptions |= sshOptionKeepAlive;
                else
                    m_dwOptions &= ~(sshOptionKeepAlive);
            }
        }

        /// <summary>
        /// Gets or sets the last error code set by the client session.
        /// </summary>
        public ErrorCode LastError
        {
            get
            {
                // Only the low 16 bits are exposed, matching the ErrorCode values. For example,
                // 0x80042711 & 0xFFFF gives 0x2711, which is 10001.
                return (ErrorCode)(m_dwLastError & 0xFFFF);
            }

            // The value goes through the native library and is read back, so LastError reflects
            // whatever the library actually stored rather than the raw assignment.
            set
            {
                SshSetLastError((uint)value);
                m_dwLastError = SshGetLastError();
            }
        }

        /// <summary>
        /// Gets a value that specifies a descriptive string for the last error that occurred.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2020:PreventBehavioralChange", MessageId="(uint)", Justification="Improved legacy compatibility")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1900:ValueTypeFieldsShouldBePortable", MessageId="m_dwLastError", Justification="Interoperability requirement")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string LastErrorString
        {
            get
            {
                // An error code of zero indicates no error has occurred
                if (m_dwLastError == (uint)ErrorCode.None)
                {
                    m_strLastError = String.Empty;
                }
                else
                {
                    StringBuilder strBuffer = new StringBuilder(maxErrorString);

                    // A return of zero or less means no message text was produced for this code.
                    if (SshGetErrorString(m_dwLastError, strBuffer, maxErrorString) > 0)
                    {
                        m_strLastError = strBuffer.ToString();
                    }
                    else
                    {
                        // Format a generic message string containing the error code
                        m_strLastError = String.Format("Unknown error {0}", m_dwLastError & 0xFFFF);
                    }
                }

                return m_strLastError;
            }
        }
     
        /// <summary>
        /// Gets a value that specifies the local IP address.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.UInt32.ToString", Justification="Retrieving port is optional, so ignore if we can't obtain it right now")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench07.SshGetLocalAddress(System.IntPtr,System.Int32,System.Net.InternetAddress@,System.Int32@)")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench07.SshFormatAddress(System.Net.InternetAddress@,System.Text.StringBuilder,System.Int32)")]
        public string LocalAddress
        {
            get
            {
                InternetAddress inetAddress = new InternetAddress();
                int nPort = 0;

                // Setting the prefer IPv6 option will cause client to resolve the host to an IPv6 address
                int ipFamily = addressNone;
                if ((m_dwOptions & sshOptionPreferIPv6) != 0)
                    ipFamily = addressIpv6;

                // With no session the native call receives an invalid handle; the formatted
                // address is still returned after any raised error.
                if (SshGetLocalAddress(m_hClient, ipFamily, ref inetAddress, ref nPort) == sshError)
                {
                    RaiseError();
                }

                StringBuilder strAddress = new StringBuilder(maxHostAddress);
                SshFormatAddress(ref inetAddress, strAddress, maxHostAddress);
                return strAddress.ToString();
            }
        }

        /// <summary>
        /// Gets a value that specifies the local host name.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string LocalName
        {
            get
            {
                StringBuilder strHostName = new StringBuilder(maxHostName);

                if (SshGetLocalName(strHostName, maxHostName) == sshError)
                {
                    RaiseError();
                }

                return strHostName.ToString();
            }
        }

        /// <summary>
        /// Gets a value that specifies the local port number.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.UInt32.ToString", Justification="Ignoring unused return value in preference to legacy code. WSAGetLastError() will throw exception")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench10.SshGetLocalAddress(System.IntPtr,System.Int32,System.Net.I" +
            "nternetAddress@,System.Int32@)", Justification="Ignoring unused return value in preference to legacy code. WSAGetLastError() will throw" +
            " exception")]
        public int LocalPort
        {
            get
            {
                int nPort = 0;

                // Returns 0 when there is no session, without calling the library.
                if (m_hClient != (IntPtr)invalidClient)
                {
                    InternetAddress inetAddress;
                    inetAddress = new InternetAddress();

                    // Setting the prefer IPv6 option will cause client to resolve the host to an IPv6 address
                    int ipFamily = addressNone;
                    if ((m_dwOptions & sshOptionPreferIPv6) != 0)
                        ipFamily = addressIpv6;

                    if (SshGetLocalAddress(m_hClient, ipFamily, ref inetAddress, ref nPort) == sshError)
                    {
                        RaiseError();
                    }
                }

                return nPort;
            }
        }

        /// <summary>
        /// Gets or sets a value that determines how control characters are
        /// converted into an end-of-line sequence.
        /// </summary>
        public LineMode NewLine
        {
            get
            {
                return (LineMode)m_nNewLine;
            }

            set
            {
                // The stored line mode changes even if the native update raised an error with
                // ThrowError off, so NewLine can differ from the session's mode.
                if (m_hClient != (IntPtr)invalidClient)
                    if (SshSetLineMode(m_hClient, (int)value) == sshError)
                        RaiseError();

                m_nNewLine = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies a one or more options used when 
        /// connecting to a server and establishing a secure connection.
        /// </summary>
        public ClientOptions Options
        {
            get
            {
                return (ClientOptions)m_dwOptions;
            }

            // Options and ThreadModel are kept in step: setting the free-thread bit here also
            // switches the threading model.
            set
            {
                m_dwOptions = (uint)value;
 
                // Clearing the free-thread bit through Options switches the model back to
                // single-thread.
                if ((m_dwOptions & sshOptionFreeThread) != 0)
                    m_threadModel = ThreadingModel.FreeThread;
                else
                    m_threadModel = ThreadingModel.SingleThread;
            }
        }

        /// <summary>
        /// Gets or sets the password associated with a specific user account.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string Password
        {
            get
            {
                return m_strPassword;
            }

            set
            {
                m_strPassword = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that specifies the path to a file which contains 
        /// the client's private key.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string PrivateKey
        {
            get
            {
                return m_strPrivateKey;
            }

            set
            {
                // A null value throws here, because Trim is called on it.
                m_strPrivateKey = value.Trim();
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the name of the host that accepts
        /// connections and forwards commands to the SSH server.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string ProxyHost
        {
            get
            {
                return m_strProxyHost;
            }

            set
            {
                m_strProxyHost = value;
            }
        }

        /// <summary>
        /// Gets or sets the password credential used when authenticating the 
        /// client session using a proxy server.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string ProxyPassword
        {
            get
            {
                return m_strProxyPassword;
            }

            set
            {
                m_strProxyPassword = value;
            }
        }

        /// <summary>
        /// Gets or sets the port number the proxy server is listening on.
        /// </summary>
        public int ProxyPort
        {
            get
            {
                return m_nProxyPort;
            }

            set
            {
                m_nProxyPort = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of proxy server being used by the client.
        /// </summary>
        public ProxyTypes ProxyType
        {
            get
            {
                return (ProxyTypes)m_nProxyType;
            }

            set
            {
                m_nProxyType = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the username credential when authenticating the 
        /// client session using a proxy server.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string ProxyUser
        {
            get
            {
                return m_strProxyUser;
            }

            set
            {
                m_strProxyUser = value;
            }
        }

        /// <summary>
        /// Gets or sets the remote port number.
        /// </summary>
        public int RemotePort
        {
            get
            {
                return m_nRemotePort;
            }

            set
            {
                // The remote port number cannot be changed after a connection
                // has been established

                if (m_hClient != (IntPtr)invalidClient)
                {
                    RaiseError(SSH_ERROR_ALREADY_CONNECTED);
                    return;
                }

                // Ports 0 through 65535 are accepted; 0 is allowed here even though RemoteService
                // treats it as having no service name.
                if (value < 0 || value > 65535)
                {
                    RaiseError(SSH_ERROR_INVALID_PORT);
                    return;
                }

                m_nRemotePort = value;
            }
        }

        /// <summary>
        /// Gets or sets the remote service name.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Tested; refactoring would reduce clarity of code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1900:ValueTypeFieldsShouldBePortable", MessageId="m_nRemotePort", Justification="Interoperability requirement; 16-bit numeric value passed to client API")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string RemoteService
        {
            get
            {
                string strService = String.Empty;

                // Only ports 1 through 65535 are looked up, so a port of 0 yields an empty service
                // name.
                if (m_nRemotePort > 0 && m_nRemotePort < 65536)
                {
                    StringBuilder strBuffer = new StringBuilder(maxServiceName);
                    SshGetServiceName(m_nRemotePort, strBuffer, maxServiceName);
                    strService = strBuffer.ToString();
                }

                return strService;
            }
                
            set
            {
                int nServicePort;

                // Obtain the port number which corresponds to the given service
                // name and update the RemotePort property; if the service name
                // cannot be resolved to a port number, raise an error
                nServicePort = SshGetServicePort(value);
                // An unresolvable service name leaves RemotePort unchanged.
                if (nServicePort == sshError)
                {
                    RaiseError();
                    return;
                }

                m_nRemotePort = nServicePort;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the number of rows for
        /// the virtual terminal.
        /// </summary>
        public int Rows
        {
            get
            {
                return m_nRows;
            }

            set
            {
                m_nRows = value;
            }
        }

        /// <summary>
        /// Gets a value which specifies if this client object supports a secure 
        /// connection. Due to U.S. export regulations, some versions of this product 
        /// may not provide this capability.
        /// </summary>
        public bool Secure
        {
            get
            {
                // This library and class have been compiled to support
                // secure connections
                return true;
            }

            set
            {
                // This library and class have been compiled to support
                // secure connections, so it is a no-op to set this property
                // to true. If the application attempts to set it to false,
                // raise an error so they know they are trying to use a
                // version of the product that doesn't support secure
                // connections

                if (value == false)
                    RaiseError(SSH_ERROR_INVALID_OPTION);
            }
        }

        /// <summary>
        /// Gets a value which specifies the bulk encryption algorithm that has 
        /// been selected for the current client session. 
        /// </summary>
        public SecureCipherAlgorithm SecureCipher
        {
            get
            {
                int dwCipher = 0;

                // The client session handle is only valid if there is an
                // active connection to a host system

                if (m_hClient != (IntPtr)invalidClient)
                    dwCipher = (int)m_securityInfo.dwCipher;

                return (SecureCipherAlgorithm)dwCipher;
            }
        }

        /// <summary>
        /// Gets a value which specifies the message digest algorithm that has 
        /// been selected for the current client session. 
        /// </summary>
        public SecureHashAlgorithm SecureHash
        {
            get
            {
                int dwHash = 0;

                // The client session handle is only valid if there is an
                // active connection to a host system

                if (m_hClient != (IntPtr)invalidClient)
                    dwHash = (int)m_securityInfo.dwHash;

                return (SecureHashAlgorithm)dwHash;
            }
        }

        /// <summary>
        /// Gets a value which specifies the key exchange algorithm that has 
        /// been selected for the current client session. 
        /// </summary>
        public SecureKeyAlgorithm SecureKeyExchange
        {
            get
            {
                int dwKeyExchange = 0;

                // The client session handle is only valid if there is an
                // active connection to a host system

                if (m_hClient != (IntPtr)invalidClient)
                    dwKeyExchange = (int)m_securityInfo.dwKeyExchange;

                return (SecureKeyAlgorithm)dwKeyExchange;
            }
        }

        /// <summary>
        /// Gets or sets a value which specifies the SSH protocol layer that has 
        /// been selected for the current client session. 
        /// </summary>
        public SecurityProtocols SecureProtocol
        {
            get
            {
                uint dwProtocol = 0;

                // The client session handle is only valid if there is an
                // active connection to a host system

                if (m_hClient != (IntPtr)invalidClient)
                    dwProtocol = (uint)m_securityInfo.dwProtocol;
                else
                    dwProtocol = m_dwSecureProtocol;

                return (SecurityProtocols)dwProtocol;
            }

            set
            {
                // The protocol cannot be changed after a connection has
                // been established

                if (m_hClient != (IntPtr)invalidClient)
                {
                    RaiseError(SSH_ERROR_ALREADY_CONNECTED);
                    return;
                }

                // If the default protocol is requested, then uses the
                // highest protocol version that this library supports
                
                if (value == 0 || value == SecurityProtocols.Unknown)
                    m_dwSecureProtocol = (uint)SecurityProtocols.Default;
                else
                    m_dwSecureProtocol = (uint)value;
            }
        }

        /// <summary>
        /// Gets a value that specifies the current status of the client.
        /// </summary>
        public ClientStatus Status
        {
            get
            {
                int nStatus = (int)ClientStatus.Unused;

                if (m_hClient != (IntPtr)invalidClient)
                    nStatus = SshGetStatus(m_hClient);

                return (ClientStatus)nStatus;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the name of the terminal emulation
        /// that is requested by the client.
        /// </summary>
        public string Terminal
        {
            get
            {
                return m_strTerminal;
            }

            set
            {
                // Limit the length of the terminal name
                if (value.Length >= maxTermName)
                {
                    RaiseError(SSH_ERROR_INVALID_PARAMETER);
                    return;
                }

                m_strTerminal = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the threading model used by the class.
        /// </summary>
        public ThreadingModel ThreadModel
        {
            get
            {
                return m_threadModel;
            }

            set
            {
                // Store the original value as it was specified
                m_threadModel = value;

                // If the value is an unknown threading model, then automatically
                // convert it to the appropriate value
                if (m_threadModel != ThreadingModel.SingleThread)
                    m_threadModel = ThreadingModel.FreeThread;

                // Update the internal option flags based on the
                // specified threading model

                switch (m_threadModel)
                {
                    case ThreadingModel.SingleThread:
                        m_dwOptions &= ~(sshOptionFreeThread);
                        break;

                    case ThreadingModel.FreeThread:
                        m_dwOptions |= sshOptionFreeThread;
                        break;

                    default:
                        // We should never get here
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value which determines if an exception will be generated
        /// when an error occurs, and the OnError event is not handled.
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
        /// Gets or sets a value that specifies the amount of time, in seconds, that 
        /// the client will wait for a blocking operation to complete before timing out.
        /// </summary>
        public int Timeout
        {
            get
            {
                return m_nTimeout;
            }

            set
            {
                // With a live session the native timeout is updated first; the stored value only
                // changes if that succeeds.
                if (m_hClient != (IntPtr)invalidClient)
                    if (SshSetTimeout(m_hClient, value) == sshError)
                    {
                        RaiseError();
                        return;
                    }

                m_nTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets a value which determines if session tracing is enabled
        /// or disabled.
        /// </summary>        
        public bool Trace
        {
            get
            {
                return m_bTrace;
            }

            set
            {
                // The flag is stored even before initialization; Initialize then turns tracing on
                // using it.
                m_bTrace = value;

                if (!m_bInitialized)
                    return;

                // If the Trace property is being set to true, then enable
                // tracing; otherwise disable tracing

                if (m_bTrace)
                {
                    // SshEnableTrace will return zero if it cannot create the
                    // trace log file, so reset the flag if this occurs

                    if (SshEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                        m_bTrace = false;
                }
                else
                    SshDisableTrace();
            }
        }

        /// <summary>
        /// Gets or sets a value which specifies the name of the file to log
        /// socket session to.
        /// </summary>        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string TraceFile
        {
            get
            {
                return m_strTraceFile;
            }

            set
            {
                m_strTraceFile = value;

                if (!m_bInitialized)
                    return;

                // If tracing has been enabled, then disable tracing and
                // the reenable it, using the new file name

                if (m_bTrace == true)
                {
                    SshDisableTrace();

                    // SshEnableTrace will return zero if it cannot create the
                    // trace log file, so reset the flag if this occurs

                    if (SshEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                        m_bTrace = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value which specifies the options to use when tracing 
        /// socket session.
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

                if (!m_bInitialized)
                    return;

                // If tracing has been enabled, then disable tracing and
                // the reenable it, using the new options

                if (m_bTrace == true)
                {
                    SshDisableTrace();

                    // SshEnableTrace will return zero if it cannot create the
                    // trace log file, so reset the flag if this occurs

                    if (SshEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                        m_bTrace = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the user account name.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string UserName
        {
            get
            {
                return m_strUserName;
            }

            set
            {
                m_strUserName = value;
            }
        }

        /// <summary>
        /// Gets a value which specifies the version of the class library.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench07.SshGetVersionString(System.Text.StringBuilder,System.Int32)", Justification="No special handling of error and we don't care about the return value")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string Version
        {
            get
            {
                // The version string is fetched once and cached; an empty result is retried on the
                // next read.
                if (m_strVersion.Length == 0)
                {
                    StringBuilder strBuffer = new StringBuilder(maxVersionString);
                    if (SshGetVersionString(strBuffer, maxVersionString) > 0)
                        m_strVersion = strBuffer.ToString();
                }

                return m_strVersion;
            }
        }

        /// <summary>
        /// Attach the client handle created in another thread to the current thread. This method
        /// is used when the client library is initialized in the main thread of the application
        /// and a connection to a host is established in a worker thread.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.UInt32.Equals(System.UInt32)", Justification="legacy code check value")]
        public bool AttachThread()
        {
            // sshError is -1, which unchecked as a uint is 0xFFFFFFFF, the failure value of
            // SshAttachThread.
            if (SshAttachThread(m_hClient, 0) == unchecked((uint)sshError))
                return false;

            return true;
        }

        /// <summary>
        /// Signal the server application to interrupt the current operation.
        /// </summary>
        public bool Break()
        {
            // Break reports failure only through its return value and never fires OnError.
            if (SshControl(m_hClient, sshControlBreak, (IntPtr)0, 0) == sshError)
                return false;

            return true;
        }

        /// <summary>
        /// Cancel any blocking operation that is currently in progress.
        /// </summary>
        public void Cancel()
        {
            if (SshCancel(m_hClient) == sshError)
                Error();
        }

        /// <summary>
        /// Connect to a server using the specified host name and port number.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2020:PreventBehavioralChange", MessageId="(uint)", Justification="Change is unimportant and necessary for legacy compatibility")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench07.SshControl(System.IntPtr,System.Int32,System.IntPtr@,System.Int32@)", Justification="Ignoring return value in preference to legacy code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1900:ValueTypeFieldsShouldBePortable", MessageId="m_nProxyType", Justification="Limited proxy support")]
        public bool Connect(string hostName, int hostPort, 
                            string userName, string password, int timeout, ClientOptions options)
        {
            IntPtr hWndEvent = (IntPtr)invalidWindow;
            IntPtr hCredentials = IntPtr.Zero;
            uint uOptions = (uint)options;
            uint dwEventMask = 0;

            // If the host name parameter is null, then use the value of the 
            // HostName property; if the HostName property isn't defined, then
            // try to use the IP address of the host

            if (hostName == null)
            {
                hostName = m_strHostName.Trim();
                if (hostName.Length == 0)
                    hostName = m_strHostAddress.Trim();
            }

            // An existing session is torn down before a new one is opened. Attaching first makes
            // the native handle usable from the calling thread, which may not be the thread that
            // created it.
            if (m_hClient != (IntPtr)invalidClient)
            {
                SshAttachThread(m_hClient, 0);
                SshDisconnect(m_hClient);
                m_hClient = (IntPtr)invalidClient;
                m_bConnected = false;
                m_nExitCode = 0;
            }

            // If the client is in non-blocking mode, we need a message window
            // to process messages

            if (!m_bBlocking)
            {
                // If a message window has already been created,
                // destroy it and create a new one

                if (m_hWnd != (IntPtr)0)
                    DestroyMessageWindow(m_hWnd);

                m_hWnd = CreateMessageWindow();

                // If we are unable to crate the client window, abort
                // the operation and return
                if (m_hWnd == (IntPtr)invalidWindow)
                {
                    // A missing message window is reported as access denied.
                    Error(SSH_ERROR_ACCESS_DENIED);
                    return false;
                }

                // Specify the client handle and message event to use
                // for asynchronous operation

                hWndEvent = m_hWnd;
                dwEventMask = eventMessage;
            }

            OptionData sshOptions;
            sshOptions = new OptionData();
            // dwSize must be set before the structure is passed in; the native side reads it to
            // learn the size of the layout it was given.
            sshOptions.dwSize = (uint)Marshal.SizeOf(sshOptions);

            // A command and an interactive terminal are mutually exclusive: exactly one of the two
            // option bits is set and the other is always cleared.
            if (m_strCommand.Length > 0)
            {
                sshOptions.szCommandLine = m_strCommand;
                uOptions |= sshOptionCommand;
                uOptions &= ~(sshOptionTerminal);
            }
            else
            {
                sshOptions.nTermCols = m_nColumns;
                sshOptions.nTermRows = m_nRows;
                sshOptions.szTermName = m_strTerminal;
                uOptions |= sshOptionTerminal;
                uOptions &= ~(sshOptionCommand);
            }

            // The KeepAlive property adds its option bit
            if (m_bKeepAlive)
                uOptions |= sshOptionKeepAlive;

            // Negotiate the connection using a proxy server, if applicable
            if (m_nProxyType == sshProxyNone)
            {
                uOptions &= ~(sshOptionProxyServer);
            }
            else
            {
                sshOptions.nProxyType = m_nProxyType;
                sshOptions.szProxyHost = m_strProxyHost;
                sshOptions.nProxyPort = m_nProxyPort;
                sshOptions.szProxyUser = m_strProxyUser;
                sshOptions.szProxyPassword = m_strProxyPassword;
                uOptions |= sshOptionProxyServer;
            }

            // If a private key was specified, create the security
            // credentials structure now
            if (m_strPrivateKey.Length > 0)
            {
                // Create the security credentials to use for the connection
                SshCreateSecurityCredentials(m_dwSecureProtocol, 0, m_strPrivateKey, 
                    m_strPassword, IntPtr.Zero, ref hCredentials);
            }

            // Attempt to connect to the specified server
            m_hClient = SshAsyncConnect(hostName, (uint)hostPort, userName, password, (uint)timeout, 
                                        uOptions, ref sshOptions, hCredentials, hWndEvent, dwEventMask);

            // If the security credentials were created, destroy them
            if (hCredentials != IntPtr.Zero)
                SshDeleteSecurityCredentials(ref hCredentials);

            if (m_hClient == (IntPtr)invalidClient)
            {
                Error();
                return false;
            }

            // Save the hostname, port, timeout and options
            // used to establish the connection
            HostName = hostName;
            m_nRemotePort = hostPort;
            m_nTimeout = timeout;
            // The stored options now include the terminal, command, proxy and keep-alive bits chosen above, so
            // reading Options after a connect shows those added bits.
            m_dwOptions = uOptions;

            // If a new line mode has been specified, update the client
            if (m_nNewLine != (int)LineMode.Default)
                SshSetLineMode(m_hClient, m_nNewLine);

            // Enable event handling for the connection
            uint uEvents;

            if (m_bBlocking)
                uEvents = ~sshEventsSocket;
            else
                uEvents = sshEventsAll;

            // Register the the event handler function
            m_eventHandler = new SshEventDelegate(SshEventHandler);
            // The delegate is stored in m_eventHandler, not just passed inline, because the native
            // library keeps calling it after this call returns. If the garbage collector reclaimed
            // an unreferenced delegate, later callbacks would jump into freed code.
            int nResult = SshRegisterEvent(m_hClient, uEvents, m_eventHandler, (IntPtr)0);

            // If we are unable to register the event handler, terminate the connection,
            // and report an error
            if (nResult == sshError)
            {
                // The native error is captured before Disconnect, because the calls Disconnect
                // makes can replace the library's last error. The original cause is then reported
                // through Error.
                uint dwLastError = SshGetLastError();
                Disconnect();
                Error(dwLastError);
                return false;
            }

            // Set the connected flag to true; this lets us know that a
            // connection has actually been established
            m_bConnected = true;

            // Get the information about the established security connection,
            // if any; it doesn't matter here if the connection is plain-text,
            // we just want the security interface version string
            m_securityInfo = new SecurityInfo();
            // As with OptionData, dwSize is filled in first so SshGetSecurityInformation knows how
            // large the caller's structure is.
            m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
            SshGetSecurityInformation(m_hClient, ref m_securityInfo);

            // If the client is non-blocking, generate the OnConnect event now

            if (!m_bBlocking)
                Fire_OnConnect();

            return true;
        }

        /// <summary>
        /// The short Connect overloads fill omitted values from the current properties and pass the
        /// stored Options.
        /// </summary>
        public bool Connect(string hostName, int hostPort, 
                            string userName, string password)
        {
            return Connect(hostName, hostPort, userName, password, m_nTimeout, (ClientOptions)m_dwOptions);
        }

        public bool Connect(string hostName, string userName, string password)
        {
            return Connect(hostName, m_nRemotePort, userName, password, m_nTimeout, (ClientOptions)m_dwOptions);
        }

        public bool Connect(string hostName, int hostPort, int timeout)
        {
            return Connect(hostName, hostPort, m_strUserName, m_strPassword, timeout, (ClientOptions)m_dwOptions);
        }

        public bool Connect(string hostName, int hostPort)
        {
            return Connect(hostName, hostPort, m_strUserName, m_strPassword, m_nTimeout, (ClientOptions)m_dwOptions);
        }

        public bool Connect(string hostName)
        {
            return Connect(hostName, m_nRemotePort, m_strUserName, m_strPassword, m_nTimeout, (ClientOptions)m_dwOptions);
        }

        public bool Connect()
        {
            // A null host makes the full overload use HostName, then HostAddress.
            return Connect(null, m_nRemotePort, m_strUserName, m_strPassword, m_nTimeout, (ClientOptions)m_dwOptions);
        }

        /// <summary>
        /// Send a control code to the server.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench07.SshControl(System.IntPtr,System.Int32,System.IntPtr@,System.Int32@)", Justification="Ignoring return values in preference to legacy compatibility")]
        public bool Control(ControlCodes code)
        {
            // Unlike Break, Control routes failures through Error, so OnError fires and ThrowError
            // applies.
            if (SshControl(m_hClient, (uint)code, (IntPtr)0, 0) == sshError)
            {
                Error();
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Disconnect from the current host.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench07.SshDisconnect(System.IntPtr)", Justification="Ignoring return values in preference to legacy compatibility")]
        public void Disconnect()
        {
            // If a connection has been established, stop receiving events
            // and then close it

            if (m_hClient != (IntPtr)invalidClient)
            {
                // The exit code is read before SshDisconnect, while the handle is still valid.
                SshAttachThread(m_hClient, 0);
                m_nExitCode = SshGetExitCode(m_hClient);
                SshDisconnect(m_hClient);
            }

            if (m_hWnd != (IntPtr)0)
                DestroyMessageWindow(m_hWnd);

            // The handle and window are cleared even when no session existed, leaving the object
            // in a known state.
            m_hClient = (IntPtr)invalidClient;
            m_hWnd = (IntPtr)invalidWindow;
            m_bConnected = false;
        }

        /// <summary>
        /// Execute a command on a remote host.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2020:PreventBehavioralChange", MessageId="(uint)", Justification="Change is unimportant and necessary for legacy compatibility")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1900:ValueTypeFieldsShouldBePortable", MessageId="m_nProxyType", Justification="Limited proxy support")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string Execute(string hostName, int hostPort, 
                        string userName, string password, string command, int timeout, ClientOptions options)
        {
            IntPtr hgblBuffer = IntPtr.Zero;
            IntPtr hCredentials = IntPtr.Zero;
            string strResult = String.Empty;
            uint dwLength = 0;
            uint uOptions = (uint)options;
            int nResult = 0;

            // If the host name parameter is null, then use the value of the 
            // HostName property; if the HostName property isn't defined, then
            // try to use the IP address of the host

            if (hostName == null)
            {
                hostName = m_strHostName.Trim();
                if (hostName.Length == 0)
                    hostName = m_strHostAddress.Trim();
            }

            // If default arguments are specified, substitute their values
            if (hostPort == -1)
                hostPort = m_nRemotePort;

            if (userName == null)
                userName = m_strUserName;

            if (password == null)
                password = m_strPassword; 

            if (command == null)
                command = m_strCommand;

            if (timeout == -1)
                timeout = m_nTimeout;

            // Remove any unsupported options
            uOptions &= ~(sshOptionTerminal | sshOptionProxyServer);

            // Command execution through a proxy server is not supported, so return
            // an error if a proxy server has been defined
            if (m_nProxyType != sshProxyNone)
            {
                Error(SSH_ERROR_INVALID_PROXY_TYPE);
                return String.Empty;
            }

            // If a private key was specified, create the security
            // credentials structure now
            if (m_strPrivateKey.Length > 0)
            {
                // Create the security credentials to use for the connection
                SshCreateSecurityCredentials(m_dwSecureProtocol, 0, m_strPrivateKey, 
                    m_strPassword, IntPtr.Zero, ref hCredentials);
            }

            // Attempt to connect to the specified server
            nResult = SshExecute(hostName, (uint)hostPort, userName, password, command, (uint)timeout, uOptions, ref hgblBuffer, ref dwLength, hCredentials);

            // If the security credentials were created, destroy them
            if (hCredentials != IntPtr.Zero)
                SshDeleteSecurityCredentials(ref hCredentials);

            // A non-error return value is the remote command's exit code, stored in ExitCode.
            if (nResult == sshError)
            {
                Error();
                return String.Empty;
            }
            else
            {
                // On success the native last error and the cached copy are both cleared, so
                // LastError does not report a leftover failure from an earlier call.
                SshSetLastError(0);
                m_dwLastError = 0;
                m_nExitCode = nResult;
            }

            // The output arrives in a global memory block allocated by the native side; it must be
            // locked to read, then unlocked and freed here, or it leaks.
            if (hgblBuffer != IntPtr.Zero)
            {
                IntPtr lpBuffer = GlobalLock(hgblBuffer);

                // A zero-length result still owns a memory block, which is freed below while the
                // method returns an empty string.
                if (dwLength > 0)
                {
                    byte[] lpByteBuffer = new byte[dwLength];

                    Marshal.Copy(lpBuffer, lpByteBuffer, 0, (int)dwLength);
                    // Command output is decoded as UTF-8, independent of the CodePage property.
                    strResult = Encoding.UTF8.GetString(lpByteBuffer);
                }

                GlobalUnlock(hgblBuffer);
                GlobalFree(hgblBuffer);
            }

            return strResult;
        }

        public string Execute(string hostName, int hostPort, 
                        string userName, string password, string command, int timeout)
        {
            return Execute(hostName, hostPort, userName, password, command, timeout, (ClientOptions)m_dwOptions);
        }

        public string Execute(string hostName, int hostPort, 
                        string userName, string password, string command)
        {
            return Execute(hostName, hostPort, userName, password, command, -1, (ClientOptions)m_dwOptions);
        }

        public string Execute(string hostName, int hostPort, 
                        string command, int timeout)
        {
            return Execute(hostName, hostPort, null, null, command, timeout, (ClientOptions)m_dwOptions);
        }

        public string Execute(string hostName, int hostPort, 
                        string command)
        {
            return Execute(hostName, hostPort, null, null, command, -1, (ClientOptions)m_dwOptions);
        }

        public string Execute(string hostName, string command)
        {
            // -1 and null are placeholders replaced by the property values inside the full
            // Execute.
            return Execute(hostName, -1, null, null, command, -1, (ClientOptions)m_dwOptions);
        }

        public string Execute(string command, int timeout)
        {
            return Execute(null, -1, null, null, command, timeout, (ClientOptions)m_dwOptions);
        }

        public string Execute(string command)
        {
            return Execute(null, -1, null, null, command, -1, (ClientOptions)m_dwOptions);
        }

        public string Execute()
        {
            return Execute(null, -1, null, null, null, -1, (ClientOptions)m_dwOptions);
        }

        /// <summary>
        /// Initialize the class library reference count and validate the current license.
        /// </summary>
        public bool Initialize(string licenseKey)
        {
            // A disposed object cannot be revived; its handles and the library initialization were
            // already released.
            if (m_bDisposed == true)
                throw new ObjectDisposedException(GetType().FullName);

            if (licenseKey == null)
                licenseKey = String.Empty;

            // If a license key has been specified, call the ValidateLicense function
            // in the Interop DLL to verify that the license is valid

            if (licenseKey.Length > 0)
            {
                uint dwOptions= 0, dwExpires = 0;

                if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpires) == 0)
                {
                    Error(SSH_ERROR_INVALID_LICENSE);
                    return false;
                }
            }

            // If the library has not been initialized, do that now

            if (!m_bInitialized)
            {
                // SshInitializeClass is only called while not yet initialized, so repeated
                // Initialize calls do not stack initializations that only one Uninitialize would
                // undo.
                if (SshInitializeClass(licenseKey, 0) == 0)
                {
                    Error();
                    return false;
                }

                m_bInitialized = true;
            }

            // If tracing has been enabled, reenable tracing now

            if (m_bTrace == true)
            {
                if (SshEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }


            return m_bInitialized;
        }

        /// <summary>
        /// Initialize the class library reference count and validate the current license.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool Initialize()
        {
            if (m_bDisposed == true)
                throw new ObjectDisposedException(GetType().FullName);

            // If the library has already been initialized, just return
            if (m_bInitialized)
                return true;

            // Determine if the calling assembly included the runtime license
            // key attribute; if it has been defined, pass it to the wrapper
            // DLL to unlock the class library

            System.Reflection.Assembly objAssembly;
            // GetCallingAssembly must be called directly in this public method, so the license
            // attribute is read from the application's assembly and not from this library.
            objAssembly = System.Reflection.Assembly.GetCallingAssembly();

            RuntimeLicenseAttribute runtimeKey;
            String strLicenseKey = String.Empty;

            runtimeKey = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(objAssembly,
                typeof(RuntimeLicenseAttribute));

            if (runtimeKey != null)
                strLicenseKey = runtimeKey.LicenseKey;

            return Initialize(strLicenseKey);
        }

        /// <summary>
        /// Copy the next available data on this client session without removing it from the
        /// network buffers.
        /// </summary>
        public int Peek(byte[] buffer, int length)
        {
            // Length must be from 1 up to the array size; the native side writes at most this many
            // bytes into the array.
            if (length < 1 || length > buffer.Length)
            {
                Error(SSH_ERROR_INVALID_PARAMETER);
                return -1;
            }

            // Call the Interop PeekBuffer method to copy the data into the data buffer
            int nBytes = SshPeek(m_hClient, buffer, length);

            // If an error is returning, raise the exception
            if (nBytes == sshError)
                Error();

            return nBytes;
        }

        /// <summary>
        /// Copy the next available data on this client session without removing it from the
        /// network buffers.
        /// </summary>
        public int Peek(byte[] buffer)
        {
            // Uses the whole array as the length.
            return Peek(buffer, buffer.Length);
        }

        /// <summary>
        /// Copy the next available data on this client session without removing it from the
        /// network buffers.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        public int Peek(ref string buffer, int length)
        {
            if (length < 1)
            {
                Error(SSH_ERROR_INVALID_PARAMETER);
                return -1;
            }

            // Create a byte array to contain the raw data
            byte[] byteBuffer = new byte[length];

            // Call the Interop PeekBuffer method to copy the data into the data buffer
            int nBytes = SshPeek(m_hClient, byteBuffer, length);

            // If an error is returning, raise the exception
            if (nBytes == sshError)
            {
                Error();
                return sshError;
            }

            // Convert the raw bytes into a .NET string
            ASCIIEncoding asciiEncoder = new ASCIIEncoding();
            // Decoded as ASCII, so any byte above 0x7F becomes '?'; use the byte[] overload for
            // binary or non-ASCII data.
            buffer = asciiEncoder.GetString(byteBuffer, 0, nBytes);
            return nBytes;
        }

        /// <summary>
        /// Copy the next available data on this client session without removing it from the
        /// network buffers.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public int Peek(ref string buffer)
        {
            // Reads up to defBufferSize bytes, which is 4096.
            return Peek(ref buffer, defBufferSize);
        }

        /// <summary>
        /// Read a block of data from the current host client session.
        /// </summary>
        public int Read(byte[] buffer, int length)
        {
            // Same bounds as Peek, which keeps SshRead from writing past the end of the array.
            if (length < 1 || length > buffer.Length)
            {
                Error(SSH_ERROR_INVALID_PARAMETER);
                return -1;
            }

            // Call the Interop ReadBuffer method to copy the data into the data buffer
            int nBytes = SshRead(m_hClient, buffer, length);

            // If an error is returning, raise the exception
            if (nBytes == sshError)
                Error();

            return nBytes;
        }

        /// <summary>
        /// Read a block of data from the current host client session.
        /// </summary>
        public int Read(byte[] buffer)
        {
            return Read(buffer, buffer.Length);
        }

        /// <summary>
        /// Read a block of data from the current host client session.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        public int Read(ref string buffer, int length)
        {
            if (length < 1)
            {
                Error(SSH_ERROR_INVALID_PARAMETER);
                return -1;
            }

            // Create a byte array to contain the raw data
            byte[] byteBuffer = new byte[length];

            // Call the Interop ReadBuffer method to copy the data into the data buffer
            int nBytes = SshRead(m_hClient, byteBuffer, length);

            // If an error is returning, raise the exception
            if (nBytes == sshError)
            {
                Error();
                return sshError;
            }

            // Convert the raw bytes into a .NET string
            ASCIIEncoding asciiEncoder = new ASCIIEncoding();
            // ASCII decoding here too: bytes above 0x7F become '?'.
            buffer = asciiEncoder.GetString(byteBuffer, 0, nBytes);
            return nBytes;
        }

        /// <summary>
        /// Read a block of data from the current host client session.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public int Read(ref string buffer)
        {
            return Read(ref buffer, defBufferSize);
        }

        /// <summary>
        /// Read a line of text from the current host client session.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public bool ReadLine(ref string buffer, int length)
        {
            // Initialize the return string to an empty string
            buffer = String.Empty;

            // A non-positive length returns false without recording any error.
            if (length < 1)
                return false;

            // Create a string builder object to contain the text
            StringBuilder strBuffer = new StringBuilder(length);

            // Call the Interop ReadLine method to copy the data into the data buffer;
            // if no line could be read, report any error that has occurred
            if (SshReadLine(m_hClient, strBuffer, ref length) == 0)
            {
                // A zero return with no error recorded is not an error, just no line available, so
                // no event fires.
                uint dwLastError = SshGetLastError();
                if (dwLastError != 0)
                    Error(dwLastError);

                return false;
            }

            // The native call writes the character count back into length; zero means an empty
            // line, and the buffer stays empty.
            if (length > 0)
                buffer = strBuffer.ToString();

            return true;
        }

        /// <summary>
        /// Read a line of text from the current host client session.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public bool ReadLine(ref string buffer)
        {
            return ReadLine(ref buffer, defBufferSize);
        }

        /// <summary>
        /// Reset the state of the object, overriding all properties to their default value.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench07.SshDisconnect(System.IntPtr)", Justification="Ignoring return value in preference to legacy compatibility")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification="Properties are safe but do call library functions with link demands")]
        public void Reset() 
        {
            Reset(System.Reflection.Assembly.GetCallingAssembly());
        }

        private void Reset(System.Reflection.Assembly objAssembly)
        {
            // Abort and close the client connection without sending
            // any additional data

            if (m_hClient != (IntPtr)invalidClient)
            {
                SshAttachThread(m_hClient, 0);
                SshDisconnect(m_hClient);
            }

            // If session tracing was enabled, disable it now so that 
            // any remaining handles are released

            if (m_bTrace)
            {
                SshDisableTrace();
            }

            // Reset all internal variables to their default value

            m_hClient = (IntPtr)invalidClient;
            m_bAutoResolve = false;
            m_bBlocking = true;
            m_nCodePage = 0;
            m_nColumns = defColumns;
            m_strCommand = String.Empty;
            m_bConnected = false;
            m_nExitCode = 0;
            m_strHostAddress = String.Empty;
            m_strHostName = String.Empty;
            m_bKeepAlive = false;
            m_dwLastError = 0;
            m_strLastError = String.Empty;
            m_nNewLine = (int)LineMode.Default;
            m_dwOptions = sshOptionDefault;
            m_strPassword = String.Empty;
            m_strPrivateKey = String.Empty;
            m_strProxyHost = String.Empty;
            m_strProxyPassword = String.Empty;
            m_nProxyPort = 0;
            m_nProxyType = sshProxyNone;
            m_strProxyUser = String.Empty;
            m_nRemotePort = 0;
            m_nRows = defRows;
            m_dwSecureProtocol = (uint)SecurityProtocols.Default;
            m_strTerminal = defTerminal;
            m_bThrowError = false;
            m_nTimeout = defTimeout;
            m_bTrace = false;
            m_strTraceFile = String.Empty;
            m_dwTraceFlags = 0;
            m_strUserName = String.Empty;

            m_eventHandler = null;

            m_securityInfo = new SecurityInfo();

            // The ThreadingModel will either be one of the two threading
            // models, or an unknown value. If it's an unknown value, it
            // will be translated to an equivalent default threading mode
            m_threadModel = ThreadingModel.SingleThread;

            // Determine if the calling assembly has indicated if it should
            // use the free-threaded threading model

            // Reset and Uninitialize pass their caller's assembly, so the threading model
            // survives a reset the same way it was set at construction.

            ThreadModelAttribute threadModel;

            threadModel = (ThreadModelAttribute)Attribute.GetCustomAttribute(objAssembly,
                typeof(ThreadModelAttribute));

            if (threadModel != null)
            {
                m_threadModel = (ThreadingModel)threadModel.ThreadModel;
            }

            if (m_threadModel == ThreadingModel.FreeThread)
                m_dwOptions |= sshOptionFreeThread;
        }

        /// <summary>
        /// Search for the specified string token (such as a shell prompt.)
        /// </summary>
        public bool Search(string value, byte[] buffer, ref int length)
        {
            // On return, length holds what SshSearch wrote back through the reference.
            if (SshSearch(m_hClient, value, buffer, ref length, 0) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Search for the specified string token (such as a shell prompt.)
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public bool Search(string value, ref string buffer)
        {
            IntPtr hgblBuffer = IntPtr.Zero;
            uint dwLength = 0;

            // Initialize the return string to an empty string

            buffer = String.Empty;

            if (SshSearch(m_hClient, value, ref hgblBuffer, ref dwLength, 0) == 0)
            {
                Error();
                return false;
            }

            // Same ownership rule as Execute: the global block returned by SshSearch is released
            // here after its bytes are copied.
            if (hgblBuffer != IntPtr.Zero)
            {
                IntPtr lpBuffer = GlobalLock(hgblBuffer);

                if (dwLength > 0)
                {
                    byte[] lpByteBuffer = new byte[dwLength];

                    Marshal.Copy(lpBuffer, lpByteBuffer, 0, (int)dwLength);
                    // Search output is decoded as UTF-8, independent of CodePage.
                    buffer = Encoding.UTF8.GetString(lpByteBuffer);
                }

                GlobalUnlock(hgblBuffer);
                GlobalFree(hgblBuffer);
            }

            return true;
        }

        /// <summary>
        /// Search for the specified string token (such as a shell prompt.)
        /// </summary>
        public bool Search(string value)
        {
            // Passing null buffer and length pointers asks SshSearch only to find the token and
            // return nothing.
            if (SshSearch(m_hClient, value, IntPtr.Zero, IntPtr.Zero, 0) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uninitialize the client class library and release any resources allocated
        /// for the current process.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="ValnoVan.SocketWrench07.SshDisableTrace", Justification="Ignoring return values in preference to legacy compatibility")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification="Does not indirectly expose unsafe code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification="Object is not finalizeable; caller isn't expected to call dispose")]
        public void Uninitialize()
        {
            // Release the client session and the class library
            if (m_bInitialized)
            {
                // Disconnect and window cleanup come before SshUninitializeClass, so no handle
                // outlives the library that owns it.
                if (m_hClient != (IntPtr)invalidClient)
                {
                    SshAttachThread(m_hClient, 0);
                    SshDisconnect(m_hClient);
                    m_hClient = (IntPtr)invalidClient;
                    m_bConnected = false;
                    m_nExitCode = 0;
                }

                if (m_hWnd != (IntPtr)invalidWindow)
                {
                    DestroyMessageWindow(m_hWnd);
                    m_hWnd = (IntPtr)invalidWindow;
                }

                if (m_bTrace)
                {
                    SshDisableTrace();
                    m_bTrace = false;
                }

                SshUninitializeClass();
                m_bInitialized = false;
            }

            // Reset runs after the library is uninitialized, so properties go back to their
            // defaults even when the class was never initialized.
            Reset(System.Reflection.Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// Write the contents of a byte array to the current client session.
        /// </summary>
        public int Write(byte[] buffer, int length)
        {
            if (length < 1 || length > buffer.Length)
            {
                Error(SSH_ERROR_INVALID_PARAMETER);
                return -1;
            }

            // Call the Interop WriteBuffer method to write the data buffer
            int nBytes = SshWrite(m_hClient, buffer, length);

            // If an error is returning, raise the exception
            if (nBytes == sshError)
                Error();

            return nBytes;
        }

        /// <summary>
        /// Write the contents of a byte array to the current client session.
        /// </summary>
        public int Write(byte[] buffer)
        {
            return Write(buffer, buffer.Length);
        }

        /// <summary>
        /// Write a string to the current client session.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        public int Write(string buffer, int length)
        {
            // Validate the parameters before passing them through to the interop method 
            if (length < 1 || length > buffer.Length)
            {
                Error(SSH_ERROR_INVALID_PARAMETER);
                return -1;
            }

            // Create an encoder using the specified code page
            Encoding encoding = Encoding.GetEncoding(m_nCodePage);
 
            // Convert the string into a byte array and count the number of bytes required to
            // represent the string using the specified code page
            byte[] byteBuffer = new byte[encoding.GetByteCount(buffer)];
            // Only the first 'length' characters are encoded, but the array is sized for the whole
            // string so it is always large enough. For example, "abcdef" with length 3 in a
            // single-byte code page gives a 6-byte array and 3 bytes sent.
            int nBytesRequired = encoding.GetBytes(buffer, 0, length, byteBuffer, 0);

            // Call the Interop WriteBuffer method to write the data buffer
            int nBytes = SshWrite(m_hClient, byteBuffer, nBytesRequired);

            // If an error is returning, raise the exception
            if (nBytes == sshError)
                Error();

            return nBytes;
        }

        /// <summary>
        /// Write a string to the current client session.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        public int Write(string buffer)
        {
            return Write(buffer, buffer.Length);
        }

        /// <summary>
        /// Write one or more copies of the specified character to the client session.
        /// </summary>
        public int Write(char key, int repeat)
        {
            if (repeat < 1)
            {
                Error(SSH_ERROR_INVALID_PARAMETER);
                return -1;
            }

            // Each char is cast straight to one byte, so only the low 8 bits are sent. For
            // example, U+00E9 gives 0xE9 and U+0141 gives 0x41.
            byte[] bytes = new byte[repeat];
            
            for (int index = 0; index < repeat; index++)
                bytes[index] = (byte)key;

            return Write(bytes, repeat);
        }

        /// <summary>
        /// Write a single character to the client session.
        /// </summary>
        public int Write(char key)
        {
            return Write(key, 1);
        }

        /// <summary>
        /// Write a line of text to the current client session.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        public bool WriteLine(string buffer, ref int length)
        {
            // Validate the parameters before passing them through to the interop method 
            if (buffer.Length < 1)
            {
                length = 0;
                return false;
            }

            // A negative or too-large length is clamped to the whole string rather than rejected.
            // For example, "ls" with length 10 sends 2 characters.
            if (length < 0 || length > buffer.Length)
                length = buffer.Length;

            if (SshWriteLine(m_hClient, buffer, ref length) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Write a line of text to the current client session.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        public bool WriteLine(string buffer)
        {
            int length = buffer.Length;
            return WriteLine(buffer, ref length);
        }

        /// <summary>
        /// Write a carriage-return and linefeed to the current client session
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        public bool WriteLine()
        {
            string buffer = String.Empty;
            int length = 0;
            // An empty buffer with length 0 is passed straight to the native call, which writes
            // only the end-of-line sequence.
            if (SshWriteLine(m_hClient, buffer, ref length) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// This event is generated when an operation is canceled
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification="Values are correct, legacy interface")]
        public event EventHandler OnCancel;

        /// <summary>
        /// This event is generated when a connection is established with a host
        /// </summary>
        public event EventHandler OnConnect;

        /// <summary>
        /// This event is generated when a host disconnects from the local system
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Actually used within internal SshEventHandler method and used by client")]
        public event EventHandler OnDisconnect;

        /// <summary>
        /// This event is generated when an error occurs
        /// </summary>
        public event OnErrorEventHandler OnError;

        /// <summary>
        /// This event is generated when there is data available to be read
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification="Values are correct, legacy interface")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Actually used within internal SshEventHandler method and used by client")]
        public event EventHandler OnRead;

        /// <summary>
        /// This event is generated when an operation times out
        /// </summary>
        public event EventHandler OnTimeout;

        /// <summary>
        /// This event is generated when data can be written to the client session
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Actually used within internal SshEventHandler method and used by client")]
        public event EventHandler OnWrite;

        /// <summary>
        /// This class defines the ErrorEvent event argument.
        /// </summary>
        public class ErrorEventArgs: EventArgs
        {
            /// <summary>
            /// Gets the error code associated with the event.
            /// </summary>        
            public ErrorCode Error 
            {
                get
                {
                    return (ErrorCode)m_nErrorCode;
                }
            }

            /// <summary>
            /// Gets a description of the error associated with the event.
            /// </summary>        
            public string Description 
            {
                get
                {
                    return m_strDescription;
                }
            }

            internal int m_nErrorCode = 0;
            internal string m_strDescription = String.Empty;
        };

        /// <summary>
        /// This delegate defines the OnError event handler
        /// </summary>
        public delegate void OnErrorEventHandler(Object sender, ErrorEventArgs e);

        /// <summary>
        /// Assembly attribute which is used to specify the runtime license key
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, Inherited=true, AllowMultiple=false)]
        [SuppressMessage("Microsoft.Design", "CA1019")]
        public class RuntimeLicenseAttribute: System.Attribute
        {
            private string m_strLicenseKey = String.Empty;

            /// <summary>
            /// Constructor for the RuntimeLicenseAttribute class
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Class is added as attribute to assembly containing object")]
            public RuntimeLicenseAttribute(string licenseKey)
            {
                // A null key becomes empty, which the constructor treats as "no runtime license".
                if (licenseKey != null)
                    m_strLicenseKey = licenseKey.Trim();
            }

            /// <summary>
            /// Gets or sets the license key contained in the attribute
            /// </summary>        
            public string LicenseKey
            {
                get
                {
                    return m_strLicenseKey;
                }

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
        /// Assembly attribute which is used to specify the threading model
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, Inherited=true, AllowMultiple=false)]
        [SuppressMessage("Microsoft.Design", "CA1019")]
        public class ThreadModelAttribute: System.Attribute
        {
            /// <summary>
            /// Specifies the threading model used by the control.
            /// </summary>
            public enum Model
            {
                /// <summary>
                /// The control uses a single thread and does not allow method calls from
                /// different threads. This is the default model for version 1.x of the control.
                /// </summary>
                SingleThread    = 0,

                /// <summary>
                /// The control is free-threaded and can be used from any thread, however the application
                /// is responsible for explicitly synchronizing method calls between threads.
                /// </summary>
                FreeThread      = 1,
            };

            private Model m_threadModel;

            /// <summary>
            /// Constructor for the ThreadModelAttribute class
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Class is added as attribute to assembly containing object")]
            public ThreadModelAttribute(Model threadModel)
            {
                m_threadModel = threadModel;

                // If the value is an unknown threading model, then automatically
                // convert it to the appropriate value
                if (m_threadModel != Model.SingleThread)
                    m_threadModel = Model.FreeThread;
            }

            /// <summary>
            /// Gets or sets the threading model contained in the attribute
            /// </summary>        
            public Model ThreadModel
            {
                get
                {
                    return m_threadModel;
                }

                set
                {
                    m_threadModel = value;

                    // If the value is an unknown threading model, then automatically
                    // convert it to the appropriate value
                    if (m_threadModel != Model.SingleThread)
                        m_threadModel = Model.FreeThread;
                }
            }
        }

        // Client instance options

        /// <summary>
        /// Specifies one or more options that can be used when connecting to 
        /// a server and establishing a secure connection.
        /// </summary>
        [Flags, SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification="Values are correct, legacy interface")]
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum ClientOptions
        {
            /// <summary>
            /// Do not use any client options when establishing a connection
            /// </summary>
            None            = 0x00000000,

            /// <summary>
            /// Use the default options when establishing a connection.
            /// </summary>
            Default         = 0x00000000,

            /// <summary>
            /// This option will cause the client to send periodic packets to the server
            /// in order to prevent the connection from going idle.
            /// </summary>
            KeepAlive       = 0x00000001,

            /// <summary>
            /// This option will cause the client to request that a pseudo-terminal is not
            /// allocated. This option must be used in conjunction with the NoShell option.
            /// </summary>
            NoTerminal      = 0x00000002,

            /// <summary>
            /// This option will cause the client to request that the user's default shell
            /// is not executed when the connection is established.
            /// </summary>
            NoShell    = 0x00000004,

            /// <summary>
            /// This option will cause the client to execute a separate worker thread for
            /// the purposes of invoking event handlers. This option is required if the client
            /// application is performing tasks such as uploading a file in a separate thread.
            /// Specifying this option when it is not required may result in additional
            /// performance overhead.
            /// </summary>
            FreeThread      = 0x00080000,

            /// <summary>
            /// Do not use any client options when establishing a connection
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionNone            = 0x00000000,

            /// <summary>
            /// Use the default options when establishing a connection.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionDefault         = 0x00000000,

            /// <summary>
            /// This option will cause the client to send periodic packets to the server
            /// in order to prevent the connection from going idle.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionKeepAlive       = 0x00000001,

            /// <summary>
            /// This option will cause the client to request that a pseudo-terminal is not
            /// allocated. This option must be used in conjunction with the NoShell option.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionNoPTY      = 0x00000002,

            /// <summary>
            /// This option will cause the client to request that the user's default shell
            /// is not executed when the connection is established.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionNoShell    = 0x00000004,

            /// <summary>
            /// Do not use RSA authentication.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionNoAuthRSA  = 0x00000008,

            /// <summary>
            /// Do not allow null passwords.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionNoPwdNul   = 0x00000010,

            /// <summary>
            /// Do not renegotiate the cipher key.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionNoRekey    = 0x00000020,

            /// <summary>
            /// Force a compatible session id.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionCompatSID  = 0x00000040,

            /// <summary>
            /// Force compatible HMAC keys.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionCompatHMAC = 0x00000080,

            /// <summary>
            /// This option will cause the client to execute a separate worker thread for
            /// the purposes of invoking event handlers. This option is required if the client
            /// application is performing tasks such as uploading a file in a separate thread.
            /// Specifying this option when it is not required may result in additional
            /// performance overhead.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            optionFreeThread      = 0x00080000,
        };


        // Client operation status
        
        /// <summary>
        /// Specifies the status of a client connection.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum ClientStatus
        {
            /// <summary>
            /// The client connection is not currently in use
            /// </summary>
            Unused        = 0,

            /// <summary>
            /// The client connection is idle, no data is pending
            /// </summary>
            Idle          = 1,

            /// <summary>
            /// The client connection is negotiating security parameters with the server
            /// </summary>
            Connect       = 2,

            /// <summary>
            /// The client has initialized a read operation and is waiting for data to be
            /// available from the server
            /// </summary>
            Read          = 3,

            /// <summary>
            /// The client has initialized a write operation and is waiting for data to be
            /// sent to the server
            /// </summary>
            Write         = 4,

            /// <summary>
            /// The client is negotiating the closing of the connection
            /// </summary>
            Disconnect    = 5,

            /// <summary>
            /// The client connection is not currently in use
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            statusUnused        = 0,

            /// <summary>
            /// The client connection is idle, no data is pending
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            statusIdle          = 1,

            /// <summary>
            /// The client connection is negotiating security parameters with the server
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            statusConnect       = 2,

            /// <summary>
            /// The client has initialized a read operation and is waiting for data to be
            /// available from the server
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            statusRead          = 3,

            /// <summary>
            /// The client has initialized a write operation and is waiting for data to be
            /// sent to the server
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            statusWrite         = 4,

            /// <summary>
            /// The client is negotiating the closing of the connection
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            statusDisconnect    = 5,
        };

        /// <summary>
        /// Specifies the control code being sent to the host.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum ControlCodes
        {
            /// <summary>
            /// Signal the server to interrupt the current operation
            /// </summary>
            Break     = 1,

            /// <summary>
            /// A control code that has no meaning on the server
            /// </summary>
            Noop      = 2,

            /// <summary>
            /// Signal End-Of-File on the input stream of the program
            /// </summary>
            Eof       = 3,

            /// <summary>
            /// Force the server to transmit a packet to keep the
            /// connection from going idle
            /// </summary>
            Ping      = 4,

            /// <summary>
            /// Request that the server begins negotiation of a new cipher key
            /// </summary>
            Rekey     = 5,

            /// <summary>
            /// Signal the server to interrupt the current operation
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            controlBreak = 1,

            /// <summary>
            /// A control code that has no meaning on the server
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            controlNoop   = 2,

            /// <summary>
            /// Signal End-Of-File on the input stream of the program
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            controlEof    = 3,

            /// <summary>
            /// Force the server to transmit a packet to keep the
            /// connection from going idle
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            controlPing   = 4,

            /// <summary>
            /// Request that the server begins negotiation of a new cipher key
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            controlRekey  = 5,
        };

        /// <summary>
        /// Specifies the Windows Sockets error code.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum ErrorCode
        {
            /// <summary>No error condition exists</summary>
            None                        = 0,

            /// <summary>The current process is not the owner of the specified client handle</summary>
            NotHandleOwner              = 10001,

            /// <summary>A blocking operation was interrupted by an explicit cancel operation</summary>
            OperationCanceled           = 10004,

            /// <summary>Two arguments were specified which cannot be used together, or too many optional arguments were specified</summary>
            TooManyParameters           = 10007,

            /// <summary>Insufficient memory available</summary>
            OutOfMemory                 = 10012,

            /// <summary>Access denied, address already in use</summary>
            AccessDenied                = 10013,

            /// <summary>An invalid argument was supplied</summary>
            InvalidParameter            = 10014,

            /// <summary>Invalid buffer reference</summary>
            InvalidBuffer               = 10022,

            /// <summary>Supplied buffer is not large enough</summary>
            BufferTooSmall              = 10023,

            /// <summary>No more client handles are available</summary>
            NoHandles                   = 10024,

            /// <summary>Operation will block</summary>
            OperationWouldBlock         = 10035,

            /// <summary>The specified client is performing a blocking operation</summary>
            OperationInProgress         = 10036,

            /// <summary>The specified client is already performing the requested operation</summary>
            AlreadyInProgress           = 10037,

            /// <summary>The specified client handle is invalid</summary>
            InvalidHandle               = 10038,

            /// <summary>The specified IP address or socket address structure is invalid</summary>
            InvalidAddress              = 10039,

            /// <summary>A buffer size argument is invalid or too large</summary>
            InvalidSize                 = 10040,

            /// <summary>The specified protocol is invalid, unknown or unsupported</summary>
            InvalidProtocol             = 10041,

            /// <summary>The specified protocol is not available on this system</summary>
            ProtocolNotAvailable        = 10042,

            /// <summary>The specified protocol is not supported</summary>
            ProtocolNotSupported        = 10043,

            /// <summary>The specified socket type is not supported by the address family</summary>
            SocketNotSupported          = 10044,

            /// <summary>An unknown, invalid, or unsupported option was specified</summary>
            InvalidOption               = 10045,

            /// <summary>The specified protocol family is not supported</summary>
            ProtocolFamily              = 10046,

            /// <summary>The specified address is not supported for this address family</summary>
            ProtocolAddress             = 10047,

            /// <summary>The specified address is in use by another process</summary>
            AddressInUse                = 10048,

            /// <summary>The specified address is not available from the local system</summary>
            AddressUnavailable          = 10049,

            /// <summary>The remote network cannot be contacted by this system</summary>
            NetworkUnavailable          = 10050,

            /// <summary>The remote network cannot be reached from this system</summary>
            NetworkUnreachable          = 10051,

            /// <summary>The connection must be reset because the remote network dropped the connection</summary>
            NetworkReset                = 10052,

            /// <summary>The connection was terminated due to a time-out or other failure</summary>
            ConnectionAborted           = 10053,

            /// <summary>The connection was reset by the remote network</summary>
            ConnectionReset             = 10054,

            /// <summary>No buffer space is available. The socket cannot be created</summary>
            OutOfBuffers                = 10055,

            /// <summary>The client is already connected to a remote host</summary>
            AlreadyConnected            = 10056,

            /// <summary>The client is not connected to a remote host</summary>
            NotConnected                = 10057,

            /// <summary>The connection has been shutdown</summary>
            ConnectionShutdown          = 10058,

            /// <summary>The operation has timed out</summary>
            OperationTimeout            = 10060,

            /// <summary>The connection was forcefully rejected</summary>
            ConnectionRefused           = 10061,

            /// <summary>The specified host is unavailable</summary>
            HostUnavailable             = 10064,

            /// <summary>The specified host is unreachable</summary>
            HostUnreachable             = 10065,

            /// <summary>Too many processes are using this library</summary>
            TooManyProcesses            = 10067,

            /// <summary>Too many threads have been created</summary>
            TooManyThreads              = 10069,

            /// <summary>A limit on the number of tasks has been reached</summary>
            TooManySessions             = 10070,

            /// <summary>An unexpected internal error has occurred</summary>
            InternalFailure             = 10082,

            /// <summary>The network subsystem is unavailable</summary>
            NetworkNotReady             = 10091,

            /// <summary>The version of the socket api is outside of the acceptable range</summary>
            InvalidVersion              = 10092,

            /// <summary>The socket api was not initialized prior to the API call</summary>
            NetworkNotInitialized       = 10093,

            /// <summary>No more data is available to be read because the remote host shutdown the connection</summary>
            RemoteShutdown              = 10101,

            /// <summary>The specified host name is invalid or could not be resolved</summary>
            InvalidHostName             = 11001,

            /// <summary>The specified host name could not be found</summary>
            HostNameNotFound            = 11002,

            /// <summary>The host name server refused the query request</summary>
            HostNameRefused             = 11003,

            /// <summary>The host name server could not resolve the request</summary>
            HostNameNotResolved         = 11004,

            /// <summary>The product license key specified by the application is invalid</summary>
            InvalidLicense              = 12001,

            /// <summary>This application is not licensed to use the product</summary>
            ProductNotLicensed          = 12002,

            /// <summary>The method call is not implemented by this product</summary>
            NotImplemented              = 12003,

            /// <summary>The local host name cannot be determined</summary>
            UnknownLocalhost            = 12004,

            /// <summary>The specified host address is invalid</summary>
            InvalidHostAddress          = 12005,

            /// <summary>The specified service port number is invalid or out of range</summary>
            InvalidServicePort          = 12006,

            /// <summary>The specified service name is invalid or could not be resolved</summary>
            InvalidServiceName          = 12007,

            /// <summary>An invalid event identifier was specified</summary>
            InvalidEventId              = 12008,

            /// <summary>The specified operation issued by user callback is not supported while nonblocking I/O is active</summary>
            OperationNotBlocking        = 12009,


            /// <summary>The default security credentials could not be created</summary>
            SecurityNotInitialized      = 12101,

            /// <summary>Unable to establish a security context for the session</summary>
            SecurityContext             = 12102,

            /// <summary>The local security credentials are invalid or missing</summary>
            SecurityCredentials         = 12103,

            /// <summary>The server certificate is missing or invalid</summary>
            SecurityCertificate         = 12104,

            /// <summary>The incoming security data could not be decrypted</summary>
            SecurityDecryption          = 12105,

            /// <summary>The outgoing security data could not be encrypted</summary>
            SecurityEncryption          = 12106,

            /// <summary>The requested action, message or method call is not supported</summary>
            OperationNotSupported       = 12201,

            /// <summary>The protocol version specified is invalid or not supported</summary>
            InvalidProtocolVersion      = 12202,

            /// <summary>The client failed to receive a response from the server</summary>
            NoServerResponse            = 12203,

            /// <summary>The client received an invalid response to a request</summary>
            InvalidServerResponse       = 12204,

            /// <summary>The server responded in an unexpected manner</summary>
            UnexpectedServerResponse    = 12205,

            /// <summary>The requested transaction with the server could not be completed</summary>
            ServerTransactionFailed     = 12206,

            /// <summary>The remote service or resource is currently unavailable</summary>
            ServiceUnavailable          = 12207,

            /// <summary>The local service is not ready to accept requests from a remote system</summary>
            ServiceNotReady             = 12208,

            /// <summary>Unable to synchronize communications between the client and server</summary>
            ServerResyncFailed          = 12209,

            /// <summary>Invalid proxy server type specified by client</summary>
            InvalidProxyType            = 12210,

            /// <summary>A connection to the host requires that a proxy server be used</summary>
            ProxyRequired               = 12211,

            /// <summary>The client could not login to the proxy server</summary>
            InvalidProxyLogin           = 12212,

            /// <summary>Unable to synchronize communications between the client and proxy server</summary>
            ProxyResyncFailed           = 12213,

            /// <summary>The option specified by the application is invalid or not supported by the server</summary>
            OptionNotSupported          = 12220,

            /// <summary>The client has not issued or specified a valid user name</summary>
            InvalidUserName             = 12222,

            /// <summary>Invalid username and password combination specified</summary>
            InvalidPassword             = 12223,

            /// <summary>Invalid authentication type specified</summary>
            InvalidAuthenticationType   = 12226,

            /// <summary>Authentication was required for the requested action, but not supported by the remote host</summary>
            AuthenticationRequired      = 12227,

            /// <summary>Authentication was required by the proxy server</summary>
            ProxyAuthenticationRequired = 12228,

            /// <summary>An attempt was made to authenticate after a connection has been established</summary>
            AlreadyAuthenticated        = 12229,

            /// <summary>A connection to the server could not be established since the current user credentials were denied access</summary>
            AuthenticationFailed        = 12230,

            /// <summary>No error condition exists</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNone                        = 0,

            /// <summary>The current process is not the owner of the specified client handle</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNotHandleOwner              = 10001,

            /// <summary>A blocking operation was interrupted by an explicit cancel operation</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorOperationCanceled           = 10004,

            /// <summary>Two arguments were specified which cannot be used together, or too many optional arguments were specified</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorTooManyParameters           = 10007,

            /// <summary>Insufficient memory available</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorOutOfMemory                 = 10012,

            /// <summary>Access denied, address already in use</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorAccessDenied                = 10013,

            /// <summary>An invalid argument was supplied</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidParameter            = 10014,

            /// <summary>Invalid buffer reference</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidBuffer               = 10022,
            
            /// <summary>The supplied buffer is not large enough</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorBufferTooSmall              = 10023,

            /// <summary>No more client handles are available</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNoHandles                   = 10024,

            /// <summary>Operation would block</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorOperationWouldBlock         = 10035,

            /// <summary>The specified client is performing a blocking operation</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorOperationInProgress         = 10036,

            /// <summary>The specified client is already performing the requested operation</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorAlreadyInProgress           = 10037,

            /// <summary>The specified client handle is invalid</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidHandle               = 10038,

            /// <summary>The specified IP address or socket address structure is invalid</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidAddress              = 10039,

            /// <summary>A buffer size argument is invalid or too large</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidSize                 = 10040,

            /// <summary>The specified protocol is unknown or unsupported</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidProtocol             = 10041,
            
            /// <summary>The specified protocol is not available on this system</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorProtocolNotAvailable        = 10042,

            /// <summary>The specified protocol is not supported</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorProtocolNotSupported        = 10043,

            /// <summary>The specified socket type is not supported by the address family</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorSocketNotSupported          = 10044,

            /// <summary>An unknown, invalid, or unsupported option was specified</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidOption               = 10045,

            /// <summary>The specified protocol family is not supported</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorProtocolFamily              = 10046,

            /// <summary>The specified address is not supported for this address family</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorProtocolAddress             = 10047,

            /// <summary>The specified address is in use by another process</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorAddressInUse                = 10048,

            /// <summary>The specified address is not available from the local system</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorAddressUnavailable          = 10049,

            /// <summary>The remote network cannot be contacted by this system</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNetworkUnavailable          = 10050,

            /// <summary>The remote network cannot be reached from this system</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNetworkUnreachable          = 10051,

            /// <summary>The connection must be reset because the remote network dropped the connection</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNetworkReset                = 10052,

            /// <summary>The connection was terminated due to a time-out or other failure</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorConnectionAborted           = 10053,

            /// <summary>The connection was reset by the remote network</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorConnectionReset             = 10054,

            /// <summary>No buffer space is available, the socket cannot be created</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorOutOfBuffers                = 10055,

            /// <summary>The client is already connected to a remote host</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorAlreadyConnected            = 10056,

            /// <summary>The client is not connected to a remote host</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNotConnected                = 10057,
            
            /// <summary>The connection has been shutdown</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorConnectionShutdown          = 10058,

            /// <summary>The operation has timed out</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorOperationTimeout            = 10060,

            /// <summary>The connection was forcefully rejected</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorConnectionRefused           = 10061,

            /// <summary>The specified host is unavailable</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorHostUnavailable             = 10064,

            /// <summary>The specified host is unreachable</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorHostUnreachable             = 10065,

            /// <summary>Too many processes are using this library</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorTooManyProcesses            = 10067,

            /// <summary>Too many threads have been created</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorTooManyThreads              = 10069,

            /// <summary>A limit on the number of tasks has been reached</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorTooManySessions             = 10070,

            /// <summary>An unexpected internal error has occured</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInternalFailure             = 10082,

            /// <summary>The network subsystem is unavailable</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNetworkNotReady             = 10091,

            /// <summary>The version of the Windows Sockets DLL is outside of the range</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidVersion              = 10092,

            /// <summary>The socket API was not initialized prior to the API call</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNetworkNotInitialized       = 10093,

            /// <summary>No more data is available because the remote host shutdown the connection</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorRemoteShutdown              = 10101,

            /// <summary>The specified host name is invalid or could not be resolved</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidHostName             = 11001,

            /// <summary>The specified host name could not be found</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorHostNameNotFound            = 11002,

            /// <summary>The host name server refused the query request</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorHostNameRefused             = 11003,

            /// <summary>The host name server could not resolve the request</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorHostNameNotResolved         = 11004,

            /// <summary>The product license key specified is invalid</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidLicense              = 12001,

            /// <summary>This application is not licensed to use the product</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorProductNotLicensed          = 12002,

            /// <summary>The method call is not implemented by this product</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNotImplemented              = 12003,

            /// <summary>The local host name could not be determined</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorUnknownLocalhost            = 12004,

            /// <summary>The specified host address is invalid</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidHostAddress          = 12005,

            /// <summary>The specified service port number is invalid or out of range</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidServicePort          = 12006,

            /// <summary>The specified service name is invalid or could not be resolved</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidServiceName          = 12007,

            /// <summary>An invalid event identifier was specified</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidEventId              = 12008,

            /// <summary>The specified operation issued by user callback is not supported while nonblocking I/O is active</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorOperationNotBlocking        = 12009,

            /// <summary>The secure library has not been initialized</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorSecurityNotInitialized      = 12101,

            /// <summary>Unable to create a secure session with the specified server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorSecurityContext             = 12102,

            /// <summary>The local security credentials are invalid or missing</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorSecurityCredentials         = 12103,

            /// <summary>The server certificate is missing or invalid</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorSecurityCertificate         = 12104,

            /// <summary>Unable to decrypt the recieved data</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorSecurityDecryption          = 12105,

            /// <summary>Unable to encrypt the outgoing data</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorSecurityEncryption          = 12106,

            /// <summary>The specified action or method is not supported by the server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorOperationNotSupported       = 12201,

            /// <summary>The specified protocol version is not supported by the server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidProtocolVersion      = 12202,

            /// <summary>The client failed to receive a response from the server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorNoServerResponse            = 12203,

            /// <summary>The client recieved an invalid response from the server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidServerResponse       = 12204,

            /// <summary>The server unexpectedly closed the connection</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorUnexpectedServerResponse    = 12205,

            /// <summary>The requested transaction with the server could not be completed</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorServerTransactionFailed     = 12206,

            /// <summary>The server is currently unavailable</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorServiceUnavailable          = 12207,

            /// <summary>The service is not ready to accept connections</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorServiceNotReady             = 12208,

            /// <summary>Unable to resynchronize communications with the server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorServerResyncFailed          = 12209,

            /// <summary>The specified proxy type is not supported by the library</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidProxyType            = 12210,

            /// <summary>A connection to the host requires that a proxy server be used</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorProxyRequired               = 12211,

            /// <summary>The client was unable to login to the proxy server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidProxyLogin           = 12212,

            /// <summary>Unable to resynchronize communications with the proxy server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorProxyResyncFailed           = 12213,

            /// <summary>The option specified by the application is invalid or not supported by the server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorOptionNotSupported          = 12220,

            /// <summary>Client has not issued or specified a valid user name</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidUserName             = 12222,

            /// <summary>Invalid username and password combination specified</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidPassword             = 12223,

            /// <summary>Invalid authentication type specified</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorInvalidAuthenticationType   = 12226,

            /// <summary>The requested action required that authentication was performed but the server does not support authentication</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorAuthenticationRequired      = 12227,

            /// <summary>Authentication was required by the proxy server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorProxyAuthenticationRequired = 12228,

            /// <summary>An attempt was made to authenticate after a connection has already been established</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorAlreadyAuthenticated        = 12229,

            /// <summary>A connection has been established with the file server, however the supplied credentials are not valid</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            errorAuthenticationFailed        = 12230
        };

        // SSH new line options

        /// <summary>
        /// Specifies the default line mode used during a client session.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum LineMode
        {
            /// <summary>
            ///  Use the default line mode
            /// </summary>
            Default                  = 0,

            /// <summary>
            /// Carriage return (CR) characters are replaced by end-of-line (EOL).
            /// </summary>
            CarriageReturn           = 1,

            /// <summary>
            /// Line feed (LF) characters are replaced by end-of-line (EOL).
            /// </summary>
            LineFeed                 = 2,

            /// <summary>
            /// Carriage return and line feed (CR LF) pair sequences are replaced by end-of-line (EOL).
            /// </summary>
            CarriageReturnLineFeed   = 3,

            /// <summary>
            ///  Use the default line mode
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            newLineDefault           = 0,

            /// <summary>
            /// Carriage return (CR) characters are replaced by end-of-line (EOL).
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            newLineCR                = 1,

            /// <summary>
            /// Line feed (LF) characters are replaced by end-of-line (EOL).
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            newLineLF                = 2,

            /// <summary>
            /// Carriage return and line feed (CR LF) pair sequences are replaced by end-of-line (EOL).
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            newLineCRLF              = 3,
        };


        // SSH proxy options

        /// <summary>
        /// Specifies the type of proxy server being used by the client.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum ProxyTypes
        {
            /// <summary>The client is not using a proxy server</summary>
            None                         = 0,

            /// <summary>The proxy server is an HTTP server</summary>
            Http                         = 1,

            /// <summary>The proxy server uses the Telnet protocol</summary>
            Telnet                       = 2,

            /// <summary>The client is not using a proxy server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            proxyNone                    = 0,

            /// <summary>The proxy server is an HTTP server</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            proxyHttp                    = 1,

            /// <summary>The proxy server uses the Telnet protocol</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            proxyTelnet                  = 2,
        };


        // SSH cipher algorithms
        
        /// <summary>
        /// Specifies the cipher algorithm used during a client secure connection.
        /// </summary>
        [Flags, SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification="Values are correct, legacy interface")]
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum SecureCipherAlgorithm
        {
            /// <summary>The client is not using a secure connection</summary>
            None                 = 0x0000,

            /// <summary>The Rivest Cipher 2 algorithm, variant MD2 (40-bit keys)</summary>
            Rc2                  = 0x0001,

            /// <summary>The Rivest Cipher 4 algorithm (40-bit keys)</summary>
            Rc4                  = 0x0002,

            /// <summary>The Rivest Cipher 5 algorithm (40-bit keys)</summary>
            Rc5                  = 0x0004,

            /// <summary>Bulk encryption using the Data Encryption Standard (DES)</summary>
            Des                = 0x0008,

            /// <summary>Bulk encryption using three pass Data Encryption Standard (3DES)</summary>
            Des3                = 0x0010,

            /// <summary>Bulk encryption using the proposed DES-X standard</summary>
            DesX                = 0x0020,

            /// <summary>Bulk encryption using the Rijndael Advanced Encryption Standard (AES), also known as US FIPS PUB 197</summary>
            Aes                  = 0x0040,

            /// <summary>Bulk encryption using the classified NSA Skipjack (Clipper) algorithm</summary>
            Skipjack             = 0x0080,

            /// <summary>Bulk encryption using the Blowfish algorithm</summary>
            Blowfish             = 0x0100,

            /// <summary>The client is not using a secure connection</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherNone           = 0x0000,

            /// <summary>The Rivest Cipher 2 algorithm, variant MD2 (40-bit keys)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherRC2            = 0x0001,

            /// <summary>The Rivest Cipher 4 algorithm (40-bit keys)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherRC4            = 0x0002,

            /// <summary>The Rivest Cipher 5 algorithm (40-bit keys)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherRC5            = 0x0004,

            /// <summary>Bulk encryption using the Data Encryption Standard (DES)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherDES          = 0x0008,

            /// <summary>Bulk encryption using three pass Data Encryption Standard (3DES)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherDES3          = 0x0010,

            /// <summary>Bulk encryption using the proposed DES-X standard</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherDESX           = 0x0020,

            /// <summary>Bulk encryption using the Rijndael AES, also known as US FIPS PUB 197</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherAES            = 0x0040,

            /// <summary>Bulk encryption using the classified NSA Skipjack (Clipper) algorithm</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherSkipjack       = 0x0080,

            /// <summary>Bulk encryption using the Blowfish algorithm</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            cipherBlowfish       = 0x0100,
        };


        // SSH message digest algorithms
        
        /// <summary>
        /// Specifies the hash algorithm used during a client secure connection.
        /// </summary>
        [Flags, SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification="Values are correct, legacy interface")]
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum SecureHashAlgorithm
        {
            /// <summary>The client is not using a secure connection</summary>
            None               = 0x0000,

            /// <summary>The MD5 message digest (128-bit) algorithm</summary>
            Md5                = 0x0001,

            /// <summary>The SHA-1 message digest (160-bit) algorithm</summary>
            Sha1               = 0x0002,

            /// <summary>The SHA-2 message digest (256-bit) algorithm </summary>
            Sha256             = 0x0004,

            /// <summary>The SHA-2 message digest (384-bit) algorithm </summary>
            Sha384             = 0x0008,

            /// <summary>The SHA-2 message digest (512-bit) algorithm </summary>
            Sha512             = 0x0010,

            /// <summary>The client is not using a secure connection</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            hashNone           = 0x0000,

            /// <summary>The MD5 message digest (128-bit) algorithm</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            hashMD5            = 0x0001,

            /// <summary>The SHA-1 message digest (160-bit) algorithm</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            hashSHA            = 0x0002,

            /// <summary>The SHA-2 message digest (256-bit) algorithm </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            hashSHA256         = 0x0004,

            /// <summary>The SHA-2 message digest (384-bit) algorithm </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            hashSHA384         = 0x0008,

            /// <summary>The SHA-2 message digest (512-bit) algorithm </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            hashSHA512         = 0x0010,
        };


        // SSH key exchange algorithms
        
        /// <summary>
        /// Specifies the key exchange algorithm used during a client secure connection.
        /// </summary>
        [Flags, SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification="Values are correct, legacy interface")]
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum SecureKeyAlgorithm
        {
            /// <summary>The client is not using a secure connection</summary>
            None               = 0x0000,

            /// <summary>The RSA algorithm (up to 1024-bit keys)</summary>
            Rsa                = 0x0001,

            /// <summary>The Fortezza Key Establish Algorithms (up to 1024-bit keys)</summary>
            KeaDh              = 0x0002,

            /// <summary>The Diffie-Hellman algorithm (up to 1024-bit keys)</summary>
            DiffieHellman      = 0x0004,

            /// <summary>The Elliptic Curve Diffie-Hellman key agreement</summary>
            EllipticCurveDh    = 0x0008,

            /// <summary>The client is not using a secure connection</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            keyExchangeNone    = 0x0000,

            /// <summary>The RSA algorithm (up to 1024-bit keys)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            keyExchangeRSA     = 0x0001,

            /// <summary>The Fortezza Key Establish Algorithms (up to 1024-bit keys)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            keyExchangeKEA     = 0x0002,

            /// <summary>The Diffie-Hellman algorithm (up to 1024-bit keys)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            keyExchangeDH      = 0x0004,

            /// <summary>The Elliptic Curve Diffie-Hellman key agreement</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            keyExchangeECDH    = 0x0008,
        };


        // SSH protocols
        
        /// <summary>
        /// Specifies the security protocol layer used during the client session.
        /// </summary>
        [Flags, SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification="Values are correct, legacy interface")]
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum SecurityProtocols
        {
            /// <summary>The client is not using a secure connection</summary>
            None                 = 0x0000,

            /// <summary>Secure Shell version 2 (completely different to version 1, preferred)</summary>
            Ssh2                   = 0x0200,

            /// <summary>The application is using the default protocol</summary>
            Default                = 0x0200,

            /// <summary>The application is using an unknown protocol</summary>
            Unknown                = 0x1000,

            /// <summary>The client is not using a secure connection</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protocolNone           = 0x0000,

            /// <summary>Secure Shell version 1 (completely different to version 2)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protocolSSH1           = 0x0100,

            /// <summary>Secure Shell version 2 (completely different to version 1, preferred)</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protocolSSH2           = 0x0200,

            /// <summary>The application is using the default protocol</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protocolDefault        = 0x0200,

            /// <summary>The application is using an unknown protocol</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protocolUnknown        = 0x1000,
        };

        /// <summary>
        /// Specifies the model the client uses in allowing multiple threads
        /// to share access to the object.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum ThreadingModel
        {
            /// <summary>The client session uses a single thread  and does not allow 
            /// method calls from another thread.</summary>
            SingleThread       = 0,

            /// <summary>
            /// The application is responsible for explicitly synchronizing method 
            /// calls between threads. Events will be fired in a worker thread and
            /// will not block the client session.
            /// </summary>
            FreeThread         = 1,

            /// <summary>The client session uses a single thread  and does not allow 
            /// method calls from another thread.</summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            modelSingleThread       = 0,

            /// <summary>
            /// The application is responsible for explicitly synchronizing method 
            /// calls between threads. Events will be fired in a worker thread and
            /// will not block the client session.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            modelFreeThread         = 1,
        };


        // SSH trace flags
        [Flags, SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification="Values are correct, legacy interface")]
        [SuppressMessage("Microsoft.Design", "CA1027")]
        public enum TraceOptions
        {
            /// <summary>
            /// Include informational events in the trace log.
            /// </summary>
            Info        = 0x0000,

            /// <summary>
            /// Include error events in the trace log.
            /// </summary>
            Error       = 0x0001,

            /// <summary>
            /// Include warning events in the trace log.
            /// </summary>
            Warning     = 0x0002,

            /// <summary>
            /// Include a hex dump of the data sent and received by the server
            /// in the trace log.
            /// </summary>
            HexDump     = 0x0004,

            /// <summary>
            /// Truncate long messages in the trace log. When a hex dump is recorded in
            /// the trace log, specifying this option will truncate the output after 256
            /// bytes.
            /// </summary>
            Truncate    = 0x0008,

            /// <summary>
            /// Include function calls in the trace log.
            /// </summary>
            Process     = 0x1000,

            /// <summary>
            /// The default trace options, which include a hex dump of the data.
            /// </summary>
            Default        = 0x0004,

            /// <summary>
            /// Include informational events in the trace log.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            traceInfo      = 0x0000,

            /// <summary>
            /// Include error events in the trace log.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            traceError     = 0x0001,

            /// <summary>
            /// Include warning events in the trace log.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            traceWarning   = 0x0002,

            /// <summary>
            /// Include a hex dump of the data sent and received by the server
            /// in the trace log.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            traceHexDump   = 0x0004,

            /// <summary>
            /// Truncate long messages in the trace log. When a hex dump is recorded in
            /// the trace log, specifying this option will truncate the output after 256
            /// bytes.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            traceTruncate  = 0x0008,

            /// <summary>
            /// Include function calls in the trace log.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            traceProcess   = 0x1000,

            /// <summary>
            /// The default trace options, which include a hex dump of the data.
            /// </summary>
            [System.Obsolete()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            traceDefault   = 0x0004,
        };


        /// <summary>
        /// Default SSH port number
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public const int sshPortDefault = 22;

        /// <summary>
        /// Default timeout period in seconds
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public const int sshTimeout = 20;

        /// <summary>
        /// Structures, constants and delegates used by the class
        /// </summary>

        private const int invalidClient             = -1;
        /// <summary>
        /// Zero marks "no message window"; Disconnect tests m_hWnd against 0 directly, relying on
        /// this value.
        /// </summary>
        private const int invalidWindow             = 0;

        private const int addressNone               = 0;
        private const int addressIpv4               = 2;
        /// <summary>
        /// Address family values passed to the library; addressNone lets it choose.
        /// </summary>
        private const int addressIpv6               = 23;

        private const int maxHostAddress            = 64;
        private const int maxHostName               = 128;
        private const int maxServiceName            = 128;
        private const int maxErrorString            = 128;
        private const int maxVersionString          = 64;
        private const int maxFilePath               = 260;
        private const int maxTermName               = 32;
        private const int maxCommandLine            = 512;

        private const int defBacklog                = 5;
        private const int defBufferSize             = 4096;
        private const int defTimeout                = 20;
        private const string defTerminal            = "ansi";
        private const int defColumns                = 80;
        private const int defRows                   = 24;

        private const uint eventMessage             = 0x8101;
        /// <summary>
        /// The failure return of most library calls, also returned by the string Peek and Read
        /// overloads.
        /// </summary>
        private const int sshError                  = -1;

        private const uint sshStatusUnused          = 0;
        private const uint sshStatusIdle            = 1;
        private const uint sshStatusConnect         = 2;
        private const uint sshStatusAuthenticate    = 3;
        private const uint sshStatusRead            = 4;
        private const uint sshStatusWrite           = 5;
        private const uint sshStatusDisconnect      = 6;

        private const uint sshOptionNone            = 0x00000000;
        private const uint sshOptionKeepAlive       = 0x00000001; // send keep alive packets
        private const uint sshOptionNoPTY           = 0x00000002; // do not allocate a PTY
        private const uint sshOptionNoShell         = 0x00000004; // do not execute user's shell
        private const uint sshOptionNoAuthRSA       = 0x00000008; // do not use RSA authentication
        private const uint sshOptionNoPwdNul        = 0x00000010; // do not allow null passwords
        private const uint sshOptionNoRekey         = 0x00000020; // do not cipher key renegotiation
        private const uint sshOptionCompatSID       = 0x00000040; // force compatible session id
        private const uint sshOptionCompatHMAC      = 0x00000080; // force compatible HMAC keys
        private const uint sshOptionTerminal        = 0x00000100; // request interactive terminal
        private const uint sshOptionCommand         = 0x00000200; // issue remote shell command
        private const uint sshOptionProxyServer     = 0x00000400; // server through a proxy server
        private const uint sshOptionPreferIPv6      = 0x00040000; // prefer IPv6 connections if available
        private const uint sshOptionFreeThread      = 0x00080000; // the client instance is free-threaded
        private const uint sshOptionDefault         = 0x00000000; // auto-negotiate parameters

        private const int sshVersionUnknown         = 0;
        private const int sshVersion1               = 1;
        private const int sshVersion2               = 2;
  
        private const int sshProxyNone              = 0;
        private const int sshProxyHttp              = 1;
        private const int sshProxyTelnet            = 2;

        private const int sshControlBreak           = 1;  // send SIGINT on server
        private const int sshControlNoop            = 2;  // do nothing on the server
        private const int sshControlEof             = 3;  // end-of-file on server input
        private const int sshControlPing            = 4;  // request server to respond
        private const int sshControlRekey           = 5;  // request cipher key renegotiation

        private const int sshNewLineDefault         = 0;
        private const int sshNewLineCR              = 1;
        private const int sshNewLineLF              = 2;
        private const int sshNewLineCRLF            = 3;

        private const uint sshEventConnect          = 0x0001;
        private const uint sshEventDisconnect       = 0x0002;
        private const uint sshEventRead             = 0x0004;
        private const uint sshEventWrite            = 0x0008;
        private const uint sshEventTimeout          = 0x0010;
        private const uint sshEventCancel           = 0x0020;
        /// <summary>
        /// All 32 bits set, so every event is registered in non-blocking mode.
        /// </summary>
        private const uint sshEventsAll             = 0xFFFFFFFF;
        /// <summary>
        /// The low four event bits: connect, disconnect, read and write.
        /// </summary>
        private const uint sshEventsSocket          = 0x000F;

        private const uint SSH_ERROR_OPERATION_CANCELED = 2147755796u;
        private const uint SSH_ERROR_ACCESS_DENIED      = 2147755805u;
        private const uint SSH_ERROR_INVALID_PARAMETER  = 2147755806u;
        private const uint SSH_ERROR_INVALID_HANDLE     = 2147755830u;
        private const uint SSH_ERROR_INVALID_OPTION     = 2147755837u;
        private const uint SSH_ERROR_ALREADY_CONNECTED  = 2147755848u;
        private const uint SSH_ERROR_NOT_CONNECTED      = 2147755849u;
        private const uint SSH_ERROR_OPERATION_TIMEOUT  = 2147755852u;
        private const uint SSH_ERROR_INVALID_LICENSE    = 2147757793u;
        private const uint SSH_ERROR_INVALID_PORT       = 2147757798u;
        private const uint SSH_ERROR_INVALID_PROXY_TYPE = 2147758002u;
        private const uint SSH_ERROR_INVALID_COMMAND    = 2147758006u;

        /// <summary>
        /// The native callback signature; it must match what SshRegisterEvent expects, or the
        /// callback arguments are read wrongly.
        /// </summary>
        private delegate void SshEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);

        [StructLayout(LayoutKind.Sequential)]
        private struct InternetAddress
        {
            public int ipFamily;
            /// <summary>
            /// Sixteen bytes is enough for an IPv6 address; IPv4 uses fewer of them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
            public byte[] ipNumber;
        };

        /// <summary>
        /// Unicode with fixed-size inline strings. Each string field holds its SizeConst in
        /// characters, including the terminator, so longer values are cut.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct OptionData
        {
            public uint dwSize;
            public uint dwReserved;
            public int nProxyType;
            public int nProxyPort;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=maxHostName)]
            public string szProxyHost;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=maxHostName)]
            public string szProxyUser;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=maxHostName)]
            public string szProxyPassword;
            public int nTermCols;
            public int nTermRows;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=maxTermName)]
            public string szTermName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=maxCommandLine)]
            public string szCommandLine;
        };

        [StructLayout(LayoutKind.Sequential)]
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
        };

        /// <summary>
        /// Field order must match the native structure exactly, since it is filled in place by
        /// SshGetSecurityInformation.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)] 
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
            public SystemTime stCertIssued;
            public SystemTime stCertExpires;
            public IntPtr lpszCertIssuer;
            public IntPtr lpszCertSubject;
            public IntPtr lpszFingerprint;
        };

        private System.IntPtr m_hClient = (IntPtr)invalidClient;
        private System.IntPtr m_hWnd = (IntPtr)invalidWindow;

        private bool m_bDisposed = false;
        private bool m_bAutoResolve = false;
        private bool m_bBlocking = true;
        private int m_nCodePage = 0;
        private int m_nColumns = defColumns;
        private string m_strCommand = String.Empty;
        private bool m_bConnected = false;
        private int m_nExitCode = 0;
        private string m_strHostAddress = String.Empty;
        private string m_strHostName = String.Empty;
        private bool m_bInitialized = false;
        private bool m_bKeepAlive = false;
        private uint m_dwLastError = (uint)ErrorCode.None;
        private string m_strLastError = String.Empty;
        private int m_nNewLine = sshNewLineDefault;
        private uint m_dwOptions = sshOptionNone;
        private string m_strPassword = String.Empty;
        private string m_strPrivateKey = String.Empty;
        private string m_strProxyHost = String.Empty;
        private string m_strProxyPassword = String.Empty;
        private int m_nProxyPort = 0;
        private int m_nProxyType = sshProxyNone;
        private string m_strProxyUser = String.Empty;
        private int m_nRemotePort = 0;
        private int m_nRows = defRows;
        private uint m_dwSecureProtocol = (uint)SecurityProtocols.Default;
        private string m_strTerminal = defTerminal;
        private bool m_bThrowError = false;
        private int m_nTimeout = defTimeout;
        private bool m_bTrace = false;
        private string m_strTraceFile = String.Empty;
        private uint m_dwTraceFlags = 0;
        private string m_strUserName = String.Empty;
        private string m_strVersion = String.Empty;
        private ThreadingModel m_threadModel = ThreadingModel.SingleThread;

        private SshEventDelegate m_eventHandler = null;
        /// <summary>
        /// Starts zeroed, so the security getters read zero before any connection.
        /// </summary>
        private SecurityInfo m_securityInfo = new SecurityInfo();


        /// <summary>
        /// Internal event dispatch function which is called by the interop library
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification="Event dispatchers validate arguments")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="1", Justification="Event dispatchers validate arguments")]
        private void SshEventHandler(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam)
        {
            // The Event parameter contians the identifier for the event that
            // caused the secure method to be invoked. Convert this to the
            // appropriate event and fire the event to the container.

            switch (nEventId)
            {
                case sshEventConnect:
                    if (dwError == (uint)ErrorCode.None)
                    {
                        // Set the connected flag to true; this lets us know that a
                        // connection has actually been established
                        m_bConnected = true;

                        // Get the information about the established security connection,
                        // if any; it doesn't matter here if the connection is plain-text,
                        // we just want the security library version string
                        m_securityInfo = new SecurityInfo();
                        // The structure is rebuilt and re-sized on every connect event, so values
                        // from a previous session never survive into the new one.
                        m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
                        SshGetSecurityInformation(hClient, ref m_securityInfo);

                        // Generate the OnConnect event to notify the client that the
                        // connection has been established
                        Fire_OnConnect();
                    }
                    else
                    {
                        // Since an error has occurred during the connect, close the
                        // connection and raise an event to the client to notify of
                        // the error condition.

                        Disconnect();
                        // Events are fired but no exception is thrown here: this runs inside a
                        // native callback, and an exception could not be caught by the
                        // application's own code.
                        Error(dwError, false, true);
                    }
                    break;

                case sshEventDisconnect:
                    Fire_OnDisconnect();
                    break;
                
                case sshEventWrite:
                    Fire_OnWrite();
                    break;

                case sshEventRead:
                    Fire_OnRead();
                    break;
            }
        }

        [DllImport("Kernel32.dll", EntryPoint="GlobalLock")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("Kernel32.dll", EntryPoint="GlobalUnlock")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GlobalUnlock(IntPtr hMem);

        [DllImport("Kernel32.dll", EntryPoint="GlobalFree")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        [DllImport("Kernel32.dll", EntryPoint="lstrlenW", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int StringLength(IntPtr lpSource);

        [DllImport("Kernel32.dll", EntryPoint="lstrcpynW", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)]
            StringBuilder lpszDest, IntPtr lpSource, int nLength);


        /// <summary>
        /// Imported wrapper functions from ValnoVan12.Interop.dll
        /// </summary>

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CreateMessageWindow();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#2")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void DestroyMessageWindow(IntPtr hWnd);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#3")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshDisableTrace();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#4", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshEnableTrace([MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile, uint dwTraceFlags);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#6", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetVersionString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#7", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int ValidateLicense([MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey, ref uint lpdwOptions, ref uint lpdwExpires);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1270", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr SshAsyncConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nRemotePort,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, uint nTimeout, uint dwOptions,
            ref OptionData sshOptions, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1271", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint SshAttachThread(IntPtr hClient, uint dwThreadId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1272", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshCancel(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1273", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr SshConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nRemotePort,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
            uint nTimeout, uint dwOptions, ref OptionData sshOptions, IntPtr lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1274", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshControl(IntPtr hClient, uint dwControlCode, IntPtr lpvReserved, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1275", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshCreateSecurityCredentials(uint dwProtocol, uint dwOptions,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszKeyFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
            IntPtr lpvReserved, ref IntPtr lppCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1276", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void SshDeleteSecurityCredentials(ref IntPtr lppCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1277", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshDisableEvents(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1278", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshDisconnect(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1279", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshEnableEvents(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1280", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshEnableEventsEx(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg, uint uEventMask);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1281", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshExecute([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nRemotePort,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCommandLine, uint nTimeout, uint dwOptions,
            ref IntPtr lphgblBuffer, ref uint lpdwLength, IntPtr lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1282", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshFormatAddress(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1283", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshFreezeEvents(IntPtr hClient, int bFreeze);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1284", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, int nAddressFamily, ref InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1285", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetExitCode(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1286", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetHostAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, int nAddressFamily, ref InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1287", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetHostName(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1288", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint SshGetLastError();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1289", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetLineMode(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1290", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetLocalAddress(IntPtr hClient, int nAddressFamily, ref InternetAddress lpAddress, ref int lpnPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1291", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetLocalName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1292", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetSecurityInformation(IntPtr hClient, ref SecurityInfo lpSecurityInfo);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1293", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetServiceName(int nServicePort, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1294", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetServicePort([MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1295", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetStatus(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1296", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshGetTimeout(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1297", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshInitializeClass([MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1298", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshIsBlocking(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1299", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshIsConnected(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1300", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshIsReadable(IntPtr hClient, int nTimeout, ref uint lpdwAvail);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1301", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshIsWritable(IntPtr hClient, int nTimeout);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1302", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshPeek(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1303", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshRead(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1304", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshReadLine(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpBuffer, ref int lpnLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1305", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshRegisterEvent(IntPtr hClient, uint nEventId, SshEventDelegate lpfnEventProc,
            IntPtr dwParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1306", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshSearch(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszString,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, ref int lpnLength, uint dwReserved);

        /// <summary>
        /// Three SshSearch overloads share one entry point and differ only in how the output buffer
        /// is passed: a caller array, a returned global handle, or none.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1306", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshSearch(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszString,
            ref IntPtr hbglBuffer, ref uint lpdwLength, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1306", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshSearch(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszString,
            IntPtr lpBuffer, IntPtr lpLength, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1307", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void SshSetLastError(uint dwError);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1308", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshSetLineMode(IntPtr hClient, int nLineMode);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1309", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshSetTimeout(IntPtr hClient, int nTimeout);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1310", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void SshUninitializeClass();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1311", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1312", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int SshWriteLine(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer, ref int lpnLength);
    }
}
