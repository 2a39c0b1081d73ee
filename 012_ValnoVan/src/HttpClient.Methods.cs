using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace ValnoVan
{
    /// <summary>
    /// The HttpClient class implements the HyperText Transfer Protocol (HTTP)
    /// as defined in RFC 2616.
    /// </summary>
    /// <code>
    /// using(HttpClient client = new HttpClient())
    /// {
    ///   client.Initialize();
    ///   client.Connect("http://www.microsoft.com");
    ///   client.GetFile("index.html");
    ///   client.Disconnect();
    /// }
    /// </code>
    public partial class HttpClient : IDisposable
    {
        /// <summary>
        /// Establish a connection with an HTTP server
        /// </summary>
        /// <param name="hostName">Server host name or IP address</param>
        /// <param name="hostPort">Server port number</param>
        /// <param name="userName">Server user name</param>
        /// <param name="userPassword">Server user password</param>
        /// <param name="timeout">Connection timeout in seconds</param>
        /// <returns>Returns true if the connection was successful, false if the method failed</returns>
        public bool
        Connect(
            string hostName,
            int hostPort,
            string userName,
            string userPassword,
            int timeout
            )
        {
            return Connect(hostName, hostPort, userName, userPassword, timeout, HttpOptions.Default, HttpVersion.Default);
        }

        /// <summary>
        /// Establish a connection with an HTTP server which requires host authentication
        /// </summary>
        /// <param name="hostName">Server host name or IP address</param>
        /// <param name="hostPort">Server port number</param>
        /// <param name="userName">Server user name</param>
        /// <param name="userPassword">Server user password</param>
        /// <returns>Returns true if the connection was successful, false if the method failed</returns>
        public bool
        Connect(
            string hostName,
            int hostPort,
            string userName,
            string userPassword
            )
        {
            // -1 is passed for the timeout when none is given.
            return Connect(hostName, hostPort, userName, userPassword, -1, HttpOptions.Default, HttpVersion.Default);
        }

        /// <summary>
        /// Establish a connection with an HTTP server
        /// </summary>
        /// <param name="hostName">Server host name or IP address</param>
        /// <param name="hostPort">Server port number</param>
        /// <param name="timeout">Connection timeout in seconds</param>
        /// <param name="options">Connection options</param>
        /// <returns>Returns true if the connection was successful, false if the method failed</returns>
        public bool
        Connect(
            string hostName,
            int hostPort,
            int timeout,
            HttpOptions options
            )
        {
            return Connect(hostName, hostPort, null, null, timeout, options, HttpVersion.Default);
        }

        /// <summary>
        /// Establish a connection with an HTTP server
        /// </summary>
        /// <param name="hostName">Server host name or IP address</param>
        /// <param name="hostPort">Server port number</param>
        /// <param name="timeout">Connection timeout in seconds</param>
        /// <returns>Returns true if the connection was successful, false if the method failed</returns>
        public bool
        Connect(
            string hostName,
            int hostPort,
            int timeout
            )
        {
            return Connect(hostName, hostPort, null, null, timeout, HttpOptions.Default, HttpVersion.Default);
        }

        /// <summary>
        /// Establish a connection with an HTTP server
        /// </summary>
        /// <param name="hostName">Server host name or IP address</param>
        /// <param name="hostPort">Server port number</param>
        /// <returns>Returns true if the connection was successful, false if the method failed</returns>
        public bool
        Connect(
            string hostName,
            int hostPort
            )
        {
            return Connect(hostName, hostPort, null, null, -1, HttpOptions.Default, HttpVersion.Default);
        }

        /// <summary>
        /// Establish a connection with an HTTP server
        /// </summary>
        /// <param name="hostName">Server host name or IP address</param>
        /// <returns>Returns true if the connection was successful, false if the method failed</returns>
        public bool
        Connect(
            string hostName
            )
        {
            // Port, credentials and timeout are left unspecified as -1 or null, so they come from
            // the stored settings.
            return Connect(hostName, -1, null, null, -1, HttpOptions.Default, HttpVersion.Default);
        }

        /// <summary>
        /// Establish a connection with an HTTP server
        /// </summary>
        /// <returns>Returns true if the connection was successful, false if the method failed</returns>
        public bool
        Connect()
        {
            // Every value is left unspecified (null or -1), so the connection is made from the
            // stored user settings.
            return Connect(null, -1, null, null, -1, HttpOptions.Default, HttpVersion.Default);
        }
        /// <summary>
        /// Create a resource on the server with the specified size
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="fileSize">Resource size in bytes</param>
        /// <returns>Returns true if the resource was created successfully, false if the method failed</returns>
        public bool CreateFile(string resourceName, int fileSize)
        {
            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            // (IntPtr)invalidClient marks "no connection" and Disconnect puts it back, so any call reaching
            // this test after a Disconnect connects again from the stored settings.
            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                if (!Connect())
                    return false;
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            // A negative fileSize wraps in the uint cast, e.g. -1 becomes 4294967295. As with
            // OpenFile, a connection opened by this method is left open.
            int nResult = HttpCreateFile(m_hClient, resourceName, (uint)fileSize, 0);

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Create a resource on the server using the specified name
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <returns>Returns true if the resource was created successfully, false if the method failed</returns>
        public bool CreateFile(string resourceName)
        {
            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                if (!Connect())
                    return false;
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            int nResult = HttpCreateFile(m_hClient, resourceName, 0, 0);

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            return(true);
        }

        /// <summary>
        /// Create a new form on the server.
        /// </summary>
        /// <param name="formAction">A string which specifies the URL the form should submit its data to when the Submit method is called</param>
        /// <param name="formMethod">An enumeration value which specifies how the form is to be submitted to the server</param>
        /// <param name="formType">An enumeration value which specifies whether the form uses traditional URL encoding or Multipart encoding</param>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool CreateForm(string formAction, HttpFormMethod formMethod, HttpFormType formType)
        {
            // A null action falls back to the stored m_strFormAction. A value IsResourceUrl
            // accepts is replaced by m_strResource, which is also saved as the new
            // m_strFormAction.
            if (formAction == null)
                formAction = m_strFormAction;
            else if (IsResourceUrl(formAction))
                formAction = m_strFormAction = m_strResource;

            // If a form was previously created, destroy it first
            if (m_hForm != (IntPtr)invalidForm)
                HttpDestroyForm(m_hForm);

            // Any previous form was destroyed just above, so m_hForm holds at most one live form.
            // On failure it is left at -1, the same value that means no form exists.
            m_hForm = HttpCreateForm(formAction, (uint)formMethod, (uint)formType, 0);

            if (m_hForm == (IntPtr)invalidForm)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Create a new form on the server.
        /// </summary>
        /// <param name="formAction">A string which specifies the URL the form should submit its data to when the Submit method is called</param>
        /// <param name="formMethod">An enumeration value which specifies how the form is to be submitted to the server</param>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool CreateForm(string formAction, HttpFormMethod formMethod)
        {
            // The form type comes from m_nFormType when not given.
            return CreateForm(formAction, formMethod, (HttpFormType)m_nFormType);
        }

        /// <summary>
        /// Create a new form on the server.
        /// </summary>
        /// <param name="formAction">A string which specifies the URL the form should submit its data to when the Submit method is called</param>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool CreateForm(string formAction)
        {
            // The form method and type come from the stored m_nFormMethod and m_nFormType.
            return CreateForm(formAction, (HttpFormMethod)m_nFormMethod, (HttpFormType)m_nFormType);
        }

        /// <summary>
        /// Create a new form on the server.
        /// </summary>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool CreateForm()
        {
            // Action, method and type all come from the stored form settings.
            return CreateForm(m_strFormAction, (HttpFormMethod)m_nFormMethod, (HttpFormType)m_nFormType);
        }

        /// <summary>
        /// The DeleteField method deletes an element from the form
        /// </summary>
        /// <param name="fieldName">Field name</param>
        /// <returns>Returns true if the element is successfully removed from the form.</returns>
        public bool DeleteField(string fieldName)
        {
            // This works on the form handle from the last CreateForm call.
            int nResult = HttpDeleteFormField(m_hForm, fieldName);

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            return true;
        }
        /// <summary>
        /// Delete a file on the server
        /// </summary>
        /// <param name="fileName">Resource name</param>
        /// <returns>Returns true if the file is deleted successfully, false if the method failed</returns>
        public bool DeleteFile(string fileName)
        {
            // bConnect records whether this call opened the connection. Only then is the
            // connection closed after a successful delete, so an existing connection is kept.
            bool bConnect = false;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(fileName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no file name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(fileName))
                    fileName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                if ((bConnect = Connect()) == false)
                    return false;
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            int nResult = HttpDeleteFile(m_hClient, fileName);

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            // If the connection was established by this method, terminate it now
            if (bConnect)
                Disconnect();

            return true;
        }

        /// <summary>
        /// Terminates the current connection with the HTTP server
        /// </summary>
        public void Disconnect()
        {
            // Pending header changes are applied while the client handle still exists, because
            // m_hClient is reset to -1 at the end of this method.
            if (m_bUpdateHeaders)
                UpdateHeaders(httpHeadersResponse);

            if (m_hClient != (IntPtr)invalidClient)
            {
                HttpAttachThread(m_hClient, 0);

                if (m_hClient != (IntPtr)invalidClient)
                {
                    // Content length and transfer statistics are copied into fields before
                    // HttpDisconnect, so they can still be read after the connection is gone. If
                    // HttpGetTransferStatusEx fails, the previous statistics are kept, while the
                    // content length falls back to zero.
                    HttpTransferStatusEx status = new HttpTransferStatusEx();
                    UInt64 ulLength = 0;

                    // Save the content length, or zero if it is not available
                    if (HttpGetContentLengthEx(m_hClient, ref ulLength) != 0)
                        m_ulContentLength = ulLength;
                    else
                        m_ulContentLength = 0;

                    // Save the final size, transfer rate and elapsed time
                    if (HttpGetTransferStatusEx(m_hClient, ref status) != httpError)
                    {
                        m_ulTransferBytes = status.uiBytesCopied;
                        m_dwTransferRate = status.dwBytesPerSecond;
                        m_dwTransferTime = status.dwTimeElapsed;
                    }
                }

                // Terminate the client connection with the server
                HttpDisconnect(m_hClient);
            }

            // Release the handle to the message window
            if (m_hWnd != IntPtr.Zero)
                DestroyMessageWindow(m_hWnd);

            // Clear internal object variables
            m_hClient = (IntPtr)invalidClient;
            // Handles and flags are reset even when no connection existed, so calling Disconnect
            // twice only repeats this reset.
            m_hWnd = IntPtr.Zero;

            m_strTransferUrl = String.Empty;
            m_bConnected = false;
            m_bAuthenticated = false;
        }

        /// <summary>
        /// Returns information about the specified cookie
        /// </summary>
        /// <param name="cookieName">Name of the cookie</param>
        /// <param name="cookieInfo">Cookie information returned by reference</param>
        /// <returns>Returns true if the cookie has been set for current URL</returns>
        public bool GetCookie(string cookieName, ref HttpCookie cookieInfo)
        {
            // The sizes passed to HttpGetCookie below repeat these capacities (maxCookieValue,
            // maxCookiePath, maxCookieDomain), so change each pair together.
            StringBuilder lpszCookieData = new StringBuilder(maxCookieValue);
            StringBuilder lpszCookiePath = new StringBuilder(maxCookiePath);
            StringBuilder lpszCookieDomain = new StringBuilder(maxCookieDomain);
            SystemTime stCookieExpires = new SystemTime();
            uint dwCookieFlags = 0;

            if (m_bUpdateHeaders)
                UpdateHeaders(httpHeadersResponse);

            int nResult = HttpGetCookie(m_hClient, cookieName,
                lpszCookieData, maxCookieValue,
                lpszCookiePath, maxCookiePath,
                lpszCookieDomain, maxCookieDomain,
                ref stCookieExpires, ref dwCookieFlags);

            // A nonzero result means the native lookup found the cookie. Manually set cookies are
            // consulted only when that lookup fails, so in this overload a native cookie wins over
            // a manual one with the same name.
            if (nResult != 0)
            {
                cookieInfo.Name = cookieName;
                cookieInfo.Value = lpszCookieData.ToString();
                cookieInfo.Path = lpszCookiePath.ToString();
                cookieInfo.Domain = lpszCookieDomain.ToString();
                ConvertSystemTime(ref stCookieExpires, ref cookieInfo.Expires);
                cookieInfo.Flags = (CookieFlags)dwCookieFlags;
            }
            else
            {
                // If there were problems retrieving the cookie information, see if the
                // cookie is one of the manually set ones
                String strValue = m_dictCookie[cookieName];

                // The indexer yields null for an unknown name, and that alone makes this overload
                // return false with cookieInfo untouched.
                if (strValue == null)
                    return false;

                cookieInfo.Name = cookieName;
                cookieInfo.Value = strValue;
                cookieInfo.Path = String.Empty;
                cookieInfo.Domain = String.Empty;
                // Manually set cookies carry no path, domain or stored expiry, so fixed values are
                // reported for them.
                cookieInfo.Expires = new DateTime(2029, 1, 1, 0, 0, 0);
                cookieInfo.Flags = CookieFlags.Default;
            }

            return true;
        }

        /// <summary>
        /// Returns the value of the specified cookie
        /// </summary>
        /// <param name="cookieName">Name of the cookie</param>
        /// <param name="cookieValue">Value of the cookie returned by reference</param>
        /// <returns>Returns true if the cookie has been set for current URL</returns>
        public bool GetCookie(string cookieName, ref String cookieValue)
        {
            if (m_bUpdateHeaders)
                UpdateHeaders(httpHeadersResponse);

            // First get the value of the cookie we manually set; this allows us to retrieve
            // the value of cookies that we set but are not associated with a valid URL
            cookieValue = m_dictCookie[cookieName];

            // Unlike the HttpCookie overload, this one checks manually set cookies first, so a
            // manual value shadows a server cookie with the same name.
            if (cookieValue == null)
            {
                StringBuilder lpszValue = new StringBuilder(maxCookieValue);

                if (m_bUpdateHeaders)
                    UpdateHeaders(httpHeadersResponse);

                // Only the value is wanted, so path, domain, expiry and flags are passed as null
                // pointers with zero sizes. The length must match the StringBuilder capacity above.
                int nResult = HttpGetCookie(m_hClient, cookieName, lpszValue, maxCookieValue,
                    IntPtr.Zero, 0, IntPtr.Zero, 0, IntPtr.Zero, IntPtr.Zero);

                if (nResult == 0)
                {
                    // cookieValue is never left null; it is empty whenever the cookie is not
                    // found.
                    cookieValue = String.Empty;
                    return false;
                }

                cookieValue = lpszValue.ToString();
            }

            return true;
        }

        /// <summary>
        /// Read a block of data from a file on the server into the specified buffer.
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="buffer">Data buffer</param>
        /// <param name="length">Maximum length of data to read</param>
        /// <param name="options">Transfer options</param>
        /// <returns>Returns true if the data is successfully read, false if the method failed.</returns>
        public bool GetData(string resourceName, byte[] buffer, ref int length, HttpTransferOptions options)
        {
            uint dwOptions = (uint)options;
            uint dwLength = (uint)length;
            bool bConnect = false;

            // The native read is never asked for more than the array holds. For example, length
            // 4096 with a 1024-byte buffer reads at most 1024 bytes. A null buffer throws
            // NullReferenceException here, before any request.
            if (dwLength > buffer.Length)
                dwLength = (uint)buffer.Length;

            // length is zeroed before any early return, so every false result reports zero bytes
            // read.
            length = 0;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            // The URL-to-m_strResource substitution happens only when a new connection is about to
            // be opened. On a connection that is already open, the name is passed on as given.
            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            // dwLength goes in as the capacity and comes back as the number of bytes actually
            // read.
            int nResult = HttpGetData(m_hClient, resourceName, buffer, ref dwLength, dwOptions);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                // UpdateResultCode runs before Disconnect, which closes the handle and sets
                // m_hClient back to -1, so these two calls must stay in this order.
                UpdateResultCode();
                Disconnect();
            }

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            // Return the actual number of bytes read
            length = (int)dwLength;

            return true;
        }

        /// <summary>
        /// Read a block of data from a file on the server into the specified buffer.
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="buffer">Data buffer</param>
        /// <param name="length">Maximum length of data to read</param>
        /// <returns>Returns true if the data is successfully read, false if the method failed.</returns>
        public bool GetData(string resourceName, byte[] buffer, ref int length)
        {
            return GetData(resourceName, buffer, ref length, HttpTransferOptions.Default);
        }

        /// <summary>
        /// Download a file from the server and write it to a MemoryStream object
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="memStream">MemoryStream</param>
        /// <param name="options">Transfer options</param>
        /// <returns>Returns true if the data is successfully read, false if the method failed.</returns>
        public bool GetData(string resourceName, MemoryStream memStream, HttpTransferOptions options)
        {
            IntPtr hgblBuffer = IntPtr.Zero;
            uint dwLength = 0;
            uint dwOptions = (uint)options;
            bool bConnect = false;

            if (memStream == null)
                throw new ArgumentNullException();

            // The stream must be writable and seekable because it is truncated, resized and
            // rewound. A MemoryStream over a fixed array passes this test, but SetLength beyond
            // that array's size throws NotSupportedException.
            if (!memStream.CanWrite || !memStream.CanSeek)
                throw new NotSupportedException();

            // Emptied up front, so the stream holds no stale data if the method returns false.
            memStream.SetLength(0);

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            // The whole response comes back as one global memory handle with its size in dwLength;
            // no size limit is applied here.
            int nResult = HttpGetData(m_hClient, resourceName, ref hgblBuffer, ref dwLength, dwOptions);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                UpdateResultCode();
                Disconnect();
            }

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            // A zero handle or a zero length leaves the stream empty, and that still counts as
            // success.
            if (hgblBuffer != IntPtr.Zero)
            {
                IntPtr lpBuffer = GlobalLock(hgblBuffer);

                if (dwLength > 0)
                {
                    memStream.SetLength(dwLength);
                    // GetBuffer exposes the stream's underlying array, which SetLength has just
                    // grown to at least dwLength bytes, and the copy writes straight into it. A
                    // MemoryStream built over a caller's array without publiclyVisible set throws
                    // UnauthorizedAccessException from GetBuffer.
                    CopyMemory(memStream.GetBuffer(), lpBuffer, (IntPtr)dwLength);
                }

                GlobalUnlock(hgblBuffer);
                // The global block returned by HttpGetData is owned by this method once the call
                // succeeds. It is copied out while locked, then unlocked and freed, and must not
                // be used after GlobalFree.
                GlobalFree(hgblBuffer);
            }

            // Rewound so the caller can read the downloaded bytes from the start without seeking.
            memStream.Seek(0, SeekOrigin.Begin);

            return true;
        }

        /// <summary>
        /// Download a file from the server and write it to a MemoryStream object
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="memStream">MemoryStream</param>
        /// <returns>Returns true if the data is successfully read, false if the method failed.</returns>
        public bool GetData(string resourceName, MemoryStream memStream)
        {
            return GetData(resourceName, memStream, HttpTransferOptions.Default);
        }

        /// <summary>
        /// Read a block of data from a file on the server into the specified buffer.
        /// </summary>
        /// <param name="buffer">Data buffer</param>
        /// <param name="length">Maximum length of data to read</param>
        /// <returns>Returns true if the data is successfully read, false if the method failed.</returns>
        public bool GetData(byte[] buffer, ref int length)
        {
            // This uses the resource last stored in m_strResource.
            return GetData(m_strResource, buffer, ref length, HttpTransferOptions.Default);
        }

        /// <summary>
        /// Read an entire file from the server into a String buffer
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="buffer">String buffer</param>
        /// <param name="options">Transfer options</param>
        /// <returns>Returns true if the data is successfully read, false if the method failed.</returns>
        public bool GetData(string resourceName, ref string buffer, HttpTransferOptions options)
        {
            IntPtr hgblBuffer = IntPtr.Zero;
            uint dwLength = 0;
            uint dwOptions = (uint)options;
            bool bConnect = false;

            // buffer is cleared first, so it is an empty string, never null, on every false return
            // or empty response.
            buffer = String.Empty;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            int nResult = HttpGetData(m_hClient, resourceName, ref hgblBuffer, ref dwLength, dwOptions);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                UpdateResultCode();
                Disconnect();
            }

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            if (hgblBuffer != IntPtr.Zero)
            {
                IntPtr lpBuffer = GlobalLock(hgblBuffer);

                if (dwLength > 0)
                {
                    Byte[] byBuffer = new Byte[dwLength];
                    Marshal.Copy(lpBuffer, byBuffer, 0, (int)dwLength);
                    // Decoding here uses only m_nCodePage.
                    buffer = System.Text.Encoding.GetEncoding(m_nCodePage).GetString(byBuffer);
                }

                GlobalUnlock(hgblBuffer);
                GlobalFree(hgblBuffer);
            }

            return true;
        }

        /// <summary>
        /// Read an entire file from the server into a String buffer
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="buffer">String buffer</param>
        /// <returns>Returns true if the data is successfully read, false if the method failed.</returns>
        public bool GetData(string resourceName, ref string buffer)
        {
            // String overloads default to HttpTransferOptions.Convert, while byte-array and stream
            // overloads default to HttpTransferOptions.Default.
            return GetData(resourceName, ref buffer, HttpTransferOptions.Convert);
        }

        /// <summary>
        /// Read an entire file from the server into a String buffer
        /// </summary>
        /// <param name="buffer">String buffer</param>
        /// <returns>Returns true if the data is successfully read, false if the method failed.</returns>
        public bool GetData(ref string buffer)
        {
            // This reads the resource last stored in m_strResource, with Convert.
            return GetData(m_strResource, ref buffer, HttpTransferOptions.Convert);
        }

        /// <summary>
        /// Download a file from the server.
        /// </summary>
        /// <param name="localFile">Local file name</param>
        /// <param name="remoteFile">Remote file name</param>
        /// <param name="options">Transfer options</param>
        /// <param name="offset">Starting offset</param>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool GetFile(string localFile, string remoteFile, HttpTransferOptions options, long offset)
        {
            uint dwOptions = (uint)options;
            // A negative offset wraps in the ulong cast, e.g. -1 becomes 18446744073709551615, so
            // offsets must be zero or more.
            ulong uiOffset = (ulong)offset;
            bool bConnect = false;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(remoteFile);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no file name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(remoteFile))
                    remoteFile = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            int nResult = HttpGetFileEx(m_hClient, localFile, remoteFile, dwOptions, uiOffset);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                UpdateResultCode();
                Disconnect();
            }

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Download a file from the server.
        /// </summary>
        /// <param name="localFile">Local file name</param>
        /// <param name="remoteFile">Remote file name</param>
        /// <param name="options">Transfer options</param>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool GetFile(string localFile, string remoteFile, HttpTransferOptions options)
        {
            return GetFile(localFile, remoteFile, options, 0);
        }

        /// <summary>
        /// Download a file from the server.
        /// </summary>
        /// <param name="localFile">Local file name</param>
        /// <param name="options">Transfer options</param>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool GetFile(string localFile, HttpTransferOptions options)
        {
            return GetFile(localFile, m_strResource, options, 0);
        }

        /// <summary>
        /// Download a file from the server.
        /// </summary>
        /// <param name="localFile">Local file name</param>
        /// <param name="remoteFile">Remote file name</param>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool GetFile(string localFile, string remoteFile)
        {
            return GetFile(localFile, remoteFile, HttpTransferOptions.Default, 0);
        }

        /// <summary>
        /// Download a file from the server.
        /// </summary>
        /// <param name="localFile">Local file name</param>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool GetFile(string localFile)
        {
            return GetFile(localFile, m_strResource, HttpTransferOptions.Default, 0);
        }

        /// <summary>
        /// Get the size of the specified file
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="fileSize">File size</param>
        /// <returns>Returns true if the file size was retrieved, false if the method failed.</returns>
        public bool GetFileSize(string fileName, ref int fileSize)
        {
            // The native call returns the size as 64 bits. This overload throws OverflowException
            // when the size exceeds Int32.MaxValue, e.g. a 3000000000-byte file against
            // 2147483647; the long overload has no such limit.
            ulong uiFileSize = 0;
            bool bConnect = false;

            // fileSize is zeroed so it reads 0 on every false return.
            fileSize = 0;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(fileName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no file name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(fileName))
					fileName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            int nResult = HttpGetFileSizeEx(m_hClient, fileName, ref uiFileSize);

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            // Marks the cached response headers as stale, so the next header or cookie read
            // refreshes them from this request. Afterwards the connection is closed if this method
            // opened it or if HttpIsConnected reports it gone, so the next call reconnects instead
            // of reusing a dead handle.
            m_bUpdateHeaders = true;

            // If this method established the connection, then disconnect now
            if (bConnect)
                Disconnect();
            else if (HttpIsConnected(m_hClient) == 0)
                Disconnect();

            // If the file size exceeds the range of a signed integer, raise an
            // overflow exception
            if (uiFileSize > Int32.MaxValue)
                throw new OverflowException("File size exceeds maximum value of a signed integer");

            // Return the actual file size
            fileSize = (int)uiFileSize;

            return true;
        }

        /// <summary>
        /// Get the size of the specified file
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="fileSize">File size</param>
        /// <returns>Returns true if the file size was retrieved, false if the method failed.</returns>
        public bool GetFileSize(string fileName, ref long fileSize)
        {
            ulong uiFileSize = 0;
            bool bConnect = false;

            // fileSize is zeroed so it reads 0 on every false return.
            fileSize = 0;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(fileName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no file name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(fileName))
                    fileName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            int nResult = HttpGetFileSizeEx(m_hClient, fileName, ref uiFileSize);

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            // Marks cached headers stale, then closes the connection if this method opened it or
            // the server has dropped it, so the next call reconnects.
            m_bUpdateHeaders = true;

            // If this method established the connection, then disconnect now
            if (bConnect)
                Disconnect();
            else if (HttpIsConnected(m_hClient) == 0)
                Disconnect();

            // Return the actual file size
            fileSize = (long)uiFileSize;

            return true;
        }

        /// <summary>
        /// Get the last modification date for the specified file
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="fileDate">File date</param>
        /// <param name="localDate">Specifies if the date is local or UTC</param>
        /// <returns>Returns true if the file date was retrieved, false if the method failed.</returns>
        public bool GetFileTime(string fileName, ref DateTime fileDate, bool localDate)
        {
            // fileDate is left unchanged on every false return; it is assigned only at the end.
            SystemTime st = new SystemTime();
            int localTime = 0;
            bool bConnect = false;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(fileName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no file name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(fileName))
                    fileName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            // localDate is passed to the native call as 1 or 0.
            if (localDate)
                localTime = 1;

            int nResult = HttpGetFileTime(m_hClient, fileName, ref st, localTime);

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            // Marks cached headers stale, then closes the connection if this method opened it or
            // the server has dropped it. fileDate is written only after that, so a false return
            // leaves the caller's value unchanged.
            m_bUpdateHeaders = true;

            // If this method established the connection, then disconnect now
            if (bConnect)
                Disconnect();
            else if (HttpIsConnected(m_hClient) == 0)
                Disconnect();

            // Return the file modification time
            ConvertSystemTime(ref st, ref fileDate);

            return true;
        }

        /// <summary>
        /// Get the last modification date for the specified file
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="fileDate">File date</param>
        /// <returns>Returns true if the file date was retrieved, false if the method failed.</returns>
        public bool GetFileTime(string fileName, ref DateTime fileDate)
        {
            // Whether the time is local or UTC comes from m_bLocalize when the caller doesn't say.
            return GetFileTime(fileName, ref fileDate, m_bLocalize);
        }

        /// <summary>
        /// Returns the zone and host URL where the file was originally downloaded from
        /// </summary>
        /// <param name="localFile">Local file name</param>
        /// <param name="hostUrl">URL of host where file was downloaded from</param>
        /// <returns>Returns one of the SecurityZone enum values</returns>
        public SecurityZone GetFileZone(string localFile, ref string hostUrl)
        {
            uint dwZone = 0;

            // hostUrl is cleared before the null check, so the caller's variable is empty even
            // when ArgumentNullException is thrown.
            hostUrl = String.Empty;

            if (localFile == null)
                throw new ArgumentNullException("localFile");

            // The capacity here and the size argument below both use maxUrlLength; keep them
            // equal.
            StringBuilder hostName = new StringBuilder(maxUrlLength);

            if (HttpGetFileZoneInfo(localFile, ref dwZone, hostName, maxUrlLength) != 0)
            {
                hostUrl = hostName.ToString();
                return (SecurityZone)dwZone;
            }

            // A zero last error means no failure code was recorded, so None is returned without
            // calling Error. Otherwise Error receives the code along with m_bThrowError.
            uint nError = HttpGetLastError();

            if (nError != 0)
                Error(nError, m_bThrowError, false);

            return SecurityZone.None;
        }

        /// <summary>
        /// Returns the zone where the file was originally downloaded from
        /// </summary>
        /// <param name="localFile">Local file name</param>
        /// <returns>Returns one of the SecurityZone enum values</returns>
        public SecurityZone GetFileZone(string localFile)
        {
            if (localFile == null)
                throw new ArgumentNullException("localFile");

            uint dwZone = 0;

            // A null pointer and zero size request only the zone, not the host URL.
            if (HttpGetFileZoneInfo(localFile, ref dwZone, IntPtr.Zero, 0) != 0)
                return (SecurityZone)dwZone;

            uint nError = HttpGetLastError();

            if (nError != 0)
                Error(nError, m_bThrowError, false);

            return SecurityZone.None;
        }

        /// <summary>
        /// Get the first header value based on the header name
        /// </summary>
        /// <param name="headerField">A string which specifies the header field name</param>
        /// <param name="headerValue">A string which will contain the value for the specified header</param>
        /// <returns>Returns true if the header could be retrieved, false on failure</returns>
        public bool GetFirstHeader(ref String headerField, ref String headerValue)
        {
            // Dropping the enumerator makes GetNextHeader start a fresh pass from the first entry.
            m_enumResponse = null;
            return GetNextHeader(ref headerField, ref headerValue);
        }

        /// <summary>
        /// Get a header value based on the header name
        /// </summary>
        /// <param name="headerName">A string which specifies the header name</param>
        /// <param name="headerValue">A string which will contain the value for the specified header</param>
        /// <returns>Returns true if the header could be retrieved, false on failure</returns>
        public bool GetHeader(String headerName, ref String headerValue)
        {
            // Pending header changes are applied before the collection is read.
            if (m_bUpdateHeaders)
                UpdateHeaders(httpHeadersResponse);

            // This relies on the indexer returning null for an absent name rather than throwing. A
            // missing header yields an empty string and false.
            headerValue = m_dictResponse[headerName];

            if (headerValue == null)
            {
                headerValue = String.Empty;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get the next header field and value
        /// </summary>
        /// <param name="headerField">A string which will contain the header field name</param>
        /// <param name="headerValue">A string which will contain the value for the specified header</param>
        /// <returns>Returns true if the header could be retrieved, false on failure</returns>
        public bool GetNextHeader(ref String headerField, ref String headerValue)
        {
            if (m_bUpdateHeaders)
                UpdateHeaders(httpHeadersResponse);

            // If we haven't started enumerating through the headers, get an enumerator;
            // otherwise, try and move to the next entry in the collection
            if (m_enumResponse == null)
            {
                // The enumerator is created lazily and kept between calls; only GetFirstHeader
                // discards it.
                m_enumResponse = m_dictResponse.GetEnumerator();
                m_enumResponse.Reset();
            }

            // Returns false at the end of the collection. The enumerator stays exhausted until
            // GetFirstHeader clears it, so further GetNextHeader calls keep returning false.
            if (m_enumResponse.MoveNext() && m_enumResponse.Current != null)
            {
                // We received the next header value, so update the header field, value and
                // return true to the caller
                DictionaryEntry entry = (DictionaryEntry)m_enumResponse.Current;
                // The DictionaryEntry cast assumes the response collection enumerates as a
                // non-generic IDictionary.
                headerField = (String)entry.Key;
                headerValue = (String)entry.Value;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the security zone for the specified URL
        /// </summary>
        /// <param name="fileUrl">Download file URL</param>
        /// <returns>Returns one of the SecurityZone enum values</returns>
        public SecurityZone GetSecurityZone(string fileUrl)
        {
            uint dwZone = 0;

            if (fileUrl == null)
                throw new ArgumentNullException("fileUrl");

            // A zero result is reported through Error, and the method then returns
            // SecurityZone.None.
            if (HttpGetSecurityZoneId(fileUrl, ref dwZone) != 0)
                return (SecurityZone)dwZone;

            Error();
            return SecurityZone.None;
        }
        /// <summary>
        /// Retrieve a text resource from the specified server as the specified code page
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="buffer">String object to be filled with the text contents of the resource</param>
        /// <param name="codePage">Code page identifier to use for the returned data</param>
        /// <returns>Returns true if the text resource was retrieved, false if the method failed</returns>
        public bool GetText(string resourceName, ref string buffer, int codePage)
        {
            IntPtr hgblBuffer = IntPtr.Zero;
            Encoding textEncoder = null;
            uint dwLength = 0;
            // GetText always uses Convert; callers cannot choose transfer options here.
            uint dwOptions = (uint)HttpTransferOptions.Convert;
            bool bConnect = false;

            // Unlike the other download methods, a null resource name is rejected here instead of
            // being passed on.
            if (resourceName == null)
                throw new ArgumentNullException("resourceName");

            buffer = String.Empty;

            // Encoding.GetEncoding throws ArgumentException or NotSupportedException for an
            // unknown code page before any request is made. Code page 0 selects the system default
            // ANSI encoding.
            textEncoder = System.Text.Encoding.GetEncoding(codePage);

            if (textEncoder == null)
                return false;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // Specify that only text content can be returned by this method
            SetHeader("Accept", "text/*, application/json, application/xhtml+xml, application/xml");

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            // The Accept header set above takes part in this request only because it comes before
            // UpdateHeaders(0). The response is decoded with textEncoder, chosen by codePage,
            // rather than with m_nCodePage.
            int nResult = HttpGetData(m_hClient, resourceName, ref hgblBuffer, ref dwLength, dwOptions);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                UpdateResultCode();
                Disconnect();
            }

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            if (hgblBuffer != IntPtr.Zero)
            {
                IntPtr lpBuffer = GlobalLock(hgblBuffer);

                if (dwLength > 0)
                {
                    Byte[] byBuffer = new Byte[dwLength];
                    Marshal.Copy(lpBuffer, byBuffer, 0, (int)dwLength);
                    buffer = textEncoder.GetString(byBuffer);
                }

                GlobalUnlock(hgblBuffer);
                GlobalFree(hgblBuffer);
            }
            return true;
        }

        /// <summary>
        /// Retrieve a text resource from the specified server as the specified code page
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="buffer">String object to be filled with the text contents of the resource</param>
        /// <param name="codePage">Code page identifier to use for the returned data</param>
        /// <returns>Returns true if the text resource was retrieved, false if the method failed</returns>
        public bool GetText(string resourceName, ref string buffer, string codePage)
        {
            // A null or empty codePage leaves 0, which Encoding.GetEncoding in GetText(int) maps
            // to the system default ANSI encoding.
            int nCodePage = 0;

            if (resourceName == null)
                throw new ArgumentNullException("resourceName");

            // Numeric code pages can be specified
            if (codePage != null && codePage.Length > 0)
            {
                // A numeric string is taken as a code page identifier, e.g. "65001" gives 65001. A
                // name such as "utf-8" fails to parse, leaves 0, and is resolved through
                // Encoding.GetEncoding("utf-8").CodePage, which is also 65001.
                try
                {
                    nCodePage = Int32.Parse(codePage);
                }
                catch (FormatException)
                {
                    nCodePage = 0;
                }

                if (nCodePage == 0)
                    nCodePage = System.Text.Encoding.GetEncoding(codePage.Trim()).CodePage;
            }

            return GetText(resourceName, ref buffer, nCodePage);
        }

        /// <summary>
        /// Retrieve a text resource from the specified server using the current code page
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="buffer">String object to be filled with the text contents of the resource</param>
        /// <returns>Returns true if the text resource was retrieved, false if the method failed</returns>
        public bool GetText(string resourceName, ref string buffer)
        {
            return GetText(resourceName, ref buffer, m_nCodePage);
        }

        /// <summary>
        /// Retrieve the current resource from the specified server using the current code page
        /// </summary>
        /// <param name="buffer">String object to be filled with the text contents of the resource</param>
        /// <returns>Returns true if the text resource was retrieved, false if the method failed</returns>
        public bool GetText(ref string buffer)
        {
            // This reads m_strResource with the current m_nCodePage.
            return GetText(m_strResource, ref buffer, m_nCodePage);
        }

        /// <summary>
        /// Initializes the library using the specified runtime license key.
        /// </summary>
        /// <param name="licenseKey">Runtime license key</param>
        /// <returns>Returns true if the library was successfully initialized, false if an error occurred</returns>
        public bool Initialize(string licenseKey)
        {
            // A disposed object can't be initialized again.
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            // null is treated as an empty key. An empty key skips ValidateLicense and goes
            // straight to HttpInitializeClass.
            if (licenseKey == null)
                licenseKey = String.Empty;

            if (licenseKey.Length > 0)
            {
                uint nLicenseKind = 0;
                uint hLicense = 0;

                // A non-empty key is validated on every call, even after initialization. A bad key
                // makes this call return false but does not clear m_bInitialized.
                if (ValidateLicense(licenseKey, ref nLicenseKind, ref hLicense) == 0)
                {
                    Error(HttpExceptionCode.InvalidLicense);
                    return false;
                }
            }

            // Native class initialization happens at most once per object; later calls only
            // revalidate the key and retry tracing.
            if (!m_bInitialized)
            {
                if (HttpInitializeClass(licenseKey, 0) == 0)
                {
                    Error();
                    return false;
                }

                m_bInitialized = true;
            }

            // A trace that can't be enabled switches m_bTrace off instead of failing Initialize.
            if (m_bTrace)
            {
                if (HttpEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }

            return m_bInitialized;
        }

        /// <summary>
        /// Initializes the library if it hasn't already been done so.  This method is not
        /// required to be called since the runtime license will be checked by the
        /// Connect method if the class library has not been initialized.
        /// </summary>
        /// <returns>Returns true if the library was successfully initialized, false if an error occurred</returns>
        public bool Initialize()
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            // Once the object is initialized, the calling assembly's license attribute is not read
            // again.
            if (m_bInitialized)
                return true;

            // Assembly.GetCallingAssembly returns the assembly of the method that called this
            // overload. The RuntimeLicense attribute is therefore read from the application only
            // when the application calls Initialize() directly. A call routed through a helper in
            // another assembly reads that helper's attribute instead, and JIT inlining of the
            // caller can also change which assembly is reported.
            Assembly asmCaller = Assembly.GetCallingAssembly();
            RuntimeLicenseAttribute attrLicense = (RuntimeLicenseAttribute)
                Attribute.GetCustomAttribute(asmCaller, typeof(RuntimeLicenseAttribute));
            String strLicenseKey = String.Empty;

            if (attrLicense != null)
                strLicenseKey = attrLicense.LicenseKey;

            return Initialize(strLicenseKey);
        }

        /// <summary>
        /// Open a file on the server for reading.  Once the file is opened, the GetData
        /// method may be used to read the contents of the file.  When the application has
        /// finished, the CloseFile method should be used to close the file and release
        /// any resources associated with it.
        /// </summary>
        /// <param name="fileName">Resource name</param>
        /// <returns>Returns true if the file is opened successfully, false if the method failed</returns>
        public bool OpenFile(string fileName)
        {
            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(fileName);

            // Unlike the one-shot download methods, a connection opened here is left open, because
            // later GetData and CloseFile calls read through the same handle.
            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(fileName))
					fileName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                if (!Connect())
                    return false;
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            int nResult = HttpOpenFile(m_hClient, fileName, 0);

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the PATCH method
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="patchData">Request data to be sent to the server</param>
        /// <param name="responseData">Response data from the server</param>
        /// <param name="options">Patch options</param>
        /// <returns>Returns true if the patch operation was successfully completed, false if the method failed</returns>
        public bool PatchData(string resourceName, string patchData, ref string responseData, HttpPatchOptions options)
        {
            // patchData.Length is read first, so a null patchData throws NullReferenceException
            // before any request is made or state is changed.
            int requestLength = patchData.Length;

            IntPtr hgblBuffer = IntPtr.Zero;
            uint dwLength = 0;
            int nResponseCode = 0;
            bool bConnect = false;

            // responseData is cleared first, so it is empty, never null, whenever false is
            // returned or no body comes back.
            responseData = String.Empty;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            // Only -1 counts as failure. Any other return value, including an error status from
            // the server, makes this method return true.
            nResponseCode = HttpPatchData(m_hClient, resourceName, patchData, 
                                          ref hgblBuffer, ref dwLength, (uint)options);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                UpdateResultCode();
                Disconnect();
            }

            if (nResponseCode == httpError)
            {
                Error();
                return false;
            }
            if (hgblBuffer != IntPtr.Zero)
            {
                IntPtr lpBuffer = GlobalLock(hgblBuffer);
                if (dwLength > 0)
                {
                    Byte[] byBuffer = new Byte[dwLength];
                    Marshal.Copy(lpBuffer, byBuffer, 0, (int)dwLength);
                    // The response bytes are decoded with m_nCodePage.
                    responseData = System.Text.Encoding.GetEncoding(m_nCodePage).GetString(byBuffer);
                }
                GlobalUnlock(hgblBuffer);
                GlobalFree(hgblBuffer);
            }

            return true;
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the PATCH method
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="patchData">Request data to be sent to the server</param>
        /// <param name="responseData">Response data from the server</param>
        /// <returns>Returns true if the patch operation was successfully completed, false if the method failed</returns>
        public bool PatchData(string resourceName, string patchData, ref string responseData)
        {
            // The string overloads of PatchData default to HttpPatchOptions.Convert.
            return PatchData(resourceName, patchData, ref responseData, HttpPatchOptions.Convert);
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the PATCH method
        /// </summary>
        /// <param name="patchData">Request data to be sent to the server</param>
        /// <param name="responseData">Response data from the server</param>
        /// <returns>Returns true if the patch operation was successfully completed, false if the method failed</returns>
        public bool PatchData(string patchData, ref string responseData)
        {
            return PatchData(m_strResource, patchData, ref responseData, HttpPatchOptions.Convert);
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the POST method
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="requestData">Request data to be sent to the server</param>
        /// <param name="requestLength">Length of request data to be sent to the server</param>
        /// <param name="responseData">Response data from the server</param>
        /// <param name="responseLength">Length of response data from the server</param>
        /// <param name="options">Post options</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostData(string resourceName, byte[] requestData, int requestLength, byte[] responseData, ref int responseLength, HttpPostOptions options)
        {
            // responseLength goes in as the capacity of responseData and comes back as the number
            // of bytes received. On a false return it keeps the value passed in.
            uint dwLength = (uint)responseLength;
            int nResponseCode = 0;
            bool bConnect = false;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            // requestLength, not requestData.Length, decides how many bytes are sent.
            nResponseCode = HttpPostData(m_hClient, resourceName, requestData, (uint)requestLength, responseData, ref dwLength, (uint)options);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                UpdateResultCode();
                Disconnect();
            }

            if (nResponseCode == httpError)
            {
                Error();
                return false;
            }

            responseLength = (int)dwLength;

            return true;
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the POST method
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="requestData">Request data to be sent to the server</param>
        /// <param name="requestLength">Length of request data to be sent to the server</param>
        /// <param name="responseData">Response data from the server</param>
        /// <param name="responseLength">Length of response data from the server</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostData(string resourceName, byte[] requestData, int requestLength, byte[] responseData, ref int responseLength)
        {
            return PostData(resourceName, requestData, requestLength, responseData, ref responseLength, HttpPostOptions.Default);
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the POST method
        /// </summary>
        /// <param name="requestData">Request data to be sent to the server</param>
        /// <param name="requestLength">Length of request data to be sent to the server</param>
        /// <param name="responseData">Response data from the server</param>
        /// <param name="responseLength">Length of response data from the server</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostData(byte[] requestData, int requestLength, byte[] responseData, ref int responseLength)
        {
            return PostData(m_strResource, requestData, requestLength, responseData, ref responseLength, HttpPostOptions.Default);
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the POST method
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="requestStream">Memory stream request data</param>
        /// <param name="responseStream">Memory stream response data</param>
        /// <param name="options">Post options</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostData(string resourceName, MemoryStream requestStream, MemoryStream responseStream, HttpPostOptions options)
        {
            bool bConnect = false;

            if (requestStream == null)
                throw new ArgumentNullException("requestStream");

            if (responseStream == null)
                throw new ArgumentNullException("responseStream");

            // The request stream only needs to be readable. The response stream must also be
            // writable and seekable, because it is truncated, resized and rewound.
            if (!requestStream.CanRead)
                throw new NotSupportedException();

            if (!responseStream.CanWrite || !responseStream.CanSeek)
                throw new NotSupportedException();

            // Emptied up front, so the response stream holds nothing stale when the method returns
            // false.
            responseStream.SetLength(0);

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            IntPtr hgblBuffer = IntPtr.Zero;
            uint dwLength = 0;

            // ToArray copies the whole stream regardless of Position, so bytes before the current
            // position are sent too, and requestStream.Position is left unchanged.
            Byte[] requestData = requestStream.ToArray();

            int nResponseCode = HttpPostData(m_hClient, resourceName, 
                                             requestData,
                                             (uint)requestData.Length, 
                                             ref hgblBuffer, 
                                             ref dwLength, 
                                             (uint)options);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                UpdateResultCode();
                Disconnect();
            }

            if (nResponseCode == httpError)
            {
                Error();
                return false;
            }
            if (hgblBuffer != IntPtr.Zero)
            {
                IntPtr lpBuffer = GlobalLock(hgblBuffer);

                if (dwLength > 0)
                {
                    responseStream.SetLength(dwLength);
                    // GetBuffer exposes the array that SetLength has just grown to dwLength bytes.
                    // A MemoryStream built over a caller's array without publiclyVisible set
                    // throws UnauthorizedAccessException here.
                    CopyMemory(responseStream.GetBuffer(), lpBuffer, (IntPtr)dwLength);
                }

                GlobalUnlock(hgblBuffer);
                GlobalFree(hgblBuffer);
            }

            // Rewound so the caller can read the response from the start.
            responseStream.Seek(0, SeekOrigin.Begin);

            return true;
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the POST method
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="requestStream">Memory stream request data</param>
        /// <param name="responseStream">Memory stream response data</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostData(string resourceName, MemoryStream requestStream, MemoryStream responseStream)
        {
            return PostData(resourceName, requestStream, responseStream, HttpPostOptions.Default);
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the POST method
        /// </summary>
        /// <param name="requestStream">Memory stream request data</param>
        /// <param name="responseStream">Memory stream response data</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostData(MemoryStream requestStream, MemoryStream responseStream)
        {
            return PostData(m_strResource, requestStream, responseStream, HttpPostOptions.Default);
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the POST method
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="requestData">Request data to be sent to the server</param>
        /// <param name="responseData">Response data from the server</param>
        /// <param name="options">Post options</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostData(string resourceName, string requestData, ref string responseData, HttpPostOptions options)
        {
            IntPtr hgblBuffer = IntPtr.Zero;
            uint dwLength = 0;
            int nResponseCode = 0;
            bool bConnect = false;

            // responseData is cleared first, so it is empty, never null, whenever false is
            // returned or the server sends no body.
            responseData = String.Empty;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            nResponseCode = HttpPostData(m_hClient, resourceName, 
                                         requestData, 
                                         (uint)requestData.Length, 
                                         ref hgblBuffer, 
                                         ref dwLength, 
                                         (uint)options);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                UpdateResultCode();
                Disconnect();
            }

            if (nResponseCode == httpError)
            {
                Error();
                return false;
            }
            if (hgblBuffer != IntPtr.Zero)
            {
                IntPtr lpBuffer = GlobalLock(hgblBuffer);
                if (dwLength > 0)
                {
                    Byte[] byBuffer = new Byte[dwLength];
                    Marshal.Copy(lpBuffer, byBuffer, 0, (int)dwLength);
                    responseData = System.Text.Encoding.GetEncoding(m_nCodePage).GetString(byBuffer);
                }
                GlobalUnlock(hgblBuffer);
                GlobalFree(hgblBuffer);
            }

            return true;
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the POST method
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="requestData">Request data to be sent to the server</param>
        /// <param name="responseData">Response data from the server</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostData(string resourceName, string requestData, ref string responseData)
        {
            // The string overloads of PostData default to HttpPostOptions.Convert, while
            // byte-array and stream overloads use Default.
            return PostData(resourceName, requestData, ref responseData, HttpPostOptions.Convert);
        }

        /// <summary>
        /// Submits a request to the server which modifies a resource using the POST method
        /// </summary>
        /// <param name="requestData">Request data to be sent to the server</param>
        /// <param name="responseData">Response data from the server</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostData(string requestData, ref string responseData)
        {
            return PostData(m_strResource, requestData, ref responseData, HttpPostOptions.Convert);
        }

        /// <summary>
        /// Submit an HTTP POST request to the server which includes a file to be uploaded.
        /// </summary>
        /// <param name="fileName">Local file name</param>
        /// <param name="resourceName">Resource name</param>
        /// <param name="fieldName">Field name</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostFile(string fileName, string resourceName, string fieldName)
        {
            bool bConnect = false;

            // If a resource URI is specified then update the client options based on
            // the host and resource name contained within it
            UpdateResource(resourceName);

            if (m_hClient == (IntPtr)invalidClient)
            {
                if (!m_bInitialized)
                {
                    Error(HttpExceptionCode.NotInitialized);
                    return false;
                }

                // If no resource name has been specified, use the one from the in-memory
                // resource URI which was updated if a URL was provided
                if (IsResourceUrl(resourceName))
                    resourceName = m_strResource;

                // The client is not connected yet, so call the Connect method to establish
                // the connection based on the user settings
                bConnect = Connect();
            }

            // If user settings were changed since the last method call, update
            // the headers to reflect the the changes
            UpdateHeaders(httpHeadersRequest);

            int nResult = HttpPostFile(m_hClient, fileName, resourceName, fieldName, 0, 0);

            // If this method established the connection, then disconnect now
            if (bConnect)
            {
                UpdateResultCode();
                Disconnect();
            }

            if (nResult == httpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Submit an HTTP POST request to the server which includes a file to be uploaded.
        /// </summary>
        /// <param name="fileName">Local file name</param>
        /// <param name="resourceName">Resource name</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostFile(string fileName, string resourceName)
        {
            return PostFile(fileName, resourceName, null);
        }

        /// <summary>
        /// Submit the current HTTP POST request to the server with the fields that
        /// have been set so far including a file to be uploaded.
        /// </summary>
        /// <param name="fileName">Local file name</param>
        /// <returns>Returns true if the post operation was successfully completed, false if the method failed</returns>
        public bool PostFile(string fileName)
        {
            // This posts to the resource last stored in m_strResource.
            return PostFile(fileName, m_strResource, null);
        }

        /// <summary>
        /// Set a request header that is sent to the server with the next request
        /// </summary>
        /// <param name="headerName">Header field name</param>
        /// <param name="headerValue">Header value; an empty value removes the header</param>
        /// <returns>Returns true if the header was set, false if the header name is invalid</returns>
        private bool SetHeader(string headerName, string headerValue)
        {
            if (headerName == null || headerName.Trim().Length == 0)
            {
                Error(LibraryError.InvalidRequestHeader);
                return false;
            }

            m_dictRequest.Add(headerName.Trim(), headerValue == null ? String.Empty : headerValue.Trim());
            return true;
        }
    }
}
