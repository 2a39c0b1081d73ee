using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace ValnoVan
{
    /// <summary>
    /// The state, lifetime, error reporting and callbacks the FileTransfer methods use
    /// </summary>
    public partial class FileTransfer : IDisposable
    {
        private IntPtr m_hClient = (IntPtr)invalidClient;
        private IntPtr m_hWnd = (IntPtr)invalidWindow;
        private string m_strHostName = String.Empty;
        private string m_strUserName = String.Empty;
        private string m_strPassword = String.Empty;
        private string m_strAccount = String.Empty;
        private string m_strPrivateKey = String.Empty;
        private string m_strCertName = String.Empty;
        private string m_strCertUser = String.Empty;
        private string m_strCertPassword = String.Empty;
        private string m_strCertStore = String.Empty;
        private string m_strProxyHost = String.Empty;
        private string m_strProxyUser = String.Empty;
        private string m_strProxyPassword = String.Empty;
        private string m_strRemoteFile = String.Empty;
        private string m_strLocalFile = String.Empty;
        private string m_strLastResult = String.Empty;
        private int m_nTimeout = defTimeout;
        private int m_nBufferSize = defBufferSize;
        private int m_nPriority = ftpPriorityDefault;
        private int m_nFileType = (int)fileTypeAuto;
        private int m_nEncoding = ftpEncodingDefault;
        private int m_nCodePage = cpUTF8;
        private FileTransferOptions m_fileOptions;
        private bool m_bPassive;
        private bool m_bBlocking = true;
        private SecurityInfo m_securityInfo;
        private uint m_dwProtocolVersion = httpVersion11;
        private PortRange m_activePorts = new PortRange(ftpActiveLowPort, ftpActiveHighPort);

        /// <summary>
        /// Creates an instance of the FileTransfer class
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileTransfer()
        {
            // The license key is read from the assembly that called the constructor
            RuntimeLicenseAttribute attr = (RuntimeLicenseAttribute)
                Attribute.GetCustomAttribute(Assembly.GetCallingAssembly(), typeof(RuntimeLicenseAttribute));
            string licenseKey = String.Empty;

            if (attr != null)
            {
                licenseKey = attr.LicenseKey;
                if (licenseKey.Length > 0)
                {
                    uint runtime = 0;
                    uint platform = 0;

                    // A license key that fails validation always throws
                    if (ValidateLicense(licenseKey, ref runtime, ref platform) == 0)
                        Error(0x80042EE1, true, false);
                }
            }

            // Both protocol classes are needed, so both are initialized
            bool bFtp = FtpInitializeClass(licenseKey, initClassOptions) != 0;
            bool bHttp = HttpInitializeClass(licenseKey, initClassOptions) != 0;
            m_bInitialized = bFtp && bHttp;
        }

        /// <summary>
        /// Destroys the instance, releasing the resources it acquired
        /// </summary>
        ~FileTransfer()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the resources used by the FileTransfer class
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_bDisposed)
                return;

            Disconnect();

            if (m_hWnd != (IntPtr)invalidWindow)
            {
                DestroyMessageWindow(m_hWnd);
                m_hWnd = (IntPtr)invalidWindow;
            }

            if (m_bInitialized)
            {
                FtpUninitializeClass();
                HttpUninitializeClass();
                m_bInitialized = false;
            }

            m_bDisposed = true;

            if (disposing && m_onDisposed != null)
                m_onDisposed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Releases the resources used by the FileTransfer class
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets or sets the name of the file server
        /// </summary>
        public string ServerName
        {
            get { return m_strHostName; }
            set { m_strHostName = value.Trim(); }
        }

        /// <summary>
        /// Gets or sets if the class throws an exception when an error occurs
        /// </summary>
        public bool ThrowError
        {
            get { return m_bThrowError; }
            set { m_bThrowError = value; }
        }

        /// <summary>
        /// Gets or sets the last error that has occurred
        /// </summary>
        public ErrorCode LastError
        {
            get { return (ErrorCode)(m_dwLastError & 0xffff); }
            set
            {
                FtpSetLastError((uint)value);
                m_dwLastError = FtpGetLastError();
            }
        }

        /// <summary>Occurs when the instance has been disposed</summary>
        public event EventHandler OnDisposed
        {
            add { m_onDisposed += value; }
            remove { m_onDisposed -= value; }
        }

        /// <summary>Occurs as each command is processed by the server</summary>
        public event OnCommandEventHandler OnCommand
        {
            add { m_onCommand += value; }
            remove { m_onCommand -= value; }
        }

        /// <summary>Occurs when an error is encountered</summary>
        public event OnErrorEventHandler OnError
        {
            add { m_onError += value; }
            remove { m_onError -= value; }
        }

        /// <summary>Occurs when a file has been downloaded</summary>
        public event OnGetFileEventHandler OnGetFile
        {
            add { m_onGetFile += value; }
            remove { m_onGetFile -= value; }
        }

        /// <summary>Occurs as data is copied to or from the server</summary>
        public event OnProgressEventHandler OnProgress
        {
            add { m_onProgress += value; }
            remove { m_onProgress -= value; }
        }

        /// <summary>Occurs when a file has been uploaded</summary>
        public event OnPutFileEventHandler OnPutFile
        {
            add { m_onPutFile += value; }
            remove { m_onPutFile -= value; }
        }

        /// <summary>
        /// Records the last error, raising OnError and throwing an exception as asked
        /// </summary>
        private void Error(uint dwError, bool bThrowError, bool bFireEvent)
        {
            // Zero means the library's own last error for the current server type
            if (dwError != 0)
                m_dwLastError = dwError;
            else if (m_fileServerType == FileServerType.Http)
                m_dwLastError = HttpGetLastError();
            else
                m_dwLastError = FtpGetLastError();

            if (bFireEvent && m_dwLastError != 0 && m_onError != null)
            {
                StringBuilder sb = new StringBuilder(maxErrorString);
                GetErrorString(m_dwLastError, sb, maxErrorString);

                ErrorEventArgs e = new ErrorEventArgs();
                e.m_dwError = m_dwLastError;
                e.m_strDescription = sb.ToString();
                m_onError(this, e);
            }

            if (m_dwLastError != 0 && bThrowError)
                throw new FileTransferException((int)m_dwLastError);
        }

        private void Error(uint dwError)
        {
            Error(dwError, m_bThrowError, true);
        }

        private void Error()
        {
            Error(0, m_bThrowError, true);
        }

        /// <summary>
        /// Updates the result code and result string returned by the server
        /// </summary>
        private void UpdateResultCode()
        {
            if (m_hClient == (IntPtr)invalidClient)
                return;

            StringBuilder sb = new StringBuilder(maxResultString);
            int nLength;

            if (m_fileServerType == FileServerType.Http)
            {
                m_nLastResult = HttpGetResultCode(m_hClient);
                nLength = HttpGetResultString(m_hClient, sb, maxResultString);
            }
            else
            {
                m_nLastResult = FtpGetResultCode(m_hClient);
                nLength = FtpGetResultString(m_hClient, sb, maxResultString);
            }
            m_strLastResult = (nLength > 0) ? sb.ToString() : String.Empty;
        }

        /// <summary>
        /// Determines if the name is an FTP, FTPS, SFTP, HTTP or HTTPS URL and, if so, takes the
        /// server type, host, port, user, password and remote file from it
        /// </summary>
        private bool IsResourceUrl(string strFileName)
        {
            IntPtr lpUrl = IntPtr.Zero;
            string strRemoteFile;

            if (strFileName == null)
                return false;

            if (HasScheme(strFileName, "ftp://") || HasScheme(strFileName, "ftps://") || HasScheme(strFileName, "sftp://"))
            {
                m_fileServerType = FileServerType.Ftp;
                m_bAutoDetected = false;

                // The parser returns a buffer that is released with LocalFree once the fields
                // have been copied out
                if (FtpParseUrl(strFileName, ftpUrlDecode, ref lpUrl) == 0 || lpUrl == IntPtr.Zero)
                    return false;

                FtpUrl urlInfo = new FtpUrl();
                CopyMemory(ref urlInfo, lpUrl, (IntPtr)Marshal.SizeOf(urlInfo));

                m_bSecure = (urlInfo.nServiceType == ftpServiceSecure);
                SetUrlParts(urlInfo.lpszHostName, urlInfo.nServicePort, urlInfo.lpszUserName, urlInfo.lpszPassword);

                // The remote file is the path joined with the file name
                strRemoteFile = UrlString(urlInfo.lpszPathName);
                if (strRemoteFile.Length > 0 && urlInfo.lpszFileName != IntPtr.Zero && !strRemoteFile.EndsWith("/"))
                    strRemoteFile += "/";
                m_strRemoteFile = strRemoteFile + UrlString(urlInfo.lpszFileName);
            }
            else if (HasScheme(strFileName, "http://") || HasScheme(strFileName, "https://"))
            {
                m_fileServerType = FileServerType.Http;
                m_bAutoDetected = false;
                if (HttpParseUrl(strFileName, httpUrlCollapse, ref lpUrl) == 0 || lpUrl == IntPtr.Zero)
                    return false;

                HttpUrl urlInfo = new HttpUrl();
                CopyMemory(ref urlInfo, lpUrl, (IntPtr)Marshal.SizeOf(urlInfo));

                m_bSecure = (urlInfo.nServiceType == httpServiceSecure);
                SetUrlParts(urlInfo.lpszHostName, urlInfo.nServicePort, urlInfo.lpszUserName, urlInfo.lpszPassword);

                // The query string is kept as part of the resource
                strRemoteFile = UrlString(urlInfo.lpszParameters);
                m_strRemoteFile = UrlString(urlInfo.lpszResource) + ((strRemoteFile.Length > 0) ? "?" + strRemoteFile : String.Empty);
            }
            else
                return false;

            LocalFree(lpUrl);
            return true;
        }

        private static bool HasScheme(string strUrl, string strScheme)
        {
            return String.Compare(strUrl, 0, strScheme, 0, strScheme.Length, true, CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// Copies a string out of a parsed URL buffer
        /// </summary>
        private static string UrlString(IntPtr lpszValue)
        {
            if (lpszValue == IntPtr.Zero)
                return String.Empty;

            // The extra character makes room for the terminating null that CopyString writes
            int nLength = StringLength(lpszValue) + 1;
            StringBuilder sb = new StringBuilder(nLength);
            CopyString(sb, lpszValue, nLength);
            return sb.ToString();
        }

        private void SetUrlParts(IntPtr lpszHostName, uint nServicePort, IntPtr lpszUserName, IntPtr lpszPassword)
        {
            ServerName = UrlString(lpszHostName);
            m_nRemotePort = (int)nServicePort;
            m_strUserName = UrlString(lpszUserName);
            m_strPassword = UrlString(lpszPassword);
        }

        /// <summary>
        /// Authenticates the user on the FTP session and selects the file type
        /// </summary>
        private bool Login(string userName, string userPassword, string userAccount)
        {
            m_bAuthenticated = FtpLogin(m_hClient, userName, userPassword, userAccount) != ftpError;
            if (m_bAuthenticated)
                FtpSetFileType(m_hClient, (uint)m_nFileType);
            return m_bAuthenticated;
        }

        /// <summary>
        /// Converts a system time structure to a DateTime value
        /// </summary>
        private bool ConvertSystemTime(ref SystemTime sysTime, ref DateTime dateTime)
        {
            // A zero year, month or day means the library supplied no date
            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            dateTime = new DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay,
                sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
            return true;
        }

        /// <summary>
        /// Handles the event notifications sent for an FTP client
        /// </summary>
        private void FtpEventHandler(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam)
        {
            FtpTransferStatusEx status = new FtpTransferStatusEx();

            switch (nEventId)
            {
                case ftpEventCommand:
                    FireCommand();
                    break;

                case ftpEventProgress:
                    if (FtpGetTransferStatusEx(m_hClient, ref status) != ftpError)
                        FireProgress(status.szRemoteFile, status.uiBytesTotal, status.uiBytesCopied);
                    break;

                case ftpEventGetFile:
                    if (m_onGetFile != null && FtpGetTransferStatusEx(m_hClient, ref status) != ftpError)
                    {
                        GetFileEventArgs e = new GetFileEventArgs();
                        e.m_strLocalFile = status.szLocalFile;
                        e.m_strRemoteFile = status.szRemoteFile;
                        m_onGetFile(this, e);
                    }
                    break;

                case ftpEventPutFile:
                    if (m_onPutFile != null && FtpGetTransferStatusEx(m_hClient, ref status) != ftpError)
                    {
                        PutFileEventArgs e = new PutFileEventArgs();
                        e.m_strLocalFile = status.szLocalFile;
                        e.m_strRemoteFile = status.szRemoteFile;
                        m_onPutFile(this, e);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the event notifications sent for an HTTP client
        /// </summary>
        private void HttpEventHandler(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam)
        {
            switch (nEventId)
            {
                case httpEventConnect:
                    // A failed connect is torn down and reported as an event only, because this
                    // runs inside a callback
                    if (dwError != 0)
                    {
                        Disconnect();
                        Error(dwError, false, true);
                    }
                    break;

                case httpEventCommand:
                    FireCommand();
                    break;

                case httpEventProgress:
                    HttpTransferStatusEx status = new HttpTransferStatusEx();
                    if (HttpGetTransferStatusEx(m_hClient, ref status) != httpError)
                        FireProgress(m_strRemoteFile, status.uiBytesTotal, status.uiBytesCopied);
                    break;
            }
        }

        private void FireCommand()
        {
            UpdateResultCode();
            if (m_onCommand != null)
            {
                CommandEventArgs e = new CommandEventArgs();
                e.m_nResult = m_nLastResult;
                e.m_strResult = m_strLastResult;
                m_onCommand(this, e);
            }
        }

        private void FireProgress(string strFileName, ulong nBytesTotal, ulong nBytesCopied)
        {
            if (m_onProgress == null)
                return;

            // A zero total with nothing copied counts as complete; the result is capped at 100
            ProgressEventArgs e = new ProgressEventArgs();
            if (nBytesTotal == 0)
                e.m_nPercent = (nBytesCopied == 0) ? 100 : 0;
            else
                e.m_nPercent = Math.Min(100, (int)(100d * nBytesCopied / nBytesTotal));
            e.m_strFileName = strFileName;
            e.m_uiBytesTotal = nBytesTotal;
            e.m_uiBytesCopied = nBytesCopied;
            m_onProgress(this, e);
        }
    }
}
