namespace ValnoVan
{
    /// <summary>
    /// Establish an HTTP connection with a remote host for the purpose of downloading and
    /// uploading files
    /// </summary>
    public partial class HttpClient : System.IDisposable
    {
        private System.IntPtr m_hClient = (System.IntPtr)invalidClient;
        private System.IntPtr m_hForm = (System.IntPtr)invalidForm;
        private System.IntPtr m_hWnd = (System.IntPtr)invalidWindow;
        private bool m_bBlocking = true;
        private string m_strCertName = string.Empty;
        private string m_strCertPassword = string.Empty;
        private string m_strCertStore = string.Empty;
        private string m_strCertUser = string.Empty;
        private int m_nCodePage = cpUTF8;
        private string[] m_strCookieNames = new string[33];
        private string[] m_strCookieValues = new string[33];
        private int m_nEncodingType = httpEncodingDefault;
        private string m_strFormAction = string.Empty;
        private string m_strHeaderField = string.Empty;
        private string m_strHostAddress = string.Empty;
        private string m_strHostName = string.Empty;
        private string m_strLastError = string.Empty;
        private string m_strPassword = string.Empty;
        private int m_nPriority = httpPriorityDefault;
        private uint m_dwProtocolVersion = httpVersion11;
        private string m_strProxyHost = string.Empty;
        private string m_strProxyPassword = string.Empty;
        private string m_strProxyUser = string.Empty;
        private string m_strResource = string.Empty;
        private string m_strResult = string.Empty;
        private int m_nTimeout = defTimeout;
        private string m_strTraceFile = string.Empty;
        private string m_strTransferUrl = string.Empty;
        private string m_strUserName = string.Empty;
        private string m_strVersion = string.Empty;
        private HttpDictionary m_dictRequest = new HttpDictionary();
        private HttpDictionary m_dictResponse = new HttpDictionary();
        private HttpDictionary m_dictCookie = new HttpDictionary();
        private SecurityInfo m_securityInfo = default(SecurityInfo);
        private System.Collections.ArrayList m_listTasks = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList());

