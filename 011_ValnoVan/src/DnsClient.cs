using System;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Security;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ValnoVan
{
/// <summary>
/// The DnsClient class implements the Domain Name System (DNS) protocol which enables a resolver to obtain the
/// name or Internet address for a host.
/// </summary>
public class DnsClient : IDisposable
{
#region DnsClient Constants
/// <summary>
/// Default client port number 
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public const int dnsPortDefault = 53;

/// <summary>
/// Default number of seconds the client will wait for a response 
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public const int dnsTimeout = 15;

/// <summary>
/// Default number of retries before failing a query 
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public const int dnsRetries = 4;

/// <summary>
/// A handle value of -1 marks "no session". Every method that closes or replaces the handle puts it
/// back to this value, and the Handle property exposes it as -1 when no session exists.
/// </summary>
private static readonly IntPtr INVALID_CLIENT = new IntPtr(-1);

// Error codes
private const int DNS_ERROR = -1;
private const int DNS_ADDRESS_NONE = 0;
private const int DNS_ADDRESS_IPV4 = 2;
private const int DNS_ADDRESS_IPV6 = 23;

// Facility bits of the error codes returned by the library
private const uint ERROR_FACILITY = 0x80040000;

// Limits
private const int dnsMaxNameServers = 4;
private const int dnsMinRetries = 1;
private const int dnsMaxRetries = 8;
private const int dnsMaxMailExchanges = 255;
private const int dnsMaxHostAliases = 255;
private const int dnsMaxHostNameLen = 128;
private const int dnsMaxHostAddrLen = 64;
private const int dnsMaxHostInfo = 128;
private const int dnsMaxServiceNameLen = 128;
private const int dnsMaxRecordLen = 1024;
private const int dnsMaxFileNameLen = 260;
private const int dnsMaxVerInfoLen = 64;

/// <summary>
/// Any protocol type 
/// </summary>
private const int dnsProtocolAny = 0;
/// <summary>
/// Transmission Control Protocol 
/// </summary>
private const int dnsProtocolTcp = 6;
/// <summary>
/// User Datagram Protocol 
/// </summary>
private const int dnsProtocolUdp = 17;
/// <summary>
/// Default protocol type 
/// </summary>
private const int dnsProtocolDefault = dnsProtocolTcp;

// Resolver options
private const uint dnsOptionNone = 0x0000;
private const uint dnsOptionPromote = 0x0001;
private const uint dnsOptionRotate = 0x0002;
private const uint dnsOptionAuthOnly = 0x0004;
private const uint dnsOptionPrimary = 0x0008;
private const uint dnsOptionNoRecurse = 0x0010;
private const uint dnsOptionNoSearch = 0x0020;
private const uint dnsOptionNoSuffix = 0x0040;
private const uint dnsOptionNoNameCheck = 0x0080;
private const uint dnsOptionFreeThread = 0x80000;
private const uint dnsOptionDefault = 0x0000;
#endregion

#region Native Methods
private const string InteropLibrary = "ValnoVan12.Interop.dll";

[DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
[SuppressUnmanagedCodeSecurity]
private static extern void CopyMemory([MarshalAs(UnmanagedType.LPArray)] byte[] lpDestination, IntPtr lpSource, IntPtr nLength);

[DllImport("Kernel32.dll", EntryPoint = "lstrcpynW", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest, IntPtr lpSource, IntPtr nLength);

[DllImport(InteropLibrary, EntryPoint = "#3")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsDisableTrace();

[DllImport(InteropLibrary, EntryPoint = "#4", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsEnableTrace([MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile, uint dwTraceFlags);

[DllImport(InteropLibrary, EntryPoint = "#5", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#6", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetVersionString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#7", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int ValidateLicense([MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey, ref uint lpdwOptions, ref uint lpdwExpires);

[DllImport(InteropLibrary, EntryPoint = "#178")]
[SuppressUnmanagedCodeSecurity]
private static extern uint DnsAttachThread(IntPtr hClient, uint dwThreadId);

[DllImport(InteropLibrary, EntryPoint = "#179")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsCancel(IntPtr hClient);

[DllImport(InteropLibrary, EntryPoint = "#180")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsCloseHandle(IntPtr hClient);

[DllImport(InteropLibrary, EntryPoint = "#181")]
[SuppressUnmanagedCodeSecurity]
private static extern IntPtr DnsCreateHandle(int nTimeout, int nRetries, uint dwOptions);

[DllImport(InteropLibrary, EntryPoint = "#182", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsEnumHostAliases(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] lpHostAlias, int nMaxAliases);

[DllImport(InteropLibrary, EntryPoint = "#183", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsEnumMailExchanges(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] lpMailExchange, int nMaxMailExchanges);

[DllImport(InteropLibrary, EntryPoint = "#184", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsFormatAddress(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int cchAddress);

[DllImport(InteropLibrary, EntryPoint = "#185", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, int nAddressFamily, ref InternetAddress lpAddress);

[DllImport(InteropLibrary, EntryPoint = "#186", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetDefaultHostFile([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#187", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetHostAddress(IntPtr hClient, int nAddressFamily, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#190", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetHostFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#191", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetHostInfo(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#192", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetHostName(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#193", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetHostServices(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, int nProtocol, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#194")]
[SuppressUnmanagedCodeSecurity]
private static extern uint DnsGetLastError();

[DllImport(InteropLibrary, EntryPoint = "#195", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetLocalAddress(IntPtr hClient, int nAddressFamily, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#196", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetLocalDomain(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDomain, int cbDomain);

[DllImport(InteropLibrary, EntryPoint = "#197", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetLocalName(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszLocalName, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#198", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetMailExchange(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, ref int lpnPreference, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#199", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetRecord(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszRecordName, int nRecordType, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#200", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetResolverAddress(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#201")]
[SuppressUnmanagedCodeSecurity]
private static extern uint DnsGetResolverOptions(IntPtr hClient);

[DllImport(InteropLibrary, EntryPoint = "#202")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetRetryCount(IntPtr hClient);

[DllImport(InteropLibrary, EntryPoint = "#203", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetServerAddress(IntPtr hClient, int nServer, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#204")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetServerPort(IntPtr hClient, int nServer);

[DllImport(InteropLibrary, EntryPoint = "#205", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetServiceName(IntPtr hClient, int nServicePort, int nProtocol, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#206", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetServicePort(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName, int nProtocol);

[DllImport(InteropLibrary, EntryPoint = "#207")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsGetTimeout(IntPtr hClient);

[DllImport(InteropLibrary, EntryPoint = "#208", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsHostNameToUnicode([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszUnicodeName, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#209", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsInitializeClass([MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey, uint dwOptions);

[DllImport(InteropLibrary, EntryPoint = "#210", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsMatchHostName(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostMask, [MarshalAs(UnmanagedType.Bool)] bool bResolve);

[DllImport(InteropLibrary, EntryPoint = "#211", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsNormalizeHostName([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszNormalized, int nMaxLength);

[DllImport(InteropLibrary, EntryPoint = "#212", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsRegisterServer(IntPtr hClient, int nServer, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostAddress, int nPort);

[DllImport(InteropLibrary, EntryPoint = "#213")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsReset(IntPtr hClient);

[DllImport(InteropLibrary, EntryPoint = "#214", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsSetHostFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

[DllImport(InteropLibrary, EntryPoint = "#215")]
[SuppressUnmanagedCodeSecurity]
private static extern void DnsSetLastError(uint dwError);

[DllImport(InteropLibrary, EntryPoint = "#216", CharSet = CharSet.Unicode)]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsSetLocalDomain(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDomain);

[DllImport(InteropLibrary, EntryPoint = "#217")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsSetResolverOptions(IntPtr hClient, uint dwOptions);

[DllImport(InteropLibrary, EntryPoint = "#218")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsSetRetryCount(IntPtr hClient, int nRetries);

[DllImport(InteropLibrary, EntryPoint = "#219")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsSetTimeout(IntPtr hClient, int nTimeout);

[DllImport(InteropLibrary, EntryPoint = "#220")]
[SuppressUnmanagedCodeSecurity]
private static extern void DnsUninitializeClass();

[DllImport(InteropLibrary, EntryPoint = "#221")]
[SuppressUnmanagedCodeSecurity]
private static extern int DnsUnregisterServer(IntPtr hClient, int nServer);
#endregion

/// <summary>
/// Initialize a new instance of the <see cref='DnsClient'/> class.
/// </summary>
public DnsClient()
    {
    m_hClient = INVALID_CLIENT;
    m_bInitialized = false;

    HostAlias = new HostAliasArray(this);
    MailExchange = new MailExchangeArray(this);
    NameServer = new NameServerArray(this);

    // Look for any runtime attributes that have been defined for the current
    // assembly or version information. If attributes have been defined, it
    // may be necessary to validate a run-time license in order to instantiate
    // the class and call the component's methods 
    Assembly objAssembly = Assembly.GetCallingAssembly();

    // Check for the ThreadModelAttribute in the current assembly, if
    // defined, use that to set the default threading model for the class
    ThreadModelAttribute objAttribute = (ThreadModelAttribute)Attribute.GetCustomAttribute(objAssembly,
                                        typeof(DnsClient.ThreadModelAttribute));
    if (objAttribute != null)
        m_threadModel = (ThreadingModel)objAttribute.ThreadModel;

    // The free-threading flag must be set before the handle is created below, because the
    // threading mode is fixed when the session is created.
    if (m_threadModel == ThreadingModel.FreeThread)
        m_dwOptions |= (uint)DnsOptions.FreeThread;

    // Check for the run-time library license attribute and
    // if it is defined, use that for the runtime license key
    RuntimeLicenseAttribute objLicAttr = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(objAssembly, typeof(DnsClient.RuntimeLicenseAttribute));
    string strRuntimeKey = String.Empty;

    if (objLicAttr != null)
        {
        strRuntimeKey = objLicAttr.LicenseKey;

        if (strRuntimeKey.Length > 0)
            {
            uint uiOptions = 0, uiExpires = 0;

            // An invalid key throws at once, before the native library is initialized.
            if (ValidateLicense(strRuntimeKey, ref uiOptions, ref uiExpires) == 0)
                RaiseError(ERROR_FACILITY | (uint)ErrorCode.InvalidLicense);
            }
        }

    // Initializing the library takes a reference on the native library, which Dispose and
    // Uninitialize release. A session handle is created only if that step succeeds.
    if (DnsInitializeClass(strRuntimeKey, (uint)DnsOptions.None) != 0)
        {
        m_bInitialized = true;
        m_hClient = DnsCreateHandle(m_nTimeout, m_nRetries, m_dwOptions);
        }
    }

/// <include file='DnsClient.xml' path='doc/class[@name="DnsClient"]/destructor/*' />
~DnsClient()
    {
    Dispose(false);
    }

/// <summary>
/// The Dispose method is called to release all resources associated with
/// the current object instance
/// </summary>
protected virtual void Dispose(bool disposing)
    {
    if (!m_bDisposed)
        {
        if (m_hClient != INVALID_CLIENT)
            {
            // Ownership of the session is claimed for the calling thread before the handle is
            // closed. The AttachThread documentation says only the owning thread may use a handle,
            // and Dispose may run on the finalizer thread rather than the thread that created the
            // session.
            DnsAttachThread(m_hClient, 0);
            DnsCloseHandle(m_hClient);
            m_hClient = INVALID_CLIENT;
            }

        if (m_bTrace)
            {
            DnsDisableTrace();
            m_bTrace = false;
            }

        if (m_bInitialized)
            {
            DnsUninitializeClass();
            m_bInitialized = false;
            }

        // The disposed flag makes a second Dispose call, or a finalizer run after Dispose, do
        // nothing.
        m_dwLastError = 0;
        m_bDisposed = true;
        }
    }

/// <summary>
/// The Dispose method is called to release all resources allocated for 
/// the current class instance.
/// </summary>
public void Dispose()
    {
    Dispose(true);
	// The finalizer is not needed once the native resources have been released.
	GC.SuppressFinalize(this);
    }

// Process an error condition
private void Error(uint dwError, bool bThrowError, bool bFireEvent)
{
    // If the user explicitly sets an error code, all of the normal
    // processing is skipped and it becomes the current error code
    if (dwError != 0)
    {
        m_dwLastError = dwError;
    }
    else
    {
        m_dwLastError = DnsGetLastError();
    }

    // When the library has not been initialized, an invalid-handle error is reported as
    // NetworkNotInitialized. This tells the caller the real cause is a failed initialization
    // rather than a bad handle.
    if (m_dwLastError == (ERROR_FACILITY | (uint)ErrorCode.InvalidHandle) && !m_bInitialized)
        m_dwLastError = ERROR_FACILITY | (uint)ErrorCode.NetworkNotInitialized;

    // Raw codes carry the facility bits. For example, a timeout arrives as 0x80040000 | 10060, so
    // the cases below include ERROR_FACILITY in their labels. Only a code of exactly zero skips
    // the events.
    if (bFireEvent && m_dwLastError != (uint)ErrorCode.None)
    {
        switch (m_dwLastError)
        {
            case ERROR_FACILITY | (uint)ErrorCode.OperationCanceled:
                this.Fire_OnCancel();
                break;

            case ERROR_FACILITY | (uint)ErrorCode.OperationTimeout:
                this.Fire_OnTimeout();
                break;

            default:
                StringBuilder strError = new StringBuilder(256);
                DnsGetErrorString(m_dwLastError, strError, 256);
                this.Fire_OnError(m_dwLastError, strError.ToString());
                break;
        }
    }

    if (m_dwLastError != (uint)ErrorCode.None && bThrowError)
        throw new DnsClientException((int)m_dwLastError);
}

/// <summary>
/// Normal error path. It raises the cancel, timeout or error event, and it throws only when
/// ThrowError is set.
/// </summary>
private void Error(uint dwError)
    {
    Error(dwError, m_bThrowError, true);
    }

private void Error()
    {
    Error((uint)ErrorCode.None, m_bThrowError, true);
    }

/// <summary>
/// Strict error path. It always throws and raises no events. Property accessors use it because they
/// have no return value that could signal failure.
/// </summary>
private void RaiseError(uint dwError)
    {
    Error(dwError, true, false);
    }

private void RaiseError()
    {
    Error((uint)ErrorCode.None, true, false);
    }

#region Private Data
private bool m_bDisposed;
private bool m_bInitialized;
private uint m_dwLastError;
private uint m_dwOptions;
private bool m_bThrowError;
private bool m_bTrace;
private uint m_dwTraceFlags;
private ThreadingModel m_threadModel;
private IntPtr m_hClient = INVALID_CLIENT;
private string m_strHostAddress = String.Empty;
/// <summary>
/// The arrays are one slot larger than the native maximum. The alias enumeration may append the
/// queried host name after a full list of 255 entries, and that name lands at index 255.
/// </summary>
private string[] m_strHostAliases = new string[dnsMaxHostAliases + 1];
/// <summary>
/// DNS_ERROR here means "not yet enumerated". The count is filled lazily on first access and is
/// reset to DNS_ERROR whenever the host name or address changes.
/// </summary>
private int m_nHostAliases = DNS_ERROR;
private string m_strHostFile = String.Empty;
private string m_strHostName = String.Empty;
private int m_nHostProtocol = (int)ProtocolType.Default;
private string m_strLastError = String.Empty;
private string[] m_strMailExchanges = new string[dnsMaxMailExchanges + 1];
private int m_nMailExchanges = DNS_ERROR;
private int m_nRemotePort = dnsPortDefault;
private int m_nRetries = dnsRetries;
private int m_nTimeout = dnsTimeout;
private string m_strTraceFile = String.Empty;
private string m_strVersion = String.Empty;
#endregion

#region Public Data
/// <summary>
/// The collection of aliases for the current host.
/// </summary>
public readonly HostAliasArray HostAlias;

/// <summary>
/// The collection of mail exchanges for the current host.
/// </summary>
public readonly MailExchangeArray MailExchange;

/// <summary>
/// The collection of name servers used by the resolver.
/// </summary>
public readonly NameServerArray NameServer;
#endregion

// Enumerate host aliases given the current host name
private int EnumHostAliases()
    {
    IntPtr[] lpAlias = new IntPtr[dnsMaxHostAliases + 1];
    String strHostName = String.Empty;
    Boolean bAddress = false;
    Boolean bAliasOwner = false;
    int nAliases = DNS_ERROR;

    // Reset the current host alias count
    m_nHostAliases = DNS_ERROR;

    if (m_strHostName.Length > 0)
        {
        strHostName = m_strHostName;
        }
    else
        {
        // If the host name has not yet been resolved, then there's nothing
        // to do; the host address will resolved as part of the enumeration
        if (m_strHostAddress.Length == 0)
            return 0;

        bAddress = true;
        strHostName = m_strHostAddress;
        }

    // Enumerate the list of host aliases
    nAliases = DnsEnumHostAliases(m_hClient, strHostName, lpAlias, dnsMaxHostAliases);
    if (nAliases == DNS_ERROR)
        {
        RaiseError();
        return 0;
        }

    // Save the host alias count
    m_nHostAliases = nAliases;

    for (int index = 0; index < m_nHostAliases; index++)
        {
        StringBuilder strAlias = new StringBuilder(dnsMaxHostNameLen);
        // lstrcpynW copies at most the given count including the terminating null. With a length
        // of 128, a longer alias is cut to 127 characters.
        CopyString(strAlias, lpAlias[index], (IntPtr)dnsMaxHostNameLen);
        m_strHostAliases[index] = strAlias.ToString();

        // CompareTo is a culture-sensitive, case-sensitive comparison. An alias that differs from
        // the host name only in letter case counts as a different entry, so the name is still
        // appended.
        if (!bAddress && !bAliasOwner && strHostName.CompareTo(m_strHostAliases[index]) == 0)
            bAliasOwner = true;
        }

    // If a host was specified (as opposed to an IP address being
    // specified), add the hostname itself to the array of aliases
    if (!bAddress && !bAliasOwner)
        {
        m_strHostAliases[m_nHostAliases] = strHostName;
        m_nHostAliases++;
        }

    return m_nHostAliases;
    }

// Enumerate mail exchange records for the current host
private int EnumMailExchanges()
    {
    IntPtr[] lpExchange = new IntPtr[dnsMaxMailExchanges + 1];
    int nExchanges = DNS_ERROR;

    // Reset the current exchange record count
    m_nMailExchanges = DNS_ERROR;

    // If the current hostname has not been specified and
    // could not be resolved from the IP address, then there's
    // nothing to do.

    if (m_strHostName.Length == 0)
        return 0;

    // Enumerate the list of mail exchanges
    nExchanges = DnsEnumMailExchanges(m_hClient,
                                      m_strHostName,
                                      lpExchange,
                                      dnsMaxMailExchanges);
    if (nExchanges == DNS_ERROR)
        {
        RaiseError();
        return 0;
        }

    // Save the mail exchange count
    m_nMailExchanges = nExchanges;

    for (int index = 0; index < m_nMailExchanges; index++)
        {
        StringBuilder strExchange = new StringBuilder(dnsMaxHostNameLen);
        CopyString(strExchange, lpExchange[index], (IntPtr)dnsMaxHostNameLen);
        m_strMailExchanges[index] = strExchange.ToString();
        }
    return m_nMailExchanges;
    }

// This event handler is called when the current blocking operation is canceled
// by the client application.
private void Fire_OnCancel()
    {
    if (OnCancel != null)
        OnCancel(this, new EventArgs());
    }

// This event is fired whenever an error occurs, either due to WinSock protocol problems, or
// application errors.
private void Fire_OnError(uint dwError, string strDescription)
    {
    if (OnError != null)
        {
        ErrorEventArgs e = new ErrorEventArgs();
        // Only the low 16 bits reach the event handler. For example, 0x80040000 | 12001 is
        // reported as 12001, which is InvalidLicense.
        e.m_nErrorCode = ((int)dwError & 0xFFFF);
        e.m_strDescription = strDescription;
        OnError(this, e);
        }
    }

// This event is fired when a blocking client operation times out 
private void Fire_OnTimeout()
    {
    if (OnTimeout != null)
        OnTimeout(this, new EventArgs());
    }

#region Class Properties

/// <summary>
/// Gets the current client handle.
/// </summary>
/// <value>An integer value which identifies the client session.</value>
/// <remarks>
/// The <b>Handle</b> property returns the handle used to identify the current client session.
/// If a client session has not been created, the return value is -1.
/// </remarks>
public int Handle
    {
    get
        {
        return (int)m_hClient;
        }
    }

/// <summary>
/// Gets and sets the host address. 
/// </summary>
/// <value>A string which specifies the IP address.</value>
/// <remarks>
/// The <b>HostAddress</b> property specifies the IP address of the host that is to
/// be resolved.
/// </remarks>
public string HostAddress
    {
    get
        {
        return m_strHostAddress;
        }

    set
        {
        InternetAddress ipAddress;

        // Setting an address clears the host name and both cached lists. Aliases and mail
        // exchanges are then enumerated again for the new host on the next access.
        m_strHostAddress = value.Trim();
        m_strHostName = String.Empty;
        m_nHostAliases = DNS_ERROR;
        m_nMailExchanges = DNS_ERROR;

        if (m_strHostAddress.Length > 0)
            {
            // Attempt to convert this to a host name
            ipAddress = new InternetAddress();
            // Family DNS_ADDRESS_NONE lets the parser accept either an IPv4 or an IPv6 literal.
            // Text that is not an address raises an error through RaiseError.
            if (DnsGetAddress(m_strHostAddress, DNS_ADDRESS_NONE, ref ipAddress) == DNS_ERROR)
                RaiseError();

            StringBuilder strHostName = new StringBuilder(dnsMaxHostNameLen);
            // A failed reverse lookup keeps the address and leaves the host name empty. The error
            // is stored for LastError, but no event is raised and nothing is thrown.
            if (DnsGetHostName(m_hClient, m_strHostAddress, strHostName, dnsMaxHostNameLen) == DNS_ERROR)
                {
                m_dwLastError = DnsGetLastError();
                return;
                }

            m_strHostName = strHostName.ToString();
            m_dwLastError = (uint)ErrorCode.None;
            }
        }
    }

/// <summary>
/// Gets the number of host aliases.
/// </summary>
/// <value>An integer value representing the number of aliases.</value>
/// <remarks>
/// The <b>HostAliases</b> property returns the number of aliases available for
/// the current host. To obtain the name of a given alias, use the <see cref="DnsClient.HostAliasArray.this"/>
/// index member.
/// </remarks>
public int HostAliases
    {
    get
        {
        // Reading the count triggers enumeration on first use. A failed enumeration leaves
        // DNS_ERROR in place, which is reported as zero.
        if (m_nHostAliases == DNS_ERROR)
            EnumHostAliases();

        if (m_nHostAliases <= 0)
            return 0;

        return m_nHostAliases;
        }
    }

/// <summary>
/// Gets and sets the host file to be used by the client.
/// </summary>
/// <value>A string which specifies the host file.</value>
/// <remarks>
/// The <b>HostFile</b> property enables you to specify a host file to use when
/// attempting to resolve a host name or IP address. Normally this property is
/// left blank which forces the client to try and locate the host file on the local
/// system and use that file with the name resolution queries. The client first looks
/// at the system setup information and tries to find the host file, failing this it
/// will look for the file in the <b>$BINN/sockets</b> subdirectory under the product
/// installation point.
/// </remarks>
public string HostFile
    {
    get
        {
        StringBuilder strFile;

        if (m_hClient != INVALID_CLIENT)
            {
            strFile = new StringBuilder(dnsMaxFileNameLen);
            // A zero length is treated as failure. A session with no resolvable host file
            // therefore raises an error rather than returning an empty name.
            if (DnsGetHostFile(m_hClient, strFile, dnsMaxFileNameLen) > 0)
                m_strHostFile = strFile.ToString();
            else
                RaiseError();
            }
        return m_strHostFile;
        }

    set
        {
        // Without a session the name is only stored. It is not applied until the next session is
        // created, and the getter then returns this stored value.
        if (m_hClient != INVALID_CLIENT && DnsSetHostFile(m_hClient, value) == DNS_ERROR)
            RaiseError();

        m_strHostFile = value;
        }
    }

/// <summary>
/// Gets the host information for the current host. 
/// </summary>
/// <value>A string which identifies the host.</value>
/// <remarks>
/// The <b>HostInfo</b> property specifies additional information about the host such as the
/// hardware system it is running on and the operating system. The information uses the format
/// defined by RFC 1035, which is usually along the lines of "i386 UNIX".
/// <para>This property is only valid if the <see cref="DnsClient.HostName"/> property has been set.</para>
/// </remarks>
public string HostInfo
    {
    get
        {
        string strInfo = String.Empty;

        if (m_strHostName.Length > 0)
            {
            StringBuilder strHostInfo = new StringBuilder(dnsMaxHostInfo);
            DnsGetHostInfo(m_hClient, m_strHostName, strHostInfo, dnsMaxHostInfo);
            strInfo = strHostInfo.ToString();
            }
        return strInfo;
        }
    }

/// <summary>
/// Gets and sets the host name. 
/// </summary>
/// <value>A string which specifies the name of the host being resolved.</value>
/// <remarks>
/// The <b>HostName</b> property specifies the name of the host that is to
/// be resolved.
/// </remarks>
public string HostName
    {
    get
        {
        return m_strHostName;
        }

    set
        {
        StringBuilder strHostAddress = new StringBuilder(dnsMaxHostAddrLen);
        InternetAddress ipAddress;

        m_strHostName = value.Trim();
        m_strHostAddress = String.Empty;
        m_nHostAliases = DNS_ERROR;
        m_nMailExchanges = DNS_ERROR;

        if (m_strHostName.Length == 0)
            return;

        // See if this is an IP address
        ipAddress = new InternetAddress();
        // A literal address given as a host name is handed to the HostAddress setter. That setter
        // clears this name again and replaces it with the reverse-resolved name, or with an empty
        // string if no name is found.
        if (DnsGetAddress(m_strHostName, DNS_ADDRESS_NONE, ref ipAddress) != DNS_ERROR)
            {
            DnsFormatAddress(ref ipAddress, strHostAddress, dnsMaxHostAddrLen);
            this.HostAddress = strHostAddress.ToString();

            return;
            }

        // A forward lookup failure leaves HostAddress empty. It records the error for LastError
        // only, with no event and no exception.
        if (DnsGetHostAddress(m_hClient,
                              DNS_ADDRESS_NONE,
                              m_strHostName,
                              strHostAddress,
                              dnsMaxHostAddrLen) == DNS_ERROR)
            {
            m_dwLastError = DnsGetLastError();
            return;
            }

        m_strHostAddress = strHostAddress.ToString();
        m_dwLastError = (uint)ErrorCode.None;
        }
    }

/// <summary>
/// Gets and sets the host services protocol.
/// </summary>
/// <value>One of the <see cref="DnsClient.ProtocolType"/> values.</value>
/// <remarks>
/// The <b>HostProtocol</b> property specifies the protocol that should be used
/// when the host services information is enumerated.
/// </remarks>
public ProtocolType HostProtocol
    {
    get
        {
        return (ProtocolType)m_nHostProtocol;
        }

    set
        {
        m_nHostProtocol = (int)value;
        }
    }

/// <summary>
/// Gets the list of services for the current host.
/// </summary>
/// <value>A string value which identifies the host services.</value>
/// <remarks>
/// The <b>HostServices</b> property returns a list of well-known services that a
/// host may provide. Typical services are FTP, HTTP, REXEC and SMTP. This property
/// is only valid if the <see cref="DnsClient.HostName"/> property has been
/// set.
/// </remarks>
public string HostServices
    {
    get
        {
        string strServices = String.Empty;

        if (m_strHostName.Length > 0)
            {
            StringBuilder strData = new StringBuilder(dnsMaxHostInfo);
            DnsGetHostServices(m_hClient,
                               m_strHostName,
                               m_nHostProtocol,
                               strData,
                               dnsMaxHostInfo);
            strServices = strData.ToString();
            }
        return strServices;
        }
    }

/// <summary>
/// Gets the initialized state of this instance of the class.
/// </summary>
/// <value>A boolean value which is true if the class has been successfully initialized.</value>
/// <remarks>
/// The IsInitialized property returns a boolean value which indicates if the control has been
/// successfully initialized. This property should be checked after you attempt to explicitly
/// initialize the control, or before performing any action which might require that it is
/// initialized. If the control was not successfully initialized, check the runtime licensing
/// information for the version deployed on the client system.
/// </remarks>
public bool IsInitialized
    {
    get
        {
        return m_bInitialized;
        }
    }

/// <summary>
/// Gets and sets the client's last error code.
/// </summary>
/// <value>An <see cref="DnsClient.ErrorCode"/> value which specifies the last error code for the current thread.</value>
/// <remarks>
/// The <b>LastError</b> property returns the last error code set in the current thread. The successful
/// return value from an error code depends on the method being called. Those methods that return an
/// integer value will normally return -1 (DNS_ERROR) on failure and 0 on success.
/// <p>Each thread in an application has its own error code so multi-threaded applications should use
/// caution when checking the value of this property. The return value is only meaningful if the previous
/// method call has indicated that an error has occurred.</p>
/// </remarks>
public ErrorCode LastError
    {
    get
        {
        // The facility bits are stripped before the code is cast to the enumeration. For example,
        // 0x80040000 | 10060 reads back as OperationTimeout.
        return (ErrorCode)(m_dwLastError & 0x0000FFFF);
        }

    set
        {
        // The value is passed through the library and read back, so LastError shows whatever code
        // the library actually keeps.
        DnsSetLastError((uint)value);
        m_dwLastError = DnsGetLastError();
        }
    }

/// <summary>
/// Gets the last error as a string.
/// </summary>
/// <value>A string value which specifies the last error encountered by the control.</value>
/// <remarks>
/// The <b>LastErrorString</b> property returns the last error code encountered by the most
/// recent operation as a descriptive string. If the last operation succeeded, the return
/// value will be an empty string.
/// </remarks>
public string LastErrorString
    {
    get
        {
        if (m_dwLastError == (uint)ErrorCode.None)
            {
            m_strLastError = String.Empty;
            }
        else
            {
            StringBuilder strError = new StringBuilder(128);

            // If the library has no text for the code, a generic message with the low 16 bits is
            // built instead. For example, code 0x80040000 | 10060 with no text gives "Unknown
            // error 10060".
            if (DnsGetErrorString(m_dwLastError, strError, 128) > 0)
                m_strLastError = strError.ToString();
            else
                m_strLastError = String.Format("Unknown error {0}", (m_dwLastError & 0xFFFF));
            }
        return m_strLastError;
        }
    }

/// <summary>
/// Gets the local IP address for the current session.
/// </summary>
/// <value>A string which specifies the IP address.</value>
/// <remarks>
/// The <b>LocalAddress</b> property specifies the local IP address of the client.
/// </remarks>
public string LocalAddress
    {
    get
        {
        StringBuilder strAddress = new StringBuilder(dnsMaxHostAddrLen);

        if (DnsGetLocalAddress(m_hClient, 0, strAddress, dnsMaxHostAddrLen) == DNS_ERROR)
            RaiseError();

        return strAddress.ToString();
        }
    }

/// <summary>
/// Gets and sets the local domain name
/// </summary>
/// <value>A string that specifies the local domain name.</value>
/// <remarks>
/// The <b>LocalDomain</b> property returns the default domain name that is appended when
/// resolving a simple host name and when abbreviated name formats are used. For example,
/// if this property is set to "example.com" then a query like "ftp" would be expanded when
/// a host name is resolved to "ftp.example.com". The domain name can be set by the client
/// in order to override the default configuration.
/// </remarks>
public string LocalDomain
    {
    get
        {
        StringBuilder strDomain = new StringBuilder(dnsMaxHostNameLen);

        if (DnsGetLocalDomain(m_hClient, strDomain, dnsMaxHostNameLen) == DNS_ERROR)
            RaiseError();

        return strDomain.ToString();
        }

    set
        {
        if (DnsSetLocalDomain(m_hClient, value) == DNS_ERROR)
            RaiseError();
        }
    }

/// <summary>
/// Gets the local host name for the client.
/// </summary>
/// <value>A string which specifies the local host name.</value>
/// <remarks>
/// The <b>LocalName</b> property specifies the fully qualified local host name.
/// </remarks>
public string LocalName
    {
    get
        {
        StringBuilder strName = new StringBuilder(dnsMaxHostNameLen);

        if (DnsGetLocalName(m_hClient, strName, dnsMaxHostNameLen) == DNS_ERROR)
            RaiseError();

        return strName.ToString();
        }
    }

/// <summary>
/// Gets the number of mail exchanges.
/// </summary>
/// <value>An integer value indicating the number of mail exchanges.</value>
/// <remarks>
/// The <b>MailExchanges</b> property returns the number of mail exchanges available for
/// the current host. To obtain the name of a given exchange, use the <see cref="DnsClient.MailExchangeArray.this"/>
/// index member.
/// </remarks>
public int MailExchanges
    {
    get
        {
        if (m_nMailExchanges == DNS_ERROR)
            EnumMailExchanges();

        if (m_nMailExchanges <= 0)
            return 0;

        return m_nMailExchanges;
        }
    }

/// <summary>
/// Gets and sets the resolver options.
/// </summary>
/// <value>One or more <see cref="DnsClient.DnsOptions"/> enumerated flag values.</value>
/// <remarks>
/// The <b>Options</b> property sets one or more options used when resolving
/// an address or name.
/// </remarks>
public DnsOptions Options
    {
    get
        {
        // Retrieve the current options
        if (m_hClient != INVALID_CLIENT)
            m_dwOptions = DnsGetResolverOptions(m_hClient);

        return (DnsOptions)m_dwOptions;
        }

    set
        {
        // Update the class properties based on the options that were passed in

        m_dwOptions = (uint)value;

        if (m_hClient != INVALID_CLIENT)
            DnsSetResolverOptions(m_hClient, m_dwOptions);

        // The threading model follows the FreeThread bit. Unlike the ThreadModel setter, this does
        // not recreate the handle; the options are only passed to the existing session.
        if ((m_dwOptions & (uint)DnsOptions.FreeThread) == 0)
            m_threadModel = ThreadingModel.SingleThread;
        else
            m_threadModel = ThreadingModel.FreeThread;
        }
    }

/// <summary>
/// Gets and sets the remote service port number.
/// </summary>
/// <value>An integer which specifies the service port number.</value>
/// <remarks>
/// The <b>RemotePort</b> property specifies the remote port the resolver should connect
/// to when sending queries. The default value is 53. To obtain the port number of a service
/// by name, use the <see cref="DnsClient.RemoteService"/> property.
/// </remarks>
public int RemotePort
    {
    get
        {
        return m_nRemotePort;
        }
    set
        {
        // Port 0 is accepted here, but RemoteService then reports no service name for it.
        if (value < 0 || value > 65535)
            throw new ArgumentOutOfRangeException("RemotePort");

        m_nRemotePort = value;
        }
    }

/// <summary>
/// Gets and sets the remote service name.
/// </summary>
/// <value>A string which specifies the service name.</value>
/// <remarks>
/// The <b>RemoteService</b> property specifies the service the resolver should connect
/// to when sending queries. The default value is "domain". To obtain the name of a
/// service port number, use the <see cref="DnsClient.RemotePort"/> property.
/// </remarks>
public string RemoteService
    {
    get
        {
        string strService = String.Empty;

        // Retrieve the service name for the specified port number
        if (m_nRemotePort > 0 && m_nRemotePort <= 65535)
            {
            StringBuilder strName = new StringBuilder(dnsMaxServiceNameLen);
            DnsGetServiceName(m_hClient, m_nRemotePort, dnsProtocolAny, strName, dnsMaxServiceNameLen);
            strService = strName.ToString();
            }
        return strService;
        }

    set
        {
        string strService = value.Trim();
        int nServicePort = 0;

        // An empty service name sets port 0. An unknown name makes the library return DNS_ERROR,
        // which raises an error before the value would be stored.
        if (strService.Length > 0)
            {
            // Retrieve the port number for the specified service name
            nServicePort = DnsGetServicePort(m_hClient, strService, dnsProtocolAny);
            }

        if (nServicePort == DNS_ERROR)
            RaiseError();

        m_nRemotePort = nServicePort;
        }
    }

/// <summary>
/// Gets and sets the retry count.
/// </summary>
/// <value>An integer which specifies the number of retries.</value>
/// <remarks>
/// The <b>Retry</b> property returns the number of times the resolver should attempt to
/// resolve the specified name or address query before failing. The minimum value is 1 and
/// the largest value is 8. By default the resolver tries four times before failing. 
/// </remarks>
public int Retry
    {
    get
        {
        return m_nRetries;
        }

    set
        {
        int nRetries = value;

        // The value is clamped to the range 1 to 8 rather than rejected. For example, 0 becomes 1
        // and 12 becomes 8.
        if (nRetries < dnsMinRetries)
            nRetries = dnsMinRetries;
        else if (nRetries > dnsMaxRetries)
            nRetries = dnsMaxRetries;

        if (DnsSetRetryCount(m_hClient, nRetries) == DNS_ERROR)
            RaiseError();

        m_nRetries = nRetries;
        }
    }


/// <summary>
/// Gets the IP address of the server being used to resolve the query.
/// </summary>
/// <value>A string which specifies the IP address.</value>
/// <remarks>
/// The <b>ServerAddress</b> property specifies the IP address of the name server being queried.
/// </remarks>
public string ServerAddress
    {
    get
        {
        StringBuilder strAddress = new StringBuilder(dnsMaxHostAddrLen);

        DnsGetResolverAddress(m_hClient, strAddress, dnsMaxHostAddrLen);
        return strAddress.ToString();
        }
    }

/// <summary>
/// Gets and sets the client's threading model.
/// </summary>
/// <value>One of the <see cref="DnsClient.ThreadingModel"/> values.</value>
/// <remarks>
/// The <b>ThreadModel</b> property sets the threading model for the client application,
/// specifying whether the application will use the control from one thread, or if it intends
/// on calling on the same object from multiple threads. This property also affects how synchronization
/// will work in the application. If FreeThread is specified, the application can call methods on
/// this instance from multiple threads concurrently. If SingleThread is specified, then calls to
/// specific methods and properties are synchronized to the thread which created the class
/// instance and no other thread may call this instance.
/// </remarks>
public ThreadingModel ThreadModel
    {
    get
        {
        return m_threadModel;
        }

    set
        {
        m_threadModel = value;
        // Any value other than SingleThread is treated as FreeThread, so out-of-range enumeration
        // values still map to a known model.
        if (m_threadModel != ThreadingModel.SingleThread)
            m_threadModel = ThreadingModel.FreeThread;

        switch (m_threadModel)
            {
            case ThreadingModel.SingleThread:
                m_dwOptions &= ~(uint)DnsOptions.FreeThread;
                break;

            case ThreadingModel.FreeThread:
                m_dwOptions |= (uint)DnsOptions.FreeThread;
                break;
            }

        // Recreate the client session handle since the creation flags
        // have changed; this allows the client to use the new threading
        // model without requiring that it reinitialize the control

        if (m_hClient != INVALID_CLIENT)
            {
            DnsAttachThread(m_hClient, 0);
            DnsCloseHandle(m_hClient);
            m_hClient = DnsCreateHandle(m_nTimeout, m_nRetries, m_dwOptions);

            // A failed re-creation leaves no session open and throws.
            if (m_hClient == INVALID_CLIENT)
                RaiseError();

            // The host file set on the old session is applied to the new one.
            if (!String.IsNullOrEmpty(m_strHostFile))
                DnsSetHostFile(m_hClient, m_strHostFile);
            }
        }
    }

/// <summary>
/// Gets and sets a value which controls whether or not errors result in an exception being thrown.
/// </summary>
/// <value>A boolean value which specifies if an exception is thrown by the control.</value>
/// <remarks>
/// The <b>ThrowError</b> property if set to true results in the throwing 
/// of an exception upon any error condition. By default this property is false.
/// </remarks>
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
/// Gets and sets the client timeout period.
/// </summary>
/// <value>An integer value which specifies the timeout period in seconds.</value>
/// <remarks>
/// The <b>Timeout</b> property sets the maximum length of time that the client will
/// wait for a response before failing. By default, the client will wait 15 seconds
/// before timing out and failing. Note that changes to this property only affect
/// the current instance of the client control.
/// </remarks>
public int Timeout
    {
    get
        {
        return m_nTimeout;
        }

    set
        {
        if (DnsSetTimeout(m_hClient, value) == DNS_ERROR)
            RaiseError();

        m_nTimeout = value;
        }
    }

/// <summary>
/// Gets and sets the logging option.
/// </summary>
/// <value>A boolean value that specifies if API calls are being logged.</value>
/// <remarks>
/// The Trace property enables or disables the tracing of client API calls. This
/// property is global for the library and not specific to the instance of the
/// DnsClient class. When trace logging is enabled, all function calls by any
/// thread are recorded to the file specified by the TraceFile property.
/// </remarks>
public bool Trace
    {
    get
        {
        return m_bTrace;
        }
    set
        {
        m_bTrace = value;
        if (m_bTrace == true)
            {
            // DnsEnableTrace returns zero on failure, and the flag is then cleared so that Trace
            // reports the real state.
            if (DnsEnableTrace(m_strTraceFile, m_dwTraceFlags) == (uint)0)
                     m_bTrace = false;
            }
        else DnsDisableTrace();
        }
    }

/// <summary>
/// Gets and sets the file logging option.
/// </summary>
/// <value>A string value that specifies the file name.</value>
/// <remarks>
/// The TraceFile property is the local file to which the API function calls are logged to as
/// part of the tracing mechanism. If only a filename is specified, the file will created in the
/// current working directory. In addition, this property sets the global trace file in the
/// library. This means that all instances of the control will be logged to the same file that
/// is specified by this property. 
/// </remarks>
public string TraceFile
    {
    get
        {
        return m_strTraceFile;
        }
    set
        {
        m_strTraceFile = value;
        if (m_bTrace == true)
            {
            // Tracing is global to the library. It is switched off and on again so that the new
            // file takes effect while tracing is active.
            DnsDisableTrace();
            if (DnsEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                m_bTrace = false;
            }
        }
    }

/// <summary>
/// Gets and sets the trace logging flags.
/// </summary>
/// <value>A value that specifies which logging option will be enabled.</value>
/// <remarks>
/// The TraceFlags property is a DWORD value which specifies what is logged during an APi tracing
/// session. 
/// </remarks>
public TraceOptions TraceFlags
    {
    get
        {
        return ((TraceOptions) m_dwTraceFlags);
        }
    set
        {
        m_dwTraceFlags = (uint)value;
        if (m_bTrace == true)
            {
            // The flags are applied the same way as a new trace file: tracing is disabled and then
            // enabled again with the new value.
            DnsDisableTrace();
            if (DnsEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                m_bTrace = false;
            }
        }
    }

/// <summary>
/// Gets the version of this class library.
/// </summary>
/// <value>A string which specifies the version of the class library.</value>
/// <remarks>
/// The <b>Version</b> property returns a string which uniquely identifies the
/// version of this class library. The value of this property may vary, however
/// it will normally be in the form "version number,build number,date of build",
/// for example "9.0.2233.1031, Built for .NET Framework (x86),  (Jun 19,1999)".
/// Note that the information returned by this property is subject to change and
/// should not be relied on in a released application.
/// </remarks>
public string Version
    {
    get
        {
        // The version string is fetched once and cached. An empty result is fetched again on the
        // next read.
        if (m_strVersion.Length == 0)
            {
            StringBuilder strVersion = new StringBuilder(dnsMaxVerInfoLen);
            if (DnsGetVersionString(strVersion, dnsMaxVerInfoLen) > 0)
                m_strVersion = strVersion.ToString();
            }
        return m_strVersion;
        }
    }
#endregion

#region Class Methods

/// <summary>
/// The <b>AttachThread</b> method allows the current session to be used by a different thread.
/// </summary>
/// <returns>
/// Returns true if the session was successfully attached to the current thread, otherwise the
/// method returns false. If the function fails, client applications may use the <see cref="DnsClient.LastError"/>
/// property to get extended error information.
/// </returns>
/// <remarks>
/// The <b>AttachThread</b> method causes the calling thread to release ownership of the
/// current session and then attach to the session for the calling thread. This allows the
/// client session to be passed from one thread to another; however at any one moment, only
/// one thread will be considered the owner of the handle.
/// </remarks>
public bool AttachThread()
    {
    // DnsAttachThread returns uint.MaxValue on failure. Any other value counts as success.
    if (DnsAttachThread(m_hClient, 0) == uint.MaxValue)
        return false;

    return true;
    }

/// <summary>
/// The <b>Cancel</b> method cancels any outstanding blocking operation in the current thread.
/// </summary>
/// <returns>
/// Returns true if the method was successful, otherwise the method returns false. If the method fails,
/// client applications may use the <see cref="DnsClient.LastError"/> property to get extended error
/// information.
/// </returns>
/// <remarks>
/// The <b>Cancel</b> method cancels any blocking client operation. After calling this
/// method control will return back to the program and the return value from the blocking
/// method will indicate that the operation failed. This method will not close the client connection.
/// </remarks>
public bool Cancel()
    {
    if (DnsCancel(m_hClient) == DNS_ERROR)
        {
        Error();
        return false;
        }
    return true;
    }

/// <summary>
/// The <b>Initialize</b> method initializes the class library, runtime license key and resets the class properties
/// </summary>
/// <param name="licenseKey">
/// The run-time license key that should be used to initialize the control. If this
/// parameter is a null reference or an empty string, no run-time key is validated.
/// </param>
/// <returns>
/// Returns true if the method was successful, otherwise the method returns false. If the method fails,
/// client applications may use the <see cref="DnsClient.LastError"/> property to get extended error
/// information.
/// </returns>
/// <remarks>
/// The <b>Initialize</b> method initializes the control for use by the current instance of the
/// class and creates a new session handle. It is not necessary to call this method because it is
/// called automatically by the class constructor.
/// </remarks>
public bool Initialize(string licenseKey)
    {
    if (m_bDisposed)
        throw new ObjectDisposedException(this.GetType().FullName);

    // Do we need to validate the run-time license?
    if (licenseKey == null)
        licenseKey = String.Empty;

    if (licenseKey.Length > 0)
        {
        uint uiOptions = 0, uiExpires = 0;

        // An invalid key stops initialization before the library is loaded or any session is
        // replaced.
        if (ValidateLicense(licenseKey, ref uiOptions, ref uiExpires) == 0)
            {
            Error(ERROR_FACILITY | (uint)ErrorCode.InvalidLicense);
            return false;
            }
        }

    // The library is initialized at most once per instance. Calling this method again only
    // validates the key and replaces the session.
    if (!m_bInitialized)
        {
        if (DnsInitializeClass(licenseKey, (uint)DnsOptions.None) == 0)
            {
            Error();
            return false;
            }

        m_bInitialized = true;
        }

    if (m_bInitialized)
        {
        // A trace that was requested before initialization is started now. If it fails to start,
        // the flag is cleared.
        if (m_bTrace == true && DnsEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
            m_bTrace = false;

        // Any existing session is closed first, so repeated calls never leave two handles open for
        // this instance.
        if (m_hClient != INVALID_CLIENT)
            {
            DnsAttachThread(m_hClient, 0);
            DnsCloseHandle(m_hClient);
            m_hClient = INVALID_CLIENT;
            }

        // Create the primary client session handle associate that with this instance
        m_hClient = DnsCreateHandle(m_nTimeout, m_nRetries, m_dwOptions);
        // Failure to create the session returns false even though the library itself stays
        // initialized.
        if (m_hClient == INVALID_CLIENT)
            {
            Error();
            return false;
            }

        // A host file set while there was no session is applied to the new one.
        if (!String.IsNullOrEmpty(m_strHostFile))
            DnsSetHostFile(m_hClient, m_strHostFile);
        }
    return m_bInitialized;
    }

/// <summary>
/// The <b>Initialize</b> method initializes the class library, runtime license key and resets the class properties
/// </summary>
/// <returns>
/// Returns true if the method was successful, otherwise the method returns false. If the method fails,
/// client applications may use the <see cref="DnsClient.LastError"/> property to get extended error
/// information.
/// </returns>
/// <remarks>
/// The <b>Initialize</b> method initializes the control for use by the current instance of the
/// class, using the run-time license key specified in the calling assembly. If the class has
/// already been initialized, the method returns true.
/// </remarks>
public bool Initialize()
    {
    if (m_bDisposed)
        throw new ObjectDisposedException(this.GetType().FullName);

    // Unlike the overload that takes a key, this one does nothing if the instance is already
    // initialized.
    if (m_bInitialized)
        return true;

    // Look for any runtime attributes that have been defined for the current
    // assembly or version information. If attributes have been defined, it
    // may be necessary to validate a run-time license in order to instantiate
    // the class and call the component's methods 
    Assembly objAssembly = Assembly.GetCallingAssembly();

    // Check for the run-time library license attribute and
    // if it is defined, use that for the runtime license key
    RuntimeLicenseAttribute objLicAttr = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(objAssembly, typeof(DnsClient.RuntimeLicenseAttribute));
    string strRuntimeKey = String.Empty;

    if (objLicAttr != null)
        strRuntimeKey = objLicAttr.LicenseKey;

    // A missing attribute yields an empty key, which initializes the library without license
    // validation.
    return Initialize(strRuntimeKey);
    }


/// <summary>
/// The <b>MatchHost</b> compares a host name using wildcard and CIDR address formats
/// </summary>
/// <param name="hostName">A string which specifies the host name.</param>
/// <param name="hostMask">A string which specifies the host or address mask.</param>
/// <param name="resolve">
/// Resolve the host mask using DNS to obtain additional addresses that match the host name.
/// This resolves the name using the system resolver for additional system specific behavior.
/// </param>
/// <returns>
/// Returns true if the host name matches the host mask, otherwise the method returns false.
/// </returns>
/// <remarks>
/// The <b>MatchHost</b> method compares the host name specified by the first parameter
/// using the host mask specified by the second parameter. The host mask may be a specific
/// host name, IP address, wildcarded name or CIDR address bit mask. The following are all
/// examples of valid host masks:
/// <list type="table">
/// <item><term>example.com</term></item>
/// <item><term>ftp.example.com</term></item>
/// <item><term>*.example.com</term></item>
/// <item><term>*ample.com</term></item>
/// <item><term>203.0.113.0/24</term></item>
/// <item><term>203.0.*.10</term></item>
/// </list>
/// </remarks>
public bool MatchHost(string hostName, string hostMask, bool resolve)
    {
    int result;

    // Both strings are required. An empty mask is passed through to the library as it stands.
    if (hostName == null || hostMask == null)
        throw new ArgumentNullException();

    result = DnsMatchHostName(m_hClient, hostName, hostMask, resolve);
    // Any nonzero result from the library counts as a match.
    return (result == 0) ? false : true;
    }

/// <summary>
/// The <b>MatchHost</b> compares a host name using wildcard and CIDR address formats
/// </summary>
/// <param name="hostName">A string which specifies the host name.</param>
/// <param name="hostMask">A string which specifies the host or address mask.</param>
/// <returns>
/// Returns true if the host name matches the host mask, otherwise the method returns false.
/// </returns>
/// <remarks>
/// The <b>MatchHost</b> method compares the host name specified by the first parameter
/// using the host mask specified by the second parameter. The host mask may be a specific
/// host name, IP address, wildcarded name or CIDR address bit mask. The following are all
/// examples of valid host masks:
/// <list type="table">
/// <item><term>example.com</term></item>
/// <item><term>ftp.example.com</term></item>
/// <item><term>*.example.com</term></item>
/// <item><term>*ample.com</term></item>
/// <item><term>203.0.113.0/24</term></item>
/// <item><term>203.0.*.10</term></item>
/// </list>
/// </remarks>
public bool MatchHost(string hostName, string hostMask)
    {
    return MatchHost(hostName, hostMask, false);
    }

/// <summary>
/// The <b>Query</b> method queries the name server for the specified record type.
/// </summary>
/// <param name="hostName">A string which specifies the canonical name of the resource
/// to be queried.</param>
/// <param name="recordType">Specifies the type of record to query. One of the <see cref="DnsClient.RecordType"/>
/// enumerated types.</param>
/// <param name="recordData">A string which returns the record data for the specified name query.</param>
/// <returns>
/// Returns true if the method was successful, otherwise the method returns false. If the method fails,
/// client applications may use the <see cref="DnsClient.LastError"/> property to get extended error
/// information. If the requested data does not exist, this method will return true and
/// the recordData parameter will be an empty string.
/// </returns>
/// <remarks>
/// The <b>Query</b> method will attempt to retrieve the indicated record from the
/// name server. This method may only be used to retrieve standard Internet resource
/// record types.
/// </remarks>
public bool Query(string hostName, RecordType recordType, ref string recordData)
    {
    int nResult;
    StringBuilder strData;

    if (hostName == null)
        throw new ArgumentNullException();

    strData = new StringBuilder(dnsMaxRecordLen);

    // The output is cleared before the query, so a failed call leaves an empty string rather than
    // an earlier value.
    recordData = String.Empty;

    nResult = DnsGetRecord(m_hClient, hostName, (int)recordType, strData, dnsMaxRecordLen);

    if (nResult == DNS_ERROR)
    {
        Error();
        return false;
    }

    // A zero-length result means the record does not exist. This is still reported as success,
    // with empty data.
    if (nResult > 0)
        recordData = strData.ToString();

    return true;
    }

/// <summary>
/// The <b>Reset</b> method resets the local properties and settings to their default values
/// </summary>
/// <remarks>
/// This method resets the state of the control. It will cause all pending blocking calls for that
/// client to fail with the error ERROR_OPERATION_CANCELED. All client properties and options will
/// be reset to their default values, with the exception of the runtime licensing key. Your client
/// should be prepared to handle this error gracefully. In all cases, when a blocking client is
/// canceled, the client should assume that the only safe operation that can be
/// performed is to close the client.
/// </remarks>
public void Reset()
    {
    if (m_hClient != INVALID_CLIENT)
        {
        // The handle is closed here and replaced below by a new one created from the default
        // settings.
        DnsAttachThread(m_hClient, 0);
        DnsCloseHandle(m_hClient);
        }

    if (m_bTrace == true)
        DnsDisableTrace();

    // Initialize the simple properties to their default values
    m_strHostAddress = String.Empty;
    m_nHostAliases = DNS_ERROR;
    m_strHostFile = String.Empty;
    m_strHostName = String.Empty;
    m_nHostProtocol = (int)ProtocolType.Default;
    m_dwLastError = (uint)ErrorCode.None;
    m_strLastError = String.Empty;
    m_nMailExchanges = DNS_ERROR;
    m_dwOptions = (uint)DnsOptions.None;
    m_nRemotePort = dnsPortDefault;
    m_nRetries = dnsRetries;
    m_bThrowError = false;
    m_nTimeout = dnsTimeout;
    m_bTrace = false;
    m_strTraceFile = String.Empty;
    m_dwTraceFlags = (uint)0;

    // Look for any runtime attributes that have been defined for the current
    // assembly or version information. If attributes have been defined, it
    // may be necessary to validate a run-time license in order to instantiate
    // the class and call the component's methods 
    Assembly objAssembly = Assembly.GetCallingAssembly();

    // Check for the ThreadModelAttribute in the current assembly, if
    // defined, use that to set the default threading model for the class
    ThreadModelAttribute objAttribute = (ThreadModelAttribute)Attribute.GetCustomAttribute(objAssembly,
                                        typeof(DnsClient.ThreadModelAttribute));
    // Reset falls back to SingleThread when the calling assembly has no attribute, so a model set
    // earlier at run time is discarded.
    if (objAttribute != null)
        m_threadModel = (ThreadingModel)objAttribute.ThreadModel;
    else
        m_threadModel = ThreadingModel.SingleThread;

    if (m_threadModel == ThreadingModel.FreeThread)
        m_dwOptions |= (uint)DnsOptions.FreeThread;

    // Recreate the client handle based on the updated information,
    // associate it with the client object instance

    m_hClient = DnsCreateHandle(m_nTimeout, m_nRetries, m_dwOptions);
    if (m_hClient == INVALID_CLIENT)
        Error();
    }

/// <summary>
/// The <b>Resolve</b> method resolves a canonical name to an IP address
/// </summary>
/// <param name="hostName">A string which specifies the host name.</param>
/// <param name="hostAddress">A string which returns the IP address for the specified host name.</param>
/// <returns>
/// Returns true if the method was successful, otherwise the method returns false. If the method fails,
/// client applications may use the <see cref="DnsClient.LastError"/> property to get extended error
/// information.
/// </returns>
/// <remarks>
/// The <b>Resolve</b> method attempts to resolve a host name using the
/// name server. If the hostName parameter contains an IP address, the
/// address is returned in its formatted form.
/// </remarks>
public bool Resolve(string hostName, ref string hostAddress)
    {
    StringBuilder strHostAddress;
    InternetAddress ipAddress;

    if (hostName == null)
        throw new ArgumentNullException();

    strHostAddress = new StringBuilder(dnsMaxHostAddrLen);

    ipAddress = new InternetAddress();
    if (DnsGetAddress(hostName, DNS_ADDRESS_NONE, ref ipAddress) != DNS_ERROR)
        {
        DnsFormatAddress(ref ipAddress, strHostAddress, dnsMaxHostAddrLen);
        }
    else
    {
        if (DnsGetHostAddress(m_hClient,
                              DNS_ADDRESS_NONE,
                              hostName,
                              strHostAddress,
                              dnsMaxHostAddrLen) == DNS_ERROR)
            {
            Error();
            return false;
            }
    }
    // The out value is assigned only on success. On failure the caller's string is left as it was.
    hostAddress = strHostAddress.ToString();
    return true;
}

/// <summary>
/// The <b>Uninitialize</b> method uninitializes the class library by releasing its reference on the currently loaded shared library.
/// </summary>
/// <remarks>
/// The <b>Uninitialize</b> method uninitializes the control and resets the class properties. This method
/// should only be called when you want to explicitly release the resources allocated for this instance of
/// the control. Normally it is not required to call this method when the application has finished using
/// the control.
/// </remarks>
public void Uninitialize()
    {
    // The handle, tracing and library reference are released only if initialization had succeeded.
    // The property values below are reset in either case.
    if (m_bInitialized)
        {
        if (m_hClient != INVALID_CLIENT)
            {
            DnsAttachThread(m_hClient, 0);
            DnsCloseHandle(m_hClient);
            m_hClient = INVALID_CLIENT;
            }

        if (m_bTrace == true)
            {
            DnsDisableTrace();
            m_bTrace = false;
            }

        DnsUninitializeClass();
        m_bInitialized = false;
        }

    // Initialize the simple properties to their default values
    m_strHostAddress = String.Empty;
    m_nHostAliases = DNS_ERROR;
    m_strHostFile = String.Empty;
    m_strHostName = String.Empty;
    m_nHostProtocol = (int)ProtocolType.Default;
    m_dwLastError = (uint)ErrorCode.None;
    m_strLastError = String.Empty;
    m_nMailExchanges = DNS_ERROR;
    m_dwOptions = (uint)DnsOptions.None;
    m_nRemotePort = dnsPortDefault;
    m_nRetries = dnsRetries;
    m_bThrowError = false;
    m_nTimeout = dnsTimeout;
    m_bTrace = false;
    m_strTraceFile = String.Empty;
    m_dwTraceFlags = (uint)0;

    if (m_threadModel == ThreadingModel.FreeThread)
        m_dwOptions |= (uint)DnsOptions.FreeThread;
    }
#endregion

#region Class Events

/// <summary>
/// The <b>OnCancel</b> event is fired when the current blocking operation is canceled.
/// </summary>
public event EventHandler OnCancel;

/// <summary>
/// The <b>OnError</b> event is fired whenever an error occurs during a client operation.
/// </summary>
public event OnErrorEventHandler OnError;

/// <summary>
/// The <b>OnTimeout</b> event is fired when the client timeout period has been exceeded waiting for a response
/// </summary>
public event EventHandler OnTimeout;
#endregion

#region Class Definitions

/// <summary>
/// The RuntimeLicenseAttribute class specifies the product runtime license key 
/// that should be used at runtime instead of the global compiled license key.
/// </summary>
[global::System.AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
public class RuntimeLicenseAttribute : Attribute
    {
    /// <summary>
    /// Initialize a new instance of the <see cref="RuntimeLicenseAttribute"/> class.
    /// </summary>
    public RuntimeLicenseAttribute(String licenseKey)
        {
        // A null key leaves the default empty key, which means no run-time validation takes place.
        if (licenseKey != null)
            m_strLicenseKey = licenseKey.Trim();
        }

    /// <summary>
    /// The runtime license key.
    /// </summary>
    public String LicenseKey
        {
        get
            {
            return m_strLicenseKey;
            }
        set
            {
            if (value == null)
                {
                m_strLicenseKey = String.Empty;
                return;
                }

            m_strLicenseKey = value.Trim();
            }
        }

    // Private member data
    private String m_strLicenseKey = String.Empty;
    }

/// <summary>
/// The ThreadModelAttribute class specifies the threading model the application
/// uses with regards to working with the control
/// </summary>
[global::System.AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
public class ThreadModelAttribute : Attribute
    {
    /// <summary>
    /// Initialize a new instance of the <see cref="ThreadModelAttribute"/> class.
    /// </summary>
    public ThreadModelAttribute(ThreadModelAttribute.Model threadModel)
        {
        m_threadModel = threadModel;
        // Any model other than SingleThread is stored as FreeThread.
        if (m_threadModel != ThreadModelAttribute.Model.SingleThread)
            m_threadModel = ThreadModelAttribute.Model.FreeThread;
        }

    /// <summary>
    /// The threading model used with the control
    /// </summary>
    public ThreadModelAttribute.Model ThreadModel
        {
        get
            {
            return m_threadModel;
            }
        set
            {
            m_threadModel = value;
            if (m_threadModel != ThreadModelAttribute.Model.SingleThread)
                m_threadModel = ThreadModelAttribute.Model.FreeThread;
            }
        }

    /// <summary>
    /// The Model enumeration specifies the threading model the
    /// application uses for this control
    /// </summary>
    public enum Model
        {
        /// <summary>
        /// Single Thread
        /// </summary>
        SingleThread = 0,
        /// <summary>
        /// Free Thread
        /// </summary>
        FreeThread = 1
        }

    // Private member data
    private ThreadModelAttribute.Model m_threadModel;
    }

/// <summary>
/// The HostAliasArray class implements an indexed collection of host aliases for a
/// specificed host or address.
/// </summary>
public class HostAliasArray
    {
    private readonly DnsClient dnsClient;

    /// <summary>
    /// Initialize a new instance of the <see cref="HostAliasArray"/> class.
    /// </summary>
    internal HostAliasArray(DnsClient objClient)
        {
        dnsClient = objClient;
        }

    /// <summary>
    /// The indexed element of the host alias array.
    /// </summary>
    public string this[int index]
    {
        get
        {
            string strValue = String.Empty;

            if (dnsClient.m_nHostAliases == DNS_ERROR)
                dnsClient.EnumHostAliases();

            // An index equal to the count is allowed and returns an empty string. Only negative
            // indexes or indexes beyond the count throw.
            if (index < 0 || index > dnsClient.m_nHostAliases)
                throw new IndexOutOfRangeException();

            if (index < dnsClient.m_nHostAliases)
                strValue = dnsClient.m_strHostAliases[index];

            return strValue;
        }
    }

    /// <summary>
    /// The number of elements in the host alias array.
    /// </summary>
    public int Count
    {
        get
        {
            if (dnsClient.m_nHostAliases == DNS_ERROR)
                dnsClient.EnumHostAliases();

            if (dnsClient.m_nHostAliases <= 0)
                return 0;

            return dnsClient.m_nHostAliases;
        }
    }
} // HostAliasArray

/// <summary>
/// The MailExchangeArray class implements an indexed collection of mail exchange
/// records for a specificed domain.
/// </summary>
public class MailExchangeArray
{
    private readonly DnsClient dnsClient;

    /// <summary>
    /// Initialize a new instance of the <see cref="MailExchangeArray"/> class.
    /// </summary>
    internal MailExchangeArray(DnsClient objControl)
    {
        dnsClient = objControl;
    }

    /// <summary>
    /// The indexed element of the mail exchange array.
    /// </summary>
    public string this[int index]
    {
        get
        {
            string strValue = String.Empty;

            if (dnsClient.m_nMailExchanges == DNS_ERROR)
                dnsClient.EnumMailExchanges();

            // As with aliases, an index equal to the count returns an empty string instead of
            // throwing.
            if (index < 0 || index > dnsClient.m_nMailExchanges)
                throw new IndexOutOfRangeException();

            if (index < dnsClient.m_nMailExchanges)
                strValue = dnsClient.m_strMailExchanges[index];

            return strValue;
        }
    }

    /// <summary>
    /// The number of elements in the mail exchange array.
    /// </summary>
    public int Count
    {
        get
        {
            if (dnsClient.m_nMailExchanges == DNS_ERROR)
                dnsClient.EnumMailExchanges();

            if (dnsClient.m_nMailExchanges <= 0)
                return 0;

            return dnsClient.m_nMailExchanges;
        }
    }
} // MailExchangeArray

/// <summary>
/// The NameServerArray class implements an indexed collection of IP addresses
/// of servers to query for a specificed host name or address.
/// </summary>
public class NameServerArray
{
    private readonly DnsClient dnsClient;

    /// <summary>
    /// Initialize a new instance of the <see cref="NameServerArray"/> class.
    /// </summary>
    internal NameServerArray(DnsClient objControl)
    {
        dnsClient = objControl;
    }

    /// <summary>
    /// The indexed element of the name server array.
    /// </summary>
    public string this[int index]
    {
        get
        {
            // The server table has a fixed four slots, numbered 0 to 3, whatever the number of
            // servers actually registered.
            if (index < 0 || index >= dnsMaxNameServers)
                throw new IndexOutOfRangeException();

            StringBuilder strAddress = new StringBuilder(dnsMaxHostAddrLen);

            if (DnsClient.DnsGetServerAddress(dnsClient.m_hClient,
                                            index,
                                            strAddress,
                                            dnsMaxHostAddrLen) == DNS_ERROR)
                dnsClient.RaiseError();

            return strAddress.ToString();
        }

        set
        {
            if (index < 0 || index >= dnsMaxNameServers)
                throw new IndexOutOfRangeException();

            // The server is registered with the RemotePort value current at the time of
            // assignment.
            if (DnsClient.DnsRegisterServer(dnsClient.m_hClient,
                                           index,
                                           value.Trim(),
                                           dnsClient.m_nRemotePort) == DNS_ERROR)
                dnsClient.RaiseError();
        }
    }

    /// <summary>
    /// The number of elements in the name server array.
    /// </summary>
    public int Count
    {
        get
        {
            // Always four, the number of slots, not the number of servers configured.
            return dnsMaxNameServers;
        }
    }
} // NameServerArray

    /// <summary>
    /// The ErrorEventArgs class contains the information passed with the error event.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Holds only the low 16 bits of the library code, so it can be cast directly to ErrorCode.
        /// </summary>
        internal int m_nErrorCode;

        /// <summary>
        /// Error code returned by control
        /// </summary>
        public ErrorCode Error
        {
            get { return (ErrorCode)m_nErrorCode; }
        }

        /// <summary>
        /// Error description
        /// </summary>
        public string Description
        {
            get { return m_strDescription; }
        }
        internal string m_strDescription = String.Empty;
    } // ErrorEventArgs

    /// <summary>
    /// The OnErrorEventHandler delegate defines the format of the error
    /// notification event raised when an exception condition occurs.
    /// </summary>
    public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);

/// <summary>
/// Resolver options enumerated type
/// </summary>
/// <remarks>
/// The <b>DnsOptions</b> enumerated type is used to specify a bitmask when creating
/// a DNS session. It is also used when setting and retrieving resolver options.
/// It supports the following options:
/// <list type="table">
/// <item><term><b>Default</b></term></item>
/// <item><term><b>None</b></term></item>
/// <item><term><b>Promote</b></term></item>
/// <item><term><b>Rotate</b></term></item>
/// <item><term><b>AuthOnly</b></term></item>
/// <item><term><b>Primary</b></term></item>
/// <item><term><b>NoRecurse</b></term></item>
/// <item><term><b>NoSearch</b></term></item>
/// <item><term><b>NoSuffix</b></term></item>
/// <item><term><b>NoNameCheck</b></term></item>
/// <item><term><b>FreeThread</b></term></item>
/// </list>
/// </remarks>
[Flags]
public enum DnsOptions
    {
    /// <summary>
    /// Default resolver options 
    /// </summary>
    Default                         = 0x0000,
    /// <summary>
    /// No resolver options 
    /// </summary>
    None                            = 0x0000,
    /// <summary>
    /// Promote retries as primary name server 
    /// </summary>
    Promote                         = 0x0001,
    /// <summary>
    /// Rotate through name servers when retrying 
    /// </summary>
    Rotate                          = 0x0002,
    /// <summary>
    /// Authoritative response required
    /// </summary>
    AuthOnly                        = 0x0004,
    /// <summary>
    /// Primary name server required 
    /// </summary>
    Primary                         = 0x0008,
    /// <summary>
    /// No name server recursion
    /// </summary>
    NoRecurse                       = 0x0010,
    /// <summary>
    /// No name search using host aliases 
    /// </summary>
    NoSearch                        = 0x0020,
    /// <summary>
    /// No suffix search on dotless names 
    /// </summary>
    NoSuffix                        = 0x0040,
    /// <summary>
    /// Skip name validity check 
    /// </summary>
    NoNameCheck                     = 0x0080,
    /// <summary>
    /// Free-threading 
    /// </summary>
    FreeThread                      = 0x80000,
    /// <summary>
    /// Default resolver options 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionDefault                   = 0x0000,
    /// <summary>
    /// No resolver options 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionNone                      = 0x0000,
    /// <summary>
    /// Promote retries as primary name server 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionPromote                   = 0x0001,
    /// <summary>
    /// Rotate through name servers when retrying 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionRotate                    = 0x0002,
    /// <summary>
    /// Authoritative response required
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionAuthOnly                  = 0x0004,
    /// <summary>
    /// Primary name server required 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionPrimary                   = 0x0008,
    /// <summary>
    /// No name server recursion
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionNoRecurse                 = 0x0010,
    /// <summary>
    /// No name search using host aliases 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionNoSearch                  = 0x0020,
    /// <summary>
    /// No suffix search on dotless names 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionNoSuffix                  = 0x0040,
    /// <summary>
    /// Skip name validity check 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionNoNameCheck               = 0x0080,
    /// <summary>
    /// Free-threading 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    optionFreeThread                = 0x80000
    }

/// <summary>
/// Native protocol type enumeration 
/// </summary>
public enum ProtocolType
    {
    /// <summary>
    /// Default protocol type 
    /// </summary>
    Default                         = dnsProtocolDefault,
    /// <summary>
    /// Transmission Control Protocol 
    /// </summary>
    Tcp                             = dnsProtocolTcp,
    /// <summary>
    /// Unreliable Datagram Protocol 
    /// </summary>
    Udp                             = dnsProtocolUdp,
    /// <summary>
    /// Transmission Control Protocol 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    protocolTCP                     = dnsProtocolTcp,
    /// <summary>
    /// User Datagram Protocol 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    protocolUDP                     = dnsProtocolUdp,
    /// <summary>
    /// Default protocol type 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    protocolDefault                 = dnsProtocolDefault
    }

/// <summary>
/// Resource record types enumeration 
/// </summary>
public enum RecordType
    {
    /// <summary>
    /// No record type specified 
    /// </summary>
    None                            = 0,
    /// <summary>
    /// IPv4 host address record 
    /// </summary>
    IPv4Address                     = 1,
    /// <summary>
    /// Authoritative name server record 
    /// </summary>
    Nameserver                      = 2,
    /// <summary>
    /// Canonical host name record 
    /// </summary>
    HostAlias                       = 5,
    /// <summary>
    /// Authority record 
    /// </summary>
    Authority                       = 6,
    /// <summary>
    /// Well-known services record 
    /// </summary>
    Services                        = 11,
    /// <summary>
    /// Pointer to host name record 
    /// </summary>
    Pointer                         = 12,
    /// <summary>
    /// Host information record 
    /// </summary>
    HostInfo                        = 13,
    /// <summary>
    /// Mail box information record 
    /// </summary>
    MailboxInfo                     = 14,
    /// <summary>
    /// Mail exchange record 
    /// </summary>
    MailExchange                    = 15,
    /// <summary>
    /// Text information record 
    /// </summary>
    Text                            = 16,
    /// <summary>
    /// Person record 
    /// </summary>
    Person                          = 17,
    /// <summary>
    /// X.25 number recrord 
    /// </summary>
    X25                             = 19,
    /// <summary>
    /// ISDN number record 
    /// </summary>
    Isdn                            = 20,
    /// <summary>
    /// Route through record 
    /// </summary>
    Route                           = 21,
    /// <summary>
    /// IPv6 host address record 
    /// </summary>
    IPv6Address                     = 28,
    /// <summary>
    /// Location record 
    /// </summary>
    Location                        = 29,
    /// <summary>
    /// UINFO record 
    /// </summary>
    UserInfo                        = 100,
    /// <summary>
    /// UID record 
    /// </summary>
    UserId                          = 101,
    /// <summary>
    /// GID record 
    /// </summary>
    GroupId                         = 102,
    /// <summary>
    /// No record type specified 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordNone                      = 0,
    /// <summary>
    /// IPv4 host address record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordAddress                   = 1,
    /// <summary>
    /// Authoritative name server record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordNS                        = 2,
    /// <summary>
    /// Canonical host name record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordCNAME                     = 5,
    /// <summary>
    /// Authority record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordSOA                       = 6,
    /// <summary>
    /// Well-known services record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordWKS                       = 11,
    /// <summary>
    /// Pointer to host name record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordPTR                       = 12,
    /// <summary>
    /// Host information record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordHINFO                     = 13,
    /// <summary>
    /// Mail box information record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordMINFO                     = 14,
    /// <summary>
    /// Mail exchange record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordMX                        = 15,
    /// <summary>
    /// Text information record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordTXT                       = 16,
    /// <summary>
    /// Person record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordRP                        = 17,
    /// <summary>
    /// X.25 number recrord 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordX25                       = 19,
    /// <summary>
    /// ISDN number record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordISDN                      = 20,
    /// <summary>
    /// Route through record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordRT                        = 21,
    /// <summary>
    /// IPv6 host address record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordAAAA                      = 28,
    /// <summary>
    /// Location record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordLOC                       = 29,
    /// <summary>
    /// UINFO record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordUINFO                     = 100,
    /// <summary>
    /// UID record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordUID                       = 101,
    /// <summary>
    /// GID record 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    recordGID                       = 102
    }

/// <summary>
/// Threading model enumeration
/// </summary>
public enum ThreadingModel
    {
    /// <summary>
    /// Single Thread
    /// </summary>
    SingleThread                    = 0,
    /// <summary>
    /// Free Thread
    /// </summary>
    FreeThread                      = 1,
    /// <summary>
    /// Single Thread
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    modelSingleThread               = 0,
    /// <summary>
    /// Free Thread
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    modelFreeThread                 = 1
    }

// Error codes
/// <summary>
/// Error code enumeration
/// </summary>
public enum ErrorCode
    {
    /// <summary>
    /// No error condition
    /// </summary>
    None                            = 0,
    /// <summary>
    /// Invalid handle
    /// </summary>
    NotHandleOwner                  = 10001,
    /// <summary>
    /// The specified file could not be found
    /// </summary>
    FileNotFound                    = 10002,
    /// <summary>
    /// The specified file could not be created
    /// </summary>
    FileNotCreated                  = 10003,
    /// <summary>
    /// The operation has been cancelled
    /// </summary>
    OperationCanceled               = 10004,
    /// <summary>
    /// An invalid file type was specified
    /// </summary>
    InvalidFileType                 = 10005,
    /// <summary>
    /// An invalid device was specified
    /// </summary>
    InvalidDevice                   = 10006,
    /// <summary>
    /// Too many parameters were specified
    /// </summary>
    TooManyParameters               = 10007,
    /// <summary>
    /// An invalid file name has been specified
    /// </summary>
    InvalidFileName                 = 10008,
    /// <summary>
    /// An invalid file handle has been specified
    /// </summary>
    InvalidFileHandle               = 10009,
    /// <summary>
    /// An error occurred reading from the specified file
    /// </summary>
    FileReadFailed                  = 10010,
    /// <summary>
    /// An error occurred writing to the specified file
    /// </summary>
    FileWriteFailed                 = 10011,
    /// <summary>
    /// The application has exhausted available system memory
    /// </summary>
    OutOfMemory                     = 10012,
    /// <summary>
    /// Access to the specified resource is denied
    /// </summary>
    AccessDenied                    = 10013,
    /// <summary>
    /// An invalid parameter has been passed to the function
    /// </summary>
    InvalidParameter                = 10014,
    /// <summary>
    /// The system clipboard is currently unavailable
    /// </summary>
    ClipboardUnavailable            = 10015,
    /// <summary>
    /// The system clipboard is empty or does not contain the requested information
    /// </summary>
    ClipboardEmpty                  = 10016,
    /// <summary>
    /// The specified file has no contents
    /// </summary>
    FileEmpty                       = 10017,
    /// <summary>
    /// The specified file already exists
    /// </summary>
    FileExists                      = 10018,
    /// <summary>
    /// The end of the file has been reached
    /// </summary>
    EndOfFile                       = 10019,
    /// <summary>
    /// The specified device could not be located
    /// </summary>
    DeviceNotFound                  = 10020,
    /// <summary>
    /// The specified directory could not be found
    /// </summary>
    DirectoryNotFound               = 10021,
    /// <summary>
    /// An invalid memory buffer has been supplied
    /// </summary>
    InvalidBuffer                   = 10022,
    /// <summary>
    /// The supplied memory buffer is too small
    /// </summary>
    BufferTooSmall                  = 10023,
    /// <summary>
    /// The maximum number of handles has been allocated
    /// </summary>
    NoHandles                       = 10024,
    /// <summary>
    /// The specified handle is in non-blocking mode
    /// </summary>
    OperationWouldBlock             = 10035,
    /// <summary>
    /// A blocking operation is currently in progress
    /// </summary>
    OperationInProgress             = 10036,
    /// <summary>
    /// The specified operation has already been attempted
    /// </summary>
    AlreadyInProgress               = 10037,
    /// <summary>
    /// An invalid handle has been specified
    /// </summary>
    InvalidHandle                   = 10038,
    /// <summary>
    /// An invalid network address was specified
    /// </summary>
    InvalidAddress                  = 10039,
    /// <summary>
    /// The given network address or port number is invalid
    /// </summary>
    InvalidSize                     = 10040,
    /// <summary>
    /// An invalid network protocol has been specified
    /// </summary>
    InvalidProtocol                 = 10041,
    /// <summary>
    /// The specified network protocol is not available
    /// </summary>
    ProtocolNotAvailable            = 10042,
    /// <summary>
    /// The specified network protocol is not supported
    /// </summary>
    ProtocolNotSupported            = 10043,
    /// <summary>
    /// The specified network host or service is not supported
    /// </summary>
    SocketNotSupported              = 10044,
    /// <summary>
    /// The specified socket option is invalid.
    /// </summary>
    InvalidOption                   = 10045,
    /// <summary>
    /// The network protocol family is invalid.
    /// </summary>
    ProtocolFamily                  = 10046,
    /// <summary>
    /// The specified network protocol address is invalid
    /// </summary>
    ProtocolAddress                 = 10047,
    /// <summary>
    /// The specified network protocol address is already in use
    /// </summary>
    AddressInUse                    = 10048,
    /// <summary>
    /// The specified network protocol address is unavailable
    /// </summary>
    AddressUnavailable              = 10049,
    /// <summary>
    /// The requested network is unavailable
    /// </summary>
    NetworkUnavailable              = 10050,
    /// <summary>
    /// The requested network host cannot be reached
    /// </summary>
    NetworkUnreachable              = 10051,
    /// <summary>
    /// The connection has been reset by the network
    /// </summary>
    NetworkReset                    = 10052,
    /// <summary>
    /// The network connection has been terminated
    /// </summary>
    ConnectionAborted               = 10053,
    /// <summary>
    /// The network connection has been reset
    /// </summary>
    ConnectionReset                 = 10054,
    /// <summary>
    /// No network buffer space is available
    /// </summary>
    OutOfBuffers                    = 10055,
    /// <summary>
    /// The specified network handle is already connected
    /// </summary>
    AlreadyConnected                = 10056,
    /// <summary>
    /// The specified network handle is not connected
    /// </summary>
    NotConnected                    = 10057,
    /// <summary>
    /// The network connection has been shutdown
    /// </summary>
    ConnectionShutdown              = 10058,
    /// <summary>
    /// The network operation has timed out
    /// </summary>
    OperationTimeout                = 10060,
    /// <summary>
    /// The network connection has been refused
    /// </summary>
    ConnectionRefused               = 10061,
    /// <summary>
    /// The specified host is unavailable
    /// </summary>
    HostUnavailable                 = 10064,
    /// <summary>
    /// The specified host is unreachable
    /// </summary>
    HostUnreachable                 = 10065,
    /// <summary>
    /// There are too many processes using the Windows Sockets API
    /// </summary>
    TooManyProcesses                = 10067,
    /// <summary>
    /// There are too many threads using the Windows Sockets API
    /// </summary>
    TooManyThreads                  = 10069,
    /// <summary>
    /// There are too many connections using the Windows Sockets API
    /// </summary>
    TooManySessions                 = 10070,
    /// <summary>
    /// An unexpected internal error occurred
    /// </summary>
    InternalFailure                 = 10082,
    /// <summary>
    /// The network subsystem is unavailable
    /// </summary>
    NetworkNotReady                 = 10091,
    /// <summary>
    /// The Windows Sockets API version number is invalid
    /// </summary>
    InvalidVersion                  = 10092,
    /// <summary>
    /// Windows Sockets API support has not been initialized
    /// </summary>
    NetworkNotInitialized           = 10093,
    /// <summary>
    /// The network connection has been closed
    /// </summary>
    RemoteShutdown                  = 10101,
    /// <summary>
    /// The specified host name is invalid
    /// </summary>
    InvalidHostName                 = 11001,
    /// <summary>
    /// The specified host cannot be found
    /// </summary>
    HostNameNotFound                = 11002,
    /// <summary>
    /// The specified host name server could not be found
    /// </summary>
    HostNameRefused                 = 11003,
    /// <summary>
    /// The specified host name could not be resolved
    /// </summary>
    HostNameNotResolved             = 11004,
    /// <summary>
    /// Software license key is invalid or has expired
    /// </summary>
    InvalidLicense                  = 12001,
    /// <summary>
    /// This product is not licensed to perform this operation
    /// </summary>
    ProductNotLicensed              = 12002,
    /// <summary>
    /// The requested feature is not supported by the server
    /// </summary>
    NotImplemented                  = 12003,
    /// <summary>
    /// The local hostname cannot be determined
    /// </summary>
    UnknownLocalhost                = 12004,
    /// <summary>
    /// The specified host name or address is invalid
    /// </summary>
    InvalidHostAddress              = 12005,
    /// <summary>
    /// The specified port number is invalid
    /// </summary>
    InvalidServicePort              = 12006,
    /// <summary>
    /// The specified service name is invalid
    /// </summary>
    InvalidServiceName              = 12007,
    /// <summary>
    /// The specified client event is invalid
    /// </summary>
    InvalidEventId                  = 12008,
    /// <summary>
    /// Unable to switch the handle to blocking mode
    /// </summary>
    OperationNotBlocking            = 12009,
    /// <summary>
    /// The security library has not been initialized.
    /// </summary>
    SecurityNotInitialized          = 12101,
    /// <summary>
    /// The security context could not be established.
    /// </summary>
    SecurityContext                 = 12102,
    /// <summary>
    /// The security credentials could not be established.
    /// </summary>
    SecurityCredentials             = 12103,
    /// <summary>
    /// The local or remote certificate could not be validated.
    /// </summary>
    SecurityCertificate             = 12104,
    /// <summary>
    /// An error occurred decrypting the data using the security library.
    /// </summary>
    SecurityDecryption              = 12105,
    /// <summary>
    /// An error occurred encrypting the data using the security library.
    /// </summary>
    SecurityEncryption              = 12106,
    /// <summary>
    /// The requested operation is not supported by the server
    /// </summary>
    OperationNotSupported           = 12201,
    /// <summary>
    /// The requested protocol version is not supported by the server
    /// </summary>
    InvalidProtocolVersion          = 12202,
    /// <summary>
    /// No response was returned by the server
    /// </summary>
    NoServerResponse                = 12203,
    /// <summary>
    /// The server returned an invalid or unrecognized response
    /// </summary>
    InvalidServerResponse           = 12204,
    /// <summary>
    /// The client was unable to interpret the response from the server
    /// </summary>
    UnexpectedServerResponse        = 12205,
    /// <summary>
    /// The server was unable to complete the transaction
    /// </summary>
    ServerTransactionFailed         = 12206,
    /// <summary>
    /// The service is unavailable - server is out of memory or handles
    /// </summary>
    ServiceUnavailable              = 12207,
    /// <summary>
    /// The service is unavailable - server is shutting down
    /// </summary>
    ServiceNotReady                 = 12208,
    /// <summary>
    /// The client failed to resynchronize with the server
    /// </summary>
    ServerResyncFailed              = 12209,
    /// <summary>
    /// An error occurred reading data from the network adapter
    /// </summary>
    NetworkAdapter                  = 12251,
    /// <summary>
    /// The resource record type is invalid
    /// </summary>
    InvalidRecordType               = 12252,
    /// <summary>
    /// The resource record name is invalid
    /// </summary>
    InvalidRecordName               = 12253,
    /// <summary>
    /// The resource record data is invalid
    /// </summary>
    InvalidRecordData               = 12254,
    /// <summary>
    /// No error condition
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNone                       = 0,
    /// <summary>
    /// Invalid handle
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNotHandleOwner             = 10001,
    /// <summary>
    /// The specified file could not be found
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorFileNotFound               = 10002,
    /// <summary>
    /// The specified file could not be created
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorFileNotCreated             = 10003,
    /// <summary>
    /// The operation has been cancelled
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorOperationCanceled          = 10004,
    /// <summary>
    /// An invalid file type was specified
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidFileType            = 10005,
    /// <summary>
    /// An invalid device was specified
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidDevice              = 10006,
    /// <summary>
    /// Too many parameters were specified
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorTooManyParameters          = 10007,
    /// <summary>
    /// An invalid file name has been specified
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidFileName            = 10008,
    /// <summary>
    /// An invalid file handle has been specified
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidFileHandle          = 10009,
    /// <summary>
    /// An error occurred reading from the specified file
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorFileReadFailed             = 10010,
    /// <summary>
    /// An error occurred writing to the specified file
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorFileWriteFailed            = 10011,
    /// <summary>
    /// The application has exhausted available memory
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorOutOfMemory                = 10012,
    /// <summary>
    /// Access to the specified resource is denied
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorAccessDenied               = 10013,
    /// <summary>
    /// An invalid parameter has been passed to the function
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidParameter           = 10014,
    /// <summary>
    /// The system clipboard is currently unavailable
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorClipboardUnavailable       = 10015,
    /// <summary>
    /// The system clipboard is empty or does not contain the requested information
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorClipboardEmpty             = 10016,
    /// <summary>
    /// The specified file has no contents
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorFileEmpty                  = 10017,
    /// <summary>
    /// The specified file already exists
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorFileExists                 = 10018,
    /// <summary>
    /// The end of the file has been reached
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorEndOfFile                  = 10019,
    /// <summary>
    /// The specified device could not be located
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorDeviceNotFound             = 10020,
    /// <summary>
    /// The specified directory could not be found
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorDirectoryNotFound          = 10021,
    /// <summary>
    /// An invalid memory buffer has been supplied
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidBuffer              = 10022,
    /// <summary>
    /// The supplied memory buffer is too small
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorBufferTooSmall             = 10023,
    /// <summary>
    /// The maximum number of handles has been allocated
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNoHandles                  = 10024,
    /// <summary>
    /// The specified handle is in non-blocking mode
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorOperationWouldBlock        = 10035,
    /// <summary>
    /// A blocking operation is currently in progress
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorOperationInProgress        = 10036,
    /// <summary>
    /// The specified operation has already been attempted
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorAlreadyInProgress          = 10037,
    /// <summary>
    /// An invalid handle has been specified
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidHandle              = 10038,
    /// <summary>
    /// An invalid network address was specified
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidAddress             = 10039,
    /// <summary>
    /// The either address or port number is not valid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidSize                = 10040,
    /// <summary>
    /// An invalid network protocol has been specified
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidProtocol            = 10041,
    /// <summary>
    /// The specified network protocol is not available
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorProtocolNotAvailable       = 10042,
    /// <summary>
    /// The network protocol is not supported
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorProtocolNotSupported       = 10043,
    /// <summary>
    /// The specified network host or service is not supported
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorSocketNotSupported         = 10044,
    /// <summary>
    /// The specified socket option is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidOption              = 10045,
    /// <summary>
    /// The network protocol family is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorProtocolFamily             = 10046,
    /// <summary>
    /// The specified network protocol address is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorProtocolAddress            = 10047,
    /// <summary>
    /// The specified network protocol address is already in use
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorAddressInUse               = 10048,
    /// <summary>
    /// The specified network protocol address is unavailable
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorAddressUnavailable         = 10049,
    /// <summary>
    /// The requested network is unavailable
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNetworkUnavailable         = 10050,
    /// <summary>
    /// The requested network host cannot be reached
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNetworkUnreachable         = 10051,
    /// <summary>
    /// The connection has been reset by the network
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNetworkReset               = 10052,
    /// <summary>
    /// The network connection has been terminated
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorConnectionAborted          = 10053,
    /// <summary>
    /// The network connection has been reset
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorConnectionReset            = 10054,
    /// <summary>
    /// No network buffer space is available
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorOutOfBuffers               = 10055,
    /// <summary>
    /// The specified network handle is already connected
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorAlreadyConnected           = 10056,
    /// <summary>
    /// The specified network handle is not connected
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNotConnected               = 10057,
    /// <summary>
    /// The network connection has been shudown
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorConnectionShutdown         = 10058,
    /// <summary>
    /// The network operation has timed out
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorOperationTimeout           = 10060,
    /// <summary>
    /// The network connection has been refused
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorConnectionRefused          = 10061,
    /// <summary>
    /// The specified host is unavailable
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorHostUnavailable            = 10064,
    /// <summary>
    /// The specified host is unreachable
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorHostUnreachable            = 10065,
    /// <summary>
    /// Too many processes are using the socket library
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorTooManyProcesses           = 10067,
    /// <summary>
    /// Too many threads are using the socket library
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorTooManyThreads             = 10069,
    /// <summary>
    /// Too many sockets are currently in use
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorTooManySessions            = 10070,
    /// <summary>
    /// An internal error occurred
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInternalFailure            = 10082,
    /// <summary>
    /// The network subsystem is unavailable
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNetworkNotReady            = 10091,
    /// <summary>
    /// An invalid version number was specified
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidVersion             = 10092,
    /// <summary>
    /// Unable to use the network library
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNetworkNotInitialized      = 10093,
    /// <summary>
    /// The network connection has been closed
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorRemoteShutdown             = 10101,
    /// <summary>
    /// The specified host is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidHostName            = 11001,
    /// <summary>
    /// Authoritative host not found
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorHostNameNotFound           = 11002,
    /// <summary>
    /// Nonauthoritative host not found
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorHostNameRefused            = 11003,
    /// <summary>
    /// The specified host name is valid - but no data record of the requested type exists
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorHostNameNotResolved        = 11004,
    /// <summary>
    /// Software license key is invalid or has expired
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidLicense             = 12001,
    /// <summary>
    /// This product is not licensed to perform this operation
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorProductNotLicensed         = 12002,
    /// <summary>
    /// The requested feature has not been implemented
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNotImplemented             = 12003,
    /// <summary>
    /// The localhost host name could not be located
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorUnknownLocalhost           = 12004,
    /// <summary>
    /// The specified network host address is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidHostAddress         = 12005,
    /// <summary>
    /// The specified port number is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidServicePort         = 12006,
    /// <summary>
    /// The requested service name is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidServiceName         = 12007,
    /// <summary>
    /// The specified client event is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidEventId             = 12008,
    /// <summary>
    /// Unable to switch the socket handle to blocking mode
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorOperationNotBlocking       = 12009,
    /// <summary>
    /// The secure connection library has not been initialized. This error is
    /// returned if the application attempts to establish a secure connection
    /// without providing the security certificate.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorSecurityNotInitialized     = 12101,
    /// <summary>
    /// The application was unable to establish a security context for the secure session.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorSecurityContext            = 12102,
    /// <summary>
    /// The secure connection library was not provided with the required security credentials
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorSecurityCredentials        = 12103,
    /// <summary>
    /// The certificate is invalid, does not exist or could not be validated
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorSecurityCertificate        = 12104,
    /// <summary>
    /// An error occurred decrypting data for the secure session
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorSecurityDecryption         = 12105,
    /// <summary>
    /// An error occurred encrypting data for the secure session
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorSecurityEncryption         = 12106,
    /// <summary>
    /// The requested operation is not supported
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorOperationNotSupported      = 12201,
    /// <summary>
    /// The requested protocol version is not supported
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidProtocolVersion     = 12202,
    /// <summary>
    /// The remote host did not respond to the request
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNoServerResponse           = 12203,
    /// <summary>
    /// The remote host returned an invalid response
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidServerResponse      = 12204,
    /// <summary>
    /// The remote host returned an unexpected response
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorUnexpectedServerResponse   = 12205,
    /// <summary>
    /// The server was unable to complete the transaction
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorServerTransactionFailed    = 12206,
    /// <summary>
    /// The service is unavailable, try again later
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorServiceUnavailable         = 12207,
    /// <summary>
    /// The service is not ready, try again later
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorServiceNotReady            = 12208,
    /// <summary>
    /// The client was unable to resynchronize
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorServerResyncFailed         = 12209,
    /// <summary>
    /// An error has occurred while reading from the network adapter
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorNetworkAdapter             = 12251,
    /// <summary>
    /// The record type is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidRecordType          = 12252,
    /// <summary>
    /// The record name is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidRecordName          = 12253,
    /// <summary>
    /// The record data is invalid
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    errorInvalidRecordData          = 12254
    }

/// <summary>
/// Tracing option flags
/// </summary>
[Flags]
public enum TraceOptions
    {
    /// <summary>
    /// Log client connection information
    /// </summary>
    Info                            = 0x00000000,
    /// <summary>
    /// Log connection errors
    /// </summary>
    Error                           = 0x00000001,
    /// <summary>
    /// Log connection warnings
    /// </summary>
    Warning                         = 0x00000002,
    /// <summary>
    /// Dump binary data for client calls
    /// </summary>
    HexDump                         = 0x00000004,
    /// <summary>
    /// Truncate binary data
    /// </summary>
    Truncate                        = 0x00000008,
    /// <summary>
    /// Trace process execution
    /// </summary>
    Process                         = 0x00001000,
    /// <summary>
    /// Log all client calls
    /// </summary>
    Default                         = 0x00000004,
    /// <summary>
    /// Record client connection information
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    traceInfo                       = 0x00000000,
    /// <summary>
    /// Log connection errors
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    traceError                      = 0x00000001,
    /// <summary>
    /// Log connection warnings
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    traceWarning                    = 0x00000002,
    /// <summary>
    /// Dump binary data for client calls
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    traceHexDump                    = 0x00000004,
    /// <summary>
    /// Truncate binary data
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    traceTruncate                   = 0x00000008,
    /// <summary>
    /// Trace process execution
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    traceProcess                    = 0x00001000,
    /// <summary>
    /// Log all client calls
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    traceDefault                    = 0x00000004
    }
#endregion

/// <summary>
/// The field order and the 16-byte inline array must match the structure the native library reads
/// and writes. Sixteen bytes holds an IPv6 address, so an IPv4 address uses only part of the array.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
private struct InternetAddress
{
    /// Internet Protocol family
    public int ipFamily;
    /// Internet Protocol address
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] ipNumber;
} // InternetAddress
}
}
