/* InternetDialer.DialerStatus.cs

   CS Wrapper class for ValnoVan
*/

using System;
using System.ComponentModel;

namespace ValnoVan {
public partial class InternetDialer : IDisposable {

/// <summary>
/// Status codes for the dialer, each pinned to an explicit integer. An int cast to DialerStatus
/// keeps its number. An int that matches no member, such as 24 or 0x1004, still casts without
/// error, but ToString then returns only the digits. Each of the 30 short names has a
/// "status"-prefixed twin with the same value, so the enum has 60 names over 30 distinct values.
/// </summary>
public enum DialerStatus 
{
    /// <summary>
    /// This is the only negative value. A zero-initialized DialerStatus field reads as OpenPort,
    /// not Unused, so Unused must be assigned explicitly to mean "no status".
    /// </summary>
    Unused                              = -1,
    /// <summary>
    /// From OpenPort through SubEntryDisconnected the values run 0 to 23 with no gaps, so a check
    /// like 0 &lt;= (int)s &amp;&amp; (int)s &lt;= 23 selects exactly these 24 members.
    /// </summary>
    OpenPort                            = 0,
    PortOpened                          = 1,
    ConnectDevice                       = 2,
    DeviceConnected                     = 3,
    AllDevicesConnected                 = 4,
    Authenticate                        = 5,
    AuthNotify                          = 6,
    AuthRetry                           = 7,
    AuthCallback                        = 8,
    AuthChangePassword                  = 9,
    AuthProject                         = 10,
    AuthLinkSpeed                       = 11,
    AuthAck                             = 12,
    ReAuthenticate                      = 13,
    Authenticated                       = 14,
    PrepareForCallback                  = 15,
    WaitForModemReset                   = 16,
    WaitForCallback                     = 17,
    Projected                           = 18,
    StartAuthentication                 = 19,
    CallbackComplete                    = 20,
    LogonNetwork                        = 21,
    SubEntryConnected                   = 22,
    SubEntryDisconnected                = 23,
    /// <summary>
    /// A second block starts at 0x1000 (4096) and holds four values, 0x1000 to 0x1003. They lie far
    /// above 23, so the 0 to 23 range check above excludes them.
    /// </summary>
    Interactive                         = 0x1000,
    RetryAuthentication                 = 0x1001,
    CallbackSetByCaller                 = 0x1002,
    PasswordExpired                     = 0x1003,
    /// <summary>
    /// Connected (0x2000, 8192) and Disconnected (0x2001) are the two highest values and form their
    /// own block apart from the 0x1000 group.
    /// </summary>
    Connected                           = 0x2000,
    Disconnected                        = 0x2001,

    /// <summary>
    /// From here on, each name is an alias of the short member with the same number, so
    /// DialerStatus.statusConnected == DialerStatus.Connected is true. Obsolete makes any use raise
    /// a compiler warning, and EditorBrowsable Never hides the name from code completion. Because
    /// the constants are equal, a switch cannot list both a name and its twin as case labels.
    /// ToString on a shared value may return either name.
    /// </summary>
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusUnused                        = -1,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusOpenPort                      =  0,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusPortOpened                    =  1,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusConnectDevice                 =  2,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusDeviceConnected               =  3,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAllDevicesConnected           =  4,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAuthenticate                  =  5,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAuthNotify                    =  6,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAuthRetry                     =  7,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAuthCallback                  =  8,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAuthChangePassword            =  9,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAuthProject                   =  10,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAuthLinkSpeed                 =  11,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAuthAck                       =  12,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusReAuthenticate                =  13,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusAuthenticated                 =  14,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusPrepareForCallback            =  15,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusWaitForModemReset             =  16,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusWaitForCallback               =  17,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusProjected                     =  18,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusStartAuthentication           =  19,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusCallbackComplete              =  20,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusLogonNetwork                  =  21,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusSubEntryConnected             =  22,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusSubEntryDisconnected          =  23,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusInteractive                   =  0x1000,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusRetryAuthentication           =  0x1001,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusCallbackSetByCaller           =  0x1002,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusPasswordExpired               =  0x1003,
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusConnected                     =  0x2000,
    /// <summary>
    /// This is the last alias. Enum.Parse on "statusDisconnected" or "Disconnected" yields the same
    /// 0x2001 value.
    /// </summary>
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    statusDisconnected                  =  0x2001
}
}}