        /// <summary>
        /// Handles the event notifications sent for the client connection
        /// </summary>
        private void HttpEventHandler(System.IntPtr hClient, uint nEventId, uint dwError, System.IntPtr dwParam)
        {
            switch (nEventId)
            {
                // On a successful connect the security details are captured once and cached. The
                // certificate and cipher properties read this cache instead of querying the
                // library again.
                case httpEventConnect:
                    // The connection has completed
                    if (dwError == 0)
                    {
                        m_bConnected = true;
                        m_securityInfo = default(SecurityInfo);
                        // The library expects the size field set to the structure size before the
                        // call fills it in.
                        m_securityInfo.dwSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_securityInfo);
                        HttpGetSecurityInformation(m_hClient, ref m_securityInfo);
                        Fire_OnConnect();
                        return;
                    }

                    // A failed connect tears the connection down first, so IsConnected is false by
                    // the time the error event runs. The error is reported as an event only and
                    // never thrown, because this runs inside a callback.
                    Disconnect();
                    Error(dwError, false, true);
                    break;

                case httpEventDisconnect:
                    Fire_OnDisconnect();
                    break;

                case httpEventRead:
                    Fire_OnRead();
                    break;

                case httpEventWrite:
                    Fire_OnWrite();
                    break;

                case httpEventCommand:
                    UpdateResultCode();
                    Fire_OnCommand(m_nResult, m_strResult);
                    break;

                case httpEventProgress:
                    {
                        HttpTransferStatusEx transferStatus = default(HttpTransferStatusEx);

                        // If the status cannot be read, no progress event is raised at all, rather
                        // than one with zero values.
                        if (HttpGetTransferStatusEx(m_hClient, ref transferStatus) == httpError)
                            return;

                        Fire_OnProgress(m_strTransferUrl, transferStatus.uiBytesTotal, transferStatus.uiBytesCopied);
                    }
                    break;

                case httpEventRedirect:
                    Fire_OnRedirect();
                    break;
            }
        }

        /// <summary>
        /// Handles the event notifications sent for background tasks
        /// </summary>
        private void HttpAsyncHandler(System.IntPtr hClient, uint nEventId, uint dwError, System.IntPtr dwParam)
        {
            // The task id arrives packed in the event parameter rather than as its own argument.
            uint nTaskId = (uint)dwParam.ToInt32();

            switch (nEventId)
            {
                case 1:
                    Fire_OnTaskBegin(nTaskId);
                    break;

                case 2:
                    {
                        uint dwElapsed = 0;
                        uint dwTaskError = 0;

                        // A zero timeout only collects the elapsed time and error for a task that
                        // has already finished, so this call does not block the handler.
                        HttpTaskWait(nTaskId, 0, 0, ref dwElapsed, ref dwTaskError);
                        Fire_OnTaskEnd(nTaskId, dwElapsed, dwTaskError);

                        lock (m_listTasks.SyncRoot)
                        {
                            // Boxing as int matters here. The list stores ints, and removing a
                            // boxed uint would match nothing and leave the finished task in the
                            // list.
                            m_listTasks.Remove((int)nTaskId);
                        }
                    }
                    break;

                case 128:
                    {
                        uint dwElapsed = 0;
                        uint dwTaskError = 0;

                        HttpTaskWait(nTaskId, 0, 0, ref dwElapsed, ref dwTaskError);

                        HttpTransferStatusEx taskStatus = default(HttpTransferStatusEx);
                        int nPercent = 0;

                        HttpGetTaskStatusEx(nTaskId, 0, ref taskStatus);

                        // With an unknown or zero total, a transfer that has copied nothing
                        // reports 100 percent; anything else reports 0. For example, a total of 0
                        // with 0 copied gives 100.
                        if (taskStatus.uiBytesTotal == 0)
                        {
                            if (taskStatus.uiBytesCopied == 0)
                                nPercent = 100;
                        }
                        else
                        {
                            // Doubles avoid overflow when multiplying large 64-bit byte counts by
                            // 100. The result is capped because the copied count can exceed the
                            // total. For example, 1500 of 1000 bytes gives 150, which is then
                            // clipped to 100.
                            nPercent = (int)(100d * taskStatus.uiBytesCopied / taskStatus.uiBytesTotal);
                            if (nPercent > 100)
                                nPercent = 100;
                        }

                        Fire_OnTaskRun(nTaskId, dwElapsed, nPercent);
                    }
                    break;
            }
        }

        // The code pages beyond the built-in encodings (CodePage, GetText) are served by this provider.
        static HttpClient()
        {
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// Creates an instance of the HttpClient component.
        /// </summary>
        public HttpClient()
        {
            // Initialize the instance variables to their default values...
            m_hClient = (System.IntPtr)invalidClient;
            m_hForm = (System.IntPtr)invalidForm;

            m_hWnd = (System.IntPtr)invalidWindow;
            m_bInitialized = false;

            // Get the local timezone when the instance is created
            m_nTimeZone = GetTimeZoneOffset();

            CookieName = new CookieNameArray(this);
            CookieValue = new CookieValueArray(this);

            // The attributes are read from the assembly that called the constructor, not from this
            // one.
            System.Reflection.Assembly assm =
                System.Reflection.Assembly.GetCallingAssembly();
            RuntimeLicenseAttribute attr =
                (RuntimeLicenseAttribute)System.Attribute.GetCustomAttribute(assm, typeof(RuntimeLicenseAttribute));

            string licenseKey = string.Empty;
            uint runtime;
            uint platform;

            if (attr != null)
            {
                licenseKey = attr.LicenseKey;

                if (licenseKey.Length > 0)
                {
                    runtime = 0;
                    platform = 0;

                    // A license key that fails validation always throws, whatever the
                    // error-throwing setting.
                    if (ValidateLicense(licenseKey, ref runtime, ref platform) == 0)
                    {
                        RaiseError(0x80042EE1);
                    }
                }
            }

            // Initialize the library before it's actually needed
            if (HttpInitializeClass(licenseKey, 0) != 0)
                m_bInitialized = true;

            // Check to see if the threading model has been set on the
            // component, and get whatever is specified

            ThreadModelAttribute thrd =
                (ThreadModelAttribute)System.Attribute.GetCustomAttribute(assm, typeof(ThreadModelAttribute));

            if (thrd != null)
            {
                m_threadModel = (ThreadingModel)thrd.ThreadModel;
            }

            // The free-thread option is set only from the attribute; ThreadModelAttribute must be
            // on the calling assembly.
            if (m_threadModel == ThreadingModel.FreeThread)
            {
                m_dwOptions |= httpOptionFreeThread;
            }
        }

        /// <summary>
        /// Destroys the instance of the HttpClient component, releasing resources acquired by the component.
        /// </summary>
        ~HttpClient()
        {
            Dispose(false); // Do not re-create Dispose clean-up code here
        }

        /// <summary>
        /// Releases resources used by the HttpClient component
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Tasks are aborted even on the finalizer path and on repeated Dispose calls. Their
            // callbacks use this instance, so they must stop before its handles are released.
            AbortTasks();

            // A local copy keeps the event delegate alive until the session is closed.
            HttpEventDelegate eventHandler = m_eventHandler;
            if (disposing)
            {
                // Release managed objects here...

                // Clear each of the collections to release them
                m_dictRequest.Clear();
                m_dictResponse.Clear();
                m_dictCookie.Clear();

                m_enumResponse = null;

                m_eventHandler = null;
                m_asyncHandler = null;
            }

            // Native handles are released only once. Each handle is reset to its sentinel value
            // (-1 or 0), so later property access sees no client.
            if (!m_bDisposed)
            {
                // Release unmanaged objects here...

                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    // The client handle is first attached to the current thread. Disposal may run
                    // on a finalizer or another thread, not the one that created the connection.
                    HttpAttachThread(m_hClient, 0);
                    HttpDisconnect(m_hClient);
                    System.GC.KeepAlive(eventHandler);
                    m_hClient = (System.IntPtr)invalidClient;
                }

                if (m_hForm != (System.IntPtr)invalidForm)
                {
                    HttpDestroyForm(m_hForm);
                    m_hForm = (System.IntPtr)invalidForm;
                }

                if (m_hWnd != (System.IntPtr)invalidWindow)
                {
                    DestroyMessageWindow(m_hWnd);
                    m_hWnd = (System.IntPtr)invalidWindow;
                }

                if (m_bTrace)
                {
                    HttpDisableTrace();
                    m_bTrace = false;
                }

                // The library is uninitialized last, after every handle it issued has been
                // released.
                if (m_bInitialized)
                {
                    HttpUninitializeClass();
                    m_bInitialized = false;
                }

                m_dwLastError = 0;
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// Releases resources used by the component
        /// </summary>
        public void Dispose()
        {
            // Do not change this code.  Put clean-up code in Dispose(bool disposing) above.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Records the last error, optionally raising an event and throwing an exception
        /// </summary>
        private void Error(uint dwError, bool bThrowError, bool bFireEvent)
        {
            // A non-zero argument takes priority; zero means "ask the library for its own last
            // error", which lets callers report a failure without knowing the code.
            if (dwError != 0)
                m_dwLastError = dwError;
            else
                m_dwLastError = HttpGetLastError();

            // With no client handle there is no connection to act on, so this one code is remapped
            // to a different code before any event is raised or exception thrown. Callers checking
            // LastError after such a call see the remapped value.
            if (m_dwLastError == 0x80042736 && m_hClient == (System.IntPtr)invalidClient)
                m_dwLastError = 0x80042749;

            // Cancellation and timeout get their own events instead of OnError. Nothing is raised
            // when no error code could be found.
            if (bFireEvent && m_dwLastError != 0)
            {
                switch (m_dwLastError)
                {
                    case 0x80042714:
                        Fire_OnCancel();
                        break;

                    case 0x8004274C:
                        Fire_OnTimeout();
                        break;

                    default:
                        System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
                        HttpGetErrorString(m_dwLastError, sb, 256);
                        Fire_OnError(m_dwLastError, sb.ToString());
                        break;
                }
            }

            // Throwing happens after the event, so handlers always run before the exception
            // reaches the caller.
            if (m_dwLastError != 0 && bThrowError)
                throw new HttpClientException((int)m_dwLastError);
        }

        private void Error(uint dwError)
        {
            Error(dwError, m_bThrowError, true);
        }

        private void Error()
        {
            Error(0, m_bThrowError, true);
        }

        private void RaiseError(uint dwError)
        {
            Error(dwError, true, false);
        }

        private void RaiseError()
        {
            Error(0, true, false);
        }

        /// <summary>
        /// Converts a system time structure to a DateTime value
        /// </summary>
        private bool ConvertSystemTime(ref SystemTime sysTime, ref System.DateTime dateTime)
        {
            // A zero year, month or day means the library supplied no date. That case returns
            // false and leaves the output unchanged instead of throwing inside DateTime.
            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            dateTime = new System.DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay,
                sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
            return true;
        }

        /// <summary>
        /// Converts a system time structure to a formatted date and time string
        /// </summary>
        private bool ConvertSystemTime(ref SystemTime sysTime, ref string strTime)
        {
            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            System.DateTime dateTime = new System.DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay,
                sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
            // "G" uses the current culture, so the text differs from machine to machine.
            strTime = dateTime.ToString("G");
            return true;
        }

        /// <summary>
        /// Determines if the name is an HTTP or HTTPS URL and, if so, assigns it to the URL property
        /// </summary>
        private bool IsResourceUrl(string strFileName)
        {
            if (strFileName == null || strFileName.Length == 0)
                return false;

            // The scheme test ignores case. A value that starts with http or https but fails URL
            // parsing returns false instead of throwing.
            if (string.Compare(strFileName, 0, "http://", 0, 7, true, System.Globalization.CultureInfo.InvariantCulture) == 0 ||
                string.Compare(strFileName, 0, "https://", 0, 8, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                try
                {
                    URL = strFileName;
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the list of cookie names and values for the session
        /// </summary>
        private int EnumCookies()
        {
            System.Text.StringBuilder sbName = new System.Text.StringBuilder(maxCookieName);
            System.Text.StringBuilder sbValue = new System.Text.StringBuilder(maxCookieValue);
            int nNameLength = maxCookieName;
            int nValueLength = maxCookieValue;
            uint hCookie = 0;

            m_nCookies = 0;

            hCookie = HttpGetFirstCookie(m_hClient, sbName, ref nNameLength, sbValue, ref nValueLength);
            if (hCookie == 0)
                return 0;

            while (hCookie != 0)
            {
                // The name and value arrays start with 33 entries and grow when more are needed.
                if (m_nCookies >= m_strCookieNames.Length || m_nCookies >= m_strCookieValues.Length)
                {
                    System.Array.Resize(ref m_strCookieNames, m_nCookies * 2);
                    System.Array.Resize(ref m_strCookieValues, m_nCookies * 2);
                }

                m_strCookieNames[m_nCookies] = sbName.ToString();
                m_strCookieValues[m_nCookies] = sbValue.ToString();
                m_nCookies++;

                // Each call overwrites the lengths, so they are reset to the buffer capacities
                // before the next cookie.
                nNameLength = maxCookieName;
                nValueLength = maxCookieValue;
                hCookie = HttpGetNextCookie(m_hClient, hCookie, sbName, ref nNameLength, sbValue, ref nValueLength);
            }

            return m_nCookies;
        }

        /// <summary>
        /// Updates the result code and result string returned by the server
        /// </summary>
        private void UpdateResultCode()
        {
            if (m_hClient == (System.IntPtr)invalidClient)
                return;

            m_nResult = HttpGetResultCode(m_hClient);
            m_strResult = string.Empty;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(maxResultString);
            if (HttpGetResultString(m_hClient, sb, maxResultString) > 0)
                m_strResult = sb.ToString();
        }

        /// <summary>
        /// Updates the request headers sent to the server, or the response headers returned by it
        /// </summary>
        private void UpdateHeaders(uint nHeaderType)
        {
            if (m_hClient == (System.IntPtr)invalidClient)
                return;

            switch (nHeaderType)
            {
                case 0:
                    // Both header sets on the handle are cleared before the dictionaries are
                    // applied again, so entries removed from a dictionary do not linger on the
                    // connection.
                    HttpDeleteHeaders(m_hClient, 0);
                    HttpDeleteHeaders(m_hClient, 1);

                    foreach (System.Collections.DictionaryEntry entry in m_dictRequest)
                    {
                        string strField = ((string)entry.Key).Trim();
                        string strValue = ((string)entry.Value).Trim();

                        if (strField.Length > 0)
                            HttpSetRequestHeader(m_hClient, strField, strValue);
                    }

                    foreach (System.Collections.DictionaryEntry cookie in m_dictCookie)
                    {
                        string strName = ((string)cookie.Key).Trim();
                        string strValue = ((string)cookie.Value).Trim();

                        if (strName.Length > 0)
                            HttpSetCookie(m_hClient, strName.Trim(), strValue.Trim());
                    }

                    // Credentials are applied once per request cycle. Reading the response headers
                    // clears the flag, so the next request authenticates again.
                    if (!m_bAuthenticated)
                    {
                        if (m_strUserName.Length > 0 || m_strPassword.Length > 0)
                        {
                            HttpAuthenticate(m_hClient, m_nAuthType, m_strUserName, m_strPassword);
                            m_bAuthenticated = true;
                        }
                    }

                    // The request is about to be sent, so old response headers are dropped and any
                    // reads wait for the new response.
                    m_dictResponse.Clear();
                    m_bUpdateHeaders = true;
                    break;

                case 1:
                    System.Text.StringBuilder sbField = new System.Text.StringBuilder(maxHeaderName);
                    System.Text.StringBuilder sbValue = new System.Text.StringBuilder(maxHeaderValue);
                    int nFieldLength = maxHeaderName;
                    int nValueLength = maxHeaderValue;

                    m_dictResponse.Clear();

                    int nResult = HttpGetFirstHeader(m_hClient, httpHeadersResponse, sbField, ref nFieldLength, sbValue, ref nValueLength);
                    while (nResult != 0)
                    {
                        // A repeated field name overwrites the earlier one, so only the last value
                        // of a duplicate header is kept.
                        m_dictResponse[sbField.ToString()] = sbValue.ToString();
                        // The lengths are in-out values, so they are reset to the buffer
                        // capacities before each next header.
                        nFieldLength = maxHeaderName;
                        nValueLength = maxHeaderValue;
                        nResult = HttpGetNextHeader(m_hClient, httpHeadersResponse, sbField, ref nFieldLength, sbValue, ref nValueLength);
                    }

                    m_bAuthenticated = false;
                    m_bUpdateHeaders = false;
                    break;
            }
        }

        /// <summary>
        /// Updates the current resource and builds the URL used for the transfer
        /// </summary>
        private void UpdateResource(string resourceName)
        {
            // An empty name clears only the transfer URL; the previous m_strResource is kept.
            if (resourceName == null || resourceName.Length == 0)
            {
                m_strTransferUrl = string.Empty;
                return;
            }

            m_strResource = resourceName;

            HttpUrl httpUrl = default(HttpUrl);
            // The buffer is sized from the parts plus 1024 spare characters, covering scheme, port
            // and separators.
            int nLength = m_strHostName.Length + m_strResource.Length + m_strUserName.Length + m_strPassword.Length + 1024;

            // Service type 2 builds an https URL and 1 an http URL, chosen from the secure flag.
            if (m_bSecure)
                httpUrl.nServiceType = 2;
            else
                httpUrl.nServiceType = 1;

            httpUrl.nServicePort = (uint)m_nRemotePort;
            httpUrl.lpszHostName = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(m_strHostName);
            httpUrl.lpszResource = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(m_strResource);
            httpUrl.lpszParameters = System.IntPtr.Zero;
            httpUrl.lpszUserName = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(m_strUserName);
            httpUrl.lpszPassword = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(m_strPassword);

            System.Text.StringBuilder sb = new System.Text.StringBuilder(nLength);
            HttpCreateUrl(ref httpUrl, 4, sb, (uint)nLength);

            // These unmanaged copies are freed right after the URL is built. An exception thrown
            // by HttpCreateUrl would skip this and leak them.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(httpUrl.lpszHostName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(httpUrl.lpszResource);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(httpUrl.lpszUserName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(httpUrl.lpszPassword);

            m_strTransferUrl = sb.ToString();
        }

        /// <summary>
        /// Removes tasks from the task list which are no longer active
        /// </summary>
        private void UpdateTasks()
        {
            lock (m_listTasks.SyncRoot)
            {
                // The extra slot keeps the array non-empty when the list is empty.
                uint[] taskList = new uint[m_listTasks.Count + 1];
                int nTasks = 0;

                foreach (int nTaskId in m_listTasks)
                {
                    uint dwError = HttpGetTaskError((uint)nTaskId);
                    // Only tasks whose error is one of these two codes are kept; every other task
                    // is dropped from the list. The list is rebuilt in place under the lock so
                    // other threads never see it half filtered.
                    if (dwError == 0x8004306F || dwError == 0x80043071)
                        taskList[nTasks++] = (uint)nTaskId;
                }

                m_listTasks.Clear();

                for (int nIndex = 0; nIndex < nTasks; nIndex++)
                    m_listTasks.Add((int)taskList[nIndex]);
            }
        }

        /// <summary>
        /// Aborts all background tasks and waits for them to complete
        /// </summary>
        private void AbortTasks()
        {
            uint[] taskList = null;
            int nTasks = 0;

            // Aborts are issued under the lock, but the wait happens after the lock is released. A
            // completion callback that removes a task needs this same lock, so waiting while
            // holding it could deadlock.
            lock (m_listTasks.SyncRoot)
            {
                taskList = new uint[m_listTasks.Count + 1];

                foreach (int nTaskId in m_listTasks)
                {
                    taskList[nTasks++] = (uint)nTaskId;
                    HttpTaskAbort((uint)nTaskId, 0);
                }

                m_listTasks.Clear();
            }

            if (nTasks > 0)
                HttpTaskWaitAll(taskList, nTasks, 10000, 0);
        }

        private void Fire_OnCancel()
        {
            if (OnCancel != null)
                OnCancel.Invoke(this, new System.EventArgs());
        }

        private void Fire_OnConnect()
        {
            if (OnConnect != null)
                OnConnect.Invoke(this, new System.EventArgs());
        }

        private void Fire_OnDisconnect()
        {
            if (OnDisconnect != null)
                OnDisconnect.Invoke(this, new System.EventArgs());
        }

        private void Fire_OnCommand(int nResult, string strResult)
        {
            if (OnCommand != null)
            {
                CommandEventArgs e = new CommandEventArgs();
                e.m_nResult = nResult;
                e.m_strResult = strResult;
                OnCommand.Invoke(this, e);
            }
        }

        private void Fire_OnError(uint dwError, string strDescription)
        {
            if (OnError != null)
            {
                ErrorEventArgs e = new ErrorEventArgs();
                // Only the low 16 bits reach the handler. For example, 0x8004274C arrives as
                // 0x274C, the same form LastError returns.
                e.m_nErrorCode = (int)dwError & 0xffff;
                e.m_strDescription = strDescription;
                OnError.Invoke(this, e);
            }
        }

        private void Fire_OnProgress(string strResource, ulong nBytesTotal, ulong nBytesCopied)
        {
            int nPercent = 0;

            // Same rule as the task handler: a zero total with nothing copied counts as complete,
            // and the result is capped at 100.
            if (nBytesTotal == 0)
            {
                if (nBytesCopied == 0)
                    nPercent = 100;
            }
            else
            {
                nPercent = (int)(100d * nBytesCopied / nBytesTotal);
                if (nPercent > 100)
                    nPercent = 100;
            }

            if (OnProgress != null)
            {
                ProgressEventArgs e = new ProgressEventArgs();
                // The event carries the current transfer URL, not the strResource argument. Both
                // callers pass that same URL.
                e.m_strResource = m_strTransferUrl;
                e.m_nBytesTotal = nBytesTotal;
                e.m_nBytesCopied = nBytesCopied;
                e.m_nPercent = nPercent;
                OnProgress.Invoke(this, e);
            }
        }

        private void Fire_OnRead()
        {
            if (OnRead != null)
                OnRead.Invoke(this, new System.EventArgs());
        }

        private void Fire_OnRedirect()
        {
            if (OnRedirect != null)
            {
                RedirectEventArgs e = new RedirectEventArgs();
                GetHeader("Location", ref e.m_strLocation);
                OnRedirect.Invoke(this, e);
            }
        }

        private void Fire_OnTaskBegin(uint nTaskId)
        {
            if (OnTaskBegin != null)
            {
                TaskBeginEventArgs e = new TaskBeginEventArgs();
                e.m_nTaskId = nTaskId;
                OnTaskBegin.Invoke(this, e);
            }
        }

        private void Fire_OnTaskEnd(uint nTaskId, uint dwElapsed, uint dwError)
        {
            if (OnTaskEnd != null)
            {
                TaskEndEventArgs e = new TaskEndEventArgs();
                e.m_nTaskId = nTaskId;
                e.m_dwElapsed = dwElapsed;
                e.m_dwError = dwError;
                OnTaskEnd.Invoke(this, e);
            }
        }

        private void Fire_OnTaskRun(uint nTaskId, uint dwElapsed, int nPercent)
        {
            if (OnTaskRun != null)
            {
                TaskRunEventArgs e = new TaskRunEventArgs();
                e.m_nTaskId = nTaskId;
                e.m_dwElapsed = dwElapsed;
                e.m_nPercent = nPercent;
                OnTaskRun.Invoke(this, e);
            }
        }

        private void Fire_OnTimeout()
        {
            if (OnTimeout != null)
                OnTimeout.Invoke(this, new System.EventArgs());
        }

        private void Fire_OnWrite()
        {
            if (OnWrite != null)
                OnWrite.Invoke(this, new System.EventArgs());
        }

        /// <summary>
        /// Get or set the authentication method used with the client connection
        /// </summary>
        public HttpAuthentication Authentication
        {
            get { return (HttpAuthentication)(int)m_nAuthType; }
            set
            {
                // Choosing no authentication also wipes the stored credentials, so none are sent
                // on the next request.
                if (value == HttpAuthentication.None)
                {
                    m_strUserName = string.Empty;
                    m_strPassword = string.Empty;
                }

                m_nAuthType = (uint)value;
            }
        }

        /// <summary>
        /// Get or set a value which specifies that the client should automatically
        /// respond to data redirection from the server
        /// </summary>
        public bool AutoRedirect
        {
            get { return m_bAutoRedirect; }
            set
            {
                m_bAutoRedirect = value;

                // Disabling the property clears option bit 4. Enabling it does not set the bit
                // back; Connect adds it from this flag.
                if (!m_bAutoRedirect)
                {
                    m_dwOptions &= ~httpOptionRedirect;
                }
            }
        }

        /// <summary>
        /// Get or set a value which specifies that the client should automatically
        /// resolve the host name or IP address provided when connecting
        /// </summary>
        public bool AutoResolve
        {
            get { return m_bAutoResolve; }
            set
            {
                m_bAutoResolve = value;
            }
        }

        /// <summary>
        /// Set or get a value which specifies the bearer token used to authenticate the client
        /// </summary>
        public string BearerToken
        {
            get
            {
                // The token is kept in the password field; the getter returns it only while the
                // mode is Bearer.
                if (m_nAuthType != (int)HttpAuthentication.Bearer)
                    return string.Empty;

                return m_strPassword;
            }
            set
            {
                // A null or blank token switches authentication off entirely and clears both
                // credentials.
                if (value == null || value.Trim().Length == 0)
                {
                    m_nAuthType = (int)HttpAuthentication.None;
                    m_strUserName = string.Empty;
                    m_strPassword = string.Empty;
                    return;
                }

                m_nAuthType = (int)HttpAuthentication.Bearer;
                m_strUserName = string.Empty;
                m_strPassword = value;
            }
        }

        /// <summary>
        /// Get or set a value which specifies whether blocking or non-blocking
        /// methods should be used when establishing connections and transferring data.
        /// </summary>
        public bool Blocking
        {
            get { return m_bBlocking; }

            set
            {
                // With no client handle only the flag is stored. It is not pushed to an existing
                // connection until something applies it.
                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    System.IntPtr hEventWnd = (System.IntPtr)invalidWindow;
                    uint nMessage = 0;

                    // If the Blocking property is false, enable asynchronous
                    // events in the client connection. If the Blocking property
                    // is true, disable events and force the control into
                    // blocking mode so any pending events are ignored.

                    if (value == false)
                    {
                        // Create the message window used for receiving
                        // event message callbacks if it doesn't already exist.

                        if (m_hWnd == (System.IntPtr)invalidWindow)
                        {
                            m_hWnd = CreateMessageWindow();

                            // If the message window could not be created, then
                            // just return to the caller now.

                            if (m_hWnd == (System.IntPtr)invalidWindow) return;
                        }

                        hEventWnd = m_hWnd;
                        nMessage = eventMessage;
                    }

                    if (hEventWnd != (System.IntPtr)invalidWindow)
                    {
                        // If enabling or disabling events fails, RaiseError throws and m_bBlocking
                        // is left unchanged.
                        if (HttpEnableEvents(m_hClient, hEventWnd, nMessage) == httpError)
                        {
                            RaiseError();
                            return;
                        }
                    }
                    else
                    {
                        // The control should be forced into blocking mode; this
                        // will disable event notification for this socket.

                        if (HttpDisableEvents(m_hClient) == httpError)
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
        /// Get the expiration date of the remote certificate
        /// </summary>
        public string CertificateExpires
        {
            get
            {
                string strValue = string.Empty;

                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    ConvertSystemTime(ref m_securityInfo.stCertExpires, ref strValue);
                }

                return strValue;
            }
        }

        /// <summary>
        /// Get the issue date of the remote certificate
        /// </summary>
        public string CertificateIssued
        {
            get
            {
                string strValue = string.Empty;

                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    ConvertSystemTime(ref m_securityInfo.stCertIssued, ref strValue);
                }

                return strValue;
            }
        }

        /// <summary>
        /// Get a value which specifies the issuer of the remote certificate
        /// </summary>
        public string CertificateIssuer
        {
            get
            {
                string strValue = string.Empty;

                // The certificate strings point to library-owned memory, so they are copied out
                // into managed strings.
                if (m_hClient != (System.IntPtr)invalidClient && m_securityInfo.lpszCertIssuer != System.IntPtr.Zero)
                {
                    int nLength = StringLength(m_securityInfo.lpszCertIssuer);

                    if (nLength > 0)
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder(nLength + 1);
                        CopyString(sb, m_securityInfo.lpszCertIssuer, nLength + 1);
                        strValue = sb.ToString();
                    }
                }

                return strValue;
            }
        }

        /// <summary>
        /// Get or set the name of the client certificate
        /// </summary>
        public string CertificateName
        {
            get { return m_strCertName; }
            set { m_strCertName = value; }
        }

        /// <summary>
        /// Get or set a value which specifies the password which is provided with the client certificate
        /// </summary>
        public string CertificatePassword
        {
            get { return m_strCertPassword; }
            set { m_strCertPassword = value; }
        }

        /// <summary>
        /// Get a value which specifies the status of the security certificate
        /// </summary>
        public SecurityCertificate CertificateStatus
        {
            get
            {
                int nValue = 0;

                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    nValue = (int)m_securityInfo.dwCertStatus;
                }

                return (SecurityCertificate)nValue;
            }
        }

        /// <summary>
        /// Get or set a value which specifies the certificate store where the client certificate is located
        /// </summary>
        public string CertificateStore
        {
            get { return m_strCertStore; }
            set { m_strCertStore = value; }
        }

        /// <summary>
        /// Get a value which specifies the subject of the remote certificate
        /// </summary>
        public string CertificateSubject
        {
            get
            {
                string strValue = string.Empty;

                if (m_hClient != (System.IntPtr)invalidClient && m_securityInfo.lpszCertSubject != System.IntPtr.Zero)
                {
                    int nLength = StringLength(m_securityInfo.lpszCertSubject);

                    if (nLength > 0)
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder(nLength + 1);
                        CopyString(sb, m_securityInfo.lpszCertSubject, nLength + 1);
                        strValue = sb.ToString();
                    }
                }

                return strValue;
            }
        }

        /// <summary>
        /// Get or set the name of the registry account where the client certificate is located
        /// </summary>
        public string CertificateUser
        {
            get { return m_strCertUser; }
            set { m_strCertUser = value; }
        }

        /// <summary>
        /// Get or set a value which specifies the character encoding used with the current connection
        /// </summary>
        public int CodePage
        {
            get { return m_nCodePage; }

            set
            {
                try
                {
                    // Calling this method will verify that the encoding type
                    // is indeed valid, and throw an exception if it's invalid
                    System.Text.Encoding.GetEncoding(value);
                    m_nCodePage = value;
                }
                catch (System.Exception)
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// Get or set a value which specifies whether or not compression will be
        /// used when uploading and downloading data.
        /// </summary>
        public bool Compression
        {
            get { return m_bCompression; }

            set
            {
                // Check to see if the client handle is valid before
                // actually setting the property value
                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    HttpEnableCompression(m_hClient, value ? 1 : 0);
                }

                m_bCompression = value;
            }
        }

        /// <summary>
        /// Get the length of the resource requested by the client
        /// </summary>
        public long ContentLength
        {
            get
            {
                // The default value for content length is the value parsed
                // out of the last command result returned from the server.

                long lValue = (long)m_ulContentLength;

                // A live handle's reported length wins. The stored field is used only when there
                // is no handle or the query fails.
                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    ulong nLength = 0;

                    // The 64-bit value is cast to long, so a length above long.MaxValue comes back
                    // negative.
                    if (HttpGetContentLengthEx(m_hClient, ref nLength) != 0)
                    {
                        lValue = (long)nLength;
                    }
                }

                return lValue;
            }
        }

        /// <summary>
        /// Get or set the content type of the most recent response from the
        /// HTTP server.
        /// </summary>
        public string ContentType
        {
            get
            {
                string strValue = null;

                if (GetHeader("Content-Type", ref strValue))
                {
                    return strValue;
                }

                return string.Empty;
            }

            set { SetHeader("Content-Type", value); }
        }

        /// <summary>
        /// Get a value which specifies the number of persistent connection cookies
        /// that are available to the session
        /// </summary>
        public int CookieCount
        {
            get
            {
                return EnumCookies();
            }
        }

        /// <summary>
        /// Get a value which specifies the effective number of secret key bits used by the cipher
        /// </summary>
        public int CipherStrength
        {
            get
            {
                int nValue = 0;

                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    nValue = (int)m_securityInfo.dwCipherStrength;
                }

                return nValue;
            }
        }

        /// <summary>
        /// Get or set a value which specifies the character encoding used when passing data to the server.
        /// </summary>
        public HttpEncoding Encoding
        {
            get { return (HttpEncoding)m_nEncodingType; }

            set
            {
                m_nEncodingType = (int)value;

                // Check to see if the client handle is valid before
                // actually setting the property value
                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    HttpSetEncodingType(m_hClient, m_nEncodingType);
                }
            }
        }

        /// <summary>
        /// Get the Uniform Resource Location for the web page that the current form is located
        /// </summary>
        public string FormAction
        {
            get { return m_strFormAction; }
            set
            {
                // For an absolute URL, IsResourceUrl has already set URL, and the form action
                // becomes the resource part kept in m_strResource, not the full text.
                if (IsResourceUrl(value))
                {
                    m_strFormAction = m_strResource;
                }
                else
                {
                    m_strFormAction = value;
                }
            }
        }

        /// <summary>
        /// Get or set the HTTP method used to submit an HTML form
        /// </summary>
        public HttpFormMethod FormMethod
        {
            get { return (HttpFormMethod)m_nFormMethod; }
            set { m_nFormMethod = (int)value; }
        }

        /// <summary>
        /// Get the Content-Type header used when uploading an HTML form
        /// </summary>
        public HttpFormType FormType
        {
            get { return (HttpFormType)m_nFormType; }
            set { m_nFormType = (int)value; }
        }

        /// <summary>
        /// Get the client handle belonging to the HttpClient instance
        /// </summary>
        public int Handle
        {
            // Returns -1 when no connection exists, since that is the sentinel used for an empty
            // handle.
            get { return (int)m_hClient; }
        }

        /// <summary>
        /// Get a value which specifies the hash strength of the remote certificate
        /// </summary>
        public int HashStrength
        {
            get
            {
                int nValue = 0;

                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    nValue = (int)m_securityInfo.dwHashStrength;
                }

                return nValue;
            }
        }

        /// <summary>
        /// Get or set the name of current header field
        /// </summary>
        public string HeaderField
        {
            get { return m_strHeaderField; }
            set { m_strHeaderField = value; }
        }

        /// <summary>
        /// Get or set the value associated with the current header field
        /// </summary>
        public string HeaderValue
        {
            get
            {
                string strValue = string.Empty;

                GetHeader(m_strHeaderField, ref strValue);
                return strValue;
            }

            set { SetHeader(m_strHeaderField, value); }
        }

        /// <summary>
        /// Get or set the IP address of the host that the client should connect to or is connected to
        /// </summary>
        public string HostAddress
        {
            get
            {
                // The address is looked up lazily and cached, and only while a client handle
                // exists. An empty result is not cached, so later reads retry.
                if (m_strHostAddress.Length == 0)
                {
                    if (m_hClient != (System.IntPtr)invalidClient)
                    {
                        InternetAddress inAddress = new InternetAddress();

                        // By default the client will prefer IPv4 addresses, unless the caller
                        // has forced it to prefer IPv6 addresses

                        int dwAddressType = 0;
                        if ((m_dwOptions & httpOptionPreferIPv6) != 0)
                            dwAddressType = addressIpv6;

                        if (HttpGetHostAddress(m_strHostName, dwAddressType, ref inAddress) != httpError)
                        {
                            System.Text.StringBuilder sb = new System.Text.StringBuilder(maxHostAddress);
                            HttpFormatAddress(ref inAddress, sb, maxHostAddress);
                            m_strHostAddress = sb.ToString();
                        }
                    }
                }

                return m_strHostAddress;
            }

            set
            {
                // A null value throws here. An empty or blank value clears only the address and
                // leaves the host name alone.
                string strAddress = value.Trim();

                // Cannot specify both a host name and address, so if an
                // empty string is passed, just clear the host address

                if (strAddress.Length == 0)
                {
                    m_strHostAddress = strAddress;
                    return;
                }

                // Validate the address provided by the caller to make sure
                // that it is a valid IP address and not a host name

                InternetAddress inAddress = new InternetAddress();

                // By default the client will prefer IPv4 addresses, unless the caller
                // has forced it to prefer IPv6 addresses

                int dwAddressType = 0;
                if ((m_dwOptions & httpOptionPreferIPv6) != 0)
                    dwAddressType = addressIpv6;

                // Text that does not parse as an IP address throws, even when errors are not set
                // to throw.
                if (HttpGetAddress(strAddress, dwAddressType, ref inAddress) == httpError)
                {
                    RaiseError();
                    return;
                }

                System.Text.StringBuilder strFormat = new System.Text.StringBuilder(maxHostAddress);
                HttpFormatAddress(ref inAddress, strFormat, maxHostAddress);
                m_strHostAddress = strFormat.ToString();

                // By default, clear the host name, since the caller is setting
                // an explicit IP address to connect to
                m_strHostName = string.Empty;

                // If auto-resolve is enabled, then automatically try to resolve
                // the host name based on the host address provided

                if (m_bAutoResolve)
                {
                    System.Text.StringBuilder strHost = new System.Text.StringBuilder(maxHostName);
                    HttpGetHostName(ref inAddress, strHost, maxHostName);
                    m_strHostName = strHost.ToString();
                }
            }
        }

        /// <summary>
        /// Get or set the name of the host that the client should connect to or is connected to
        /// </summary>
        public string HostName
        {
            get { return m_strHostName; }

            set
            {
                string strHostName = value.Trim();

                // Cannot specify both a host name and address, so if an
                // empty string is passed, just clear the host name

                if (strHostName.Length == 0)
                {
                    m_strHostName = strHostName;
                    return;
                }

                // Validate the host name provided by the caller to make sure
                // that it is a valid host name and not an IP address

                InternetAddress inAddress = new InternetAddress();

                // By default the client will prefer IPv4 addresses, unless the caller
                // has forced it to prefer IPv6 addresses

                int dwAddressType = 0;
                if ((m_dwOptions & httpOptionPreferIPv6) != 0)
                    dwAddressType = addressIpv6;

                // A failed parse means the text is a host name, not an error. The address is
                // cleared and, with AutoResolve on, refilled by a forward lookup; if that lookup
                // fails, the address stays empty.
                if (HttpGetAddress(strHostName, dwAddressType, ref inAddress) == httpError)
                {
                    // The callee isn't an IP address, so assume it's an
                    // actual host name

                    m_strHostName = strHostName;
                    m_strHostAddress = string.Empty;

                    // If auto-resolve is enabled, then attempt to resolve
                    // the host name automatically

                    if (m_bAutoResolve)
                    {
                        if (HttpGetHostAddress(m_strHostName, dwAddressType, ref inAddress) != httpError)
                        {
                            System.Text.StringBuilder strFormat = new System.Text.StringBuilder(maxHostAddress);
                            HttpFormatAddress(ref inAddress, strFormat, maxHostAddress);
                            m_strHostAddress = strFormat.ToString();
                        }
                    }
                }
                else
                {
                    // The callee is an IP address; format it so that it is
                    // consistent with the rest of the control

                    System.Text.StringBuilder sb = new System.Text.StringBuilder(maxHostAddress);
                    HttpFormatAddress(ref inAddress, sb, maxHostAddress);
                    m_strHostAddress = sb.ToString();

                    // By default, clear the host name, since the caller is setting
                    // an explicit IP address to connect to
                    m_strHostName = string.Empty;

                    // If auto-resolve is enabled, then automatically try to resolve
                    // the host name based on the host address provided

                    if (m_bAutoResolve)
                    {
                        System.Text.StringBuilder strHost = new System.Text.StringBuilder(maxHostName);
                        HttpGetHostName(ref inAddress, strHost, maxHostName);
                        m_strHostName = strHost.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Get a value which specifies if the client is blocked waiting for information from the server
        /// </summary>
        public bool IsBlocked
        {
            get { return (m_hClient != (System.IntPtr)invalidClient && HttpIsBlocking(m_hClient) != 0); }
        }

        /// <summary>
        /// Get a value which specifies if the client is connected to a remote host
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // Both must hold: the connect event succeeded and the handle is still valid.
                return (m_bConnected && m_hClient != (System.IntPtr)invalidClient);
            }
        }

        /// <summary>
        /// Get a value which specifies if the component has been initialized
        /// </summary>
        public bool IsInitialized
        {
            get { return m_bInitialized; }
        }

        /// <summary>
        /// Get a value which specifies if there is any data available to read from the server at this time
        /// </summary>
        public bool IsReadable
        {
            get
            {
                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    uint dwAvail = 0;
                    // Any non-zero result counts as readable. The available byte count is not
                    // used.
                    return !(HttpIsReadable(m_hClient, 0, ref dwAvail) == 0);
                }

                return false;
            }
        }

        /// <summary>
        /// Get a value which specifies if the control can currently write data to the server
        /// without blocking.
        /// </summary>
        public bool IsWritable
        {
            get { return (m_hClient != (System.IntPtr)invalidClient && HttpIsWritable(m_hClient, 0) != 0); }
        }

        /// <summary>
        /// Get or set a value which determines if the persistent connection will be used for all requests
        /// </summary>
        public bool KeepAlive
        {
            get { return m_bKeepAlive; }

            set
            {
                int nKeepAlive = 0;

                m_bKeepAlive = value;

                if (m_bKeepAlive)
                {
                    nKeepAlive = 1;
                }
                else
                {
                    nKeepAlive = 0;
                    // Turning keep-alive off also clears option bit 2. Turning it on does not set
                    // the bit back.
                    m_dwOptions &= ~2u;
                }

                // Check to see if the client handle is valid before
                // actually setting the property value

                if (m_hClient != (System.IntPtr)invalidClient)
                {
                    HttpSetOption(m_hClient, 2, nKeepAlive);
                }
            }
        }

        /// <summary>
        /// Get or set a value which specifies the last error that has occurred
        /// </summary>
        public ErrorCode LastError
        {
            get { return (ErrorCode)(m_dwLastError & 0xffff); }
            set
            {
                HttpSetLastError((uint)value);
                // Reads the code back from the library instead of storing the cast value, so the
                // property mirrors whatever the library actually recorded. The getter keeps only
                // the low 16 bits, so a stored value such as 0x8004274C reads back as 0x274C.
                m_dwLastError = HttpGetLastError();
            }
        }

        /// <summary>
        /// Get the description of the last error that has occurred
        /// </summary>
        public string LastErrorString
        {
            get
            {
                // With no recorded error the cached description is cleared too, so it never shows
                // a stale message.
                if (m_dwLastError == 0)
                {
                    m_strLastError = string.Empty;
                }
                else
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(maxErrorString);
                    if (HttpGetErrorString(m_dwLastError, sb, maxErrorString) > 0)
                    {
                        m_strLastError = sb.ToString();
                    }
                    else
                    {
                        // If the library has no text for the code, a generic message with the low
                        // 16 bits is built. For example, 0x8004274C reads as "Unknown error
                        // 10060".
                        m_strLastError = System.String.Format("Unknown error {0}", m_dwLastError & 0xffff);
                    }
                }

                return m_strLastError;
            }
        }
    }
}
