/*
 * Public operations of a dial-up dialer built on Windows Remote Access Service calls: licence
 * setup, loading, saving, editing, renaming and deleting phonebook entries, hanging up, and
 * resetting all state. The entry operations first check m_bLicensed, then most resolve an empty
 * entry name to m_strEntryName and an empty phonebook to null. They then call RAS and report
 * failures through Error, and most reload the phonebook list on success. LoadEntry copies an
 * entry's RAS properties into the m_ fields, and SaveEntry writes those fields back; m_bModified
 * marks in-memory edits still unsaved. Nested collection classes expose connections, devices, name
 * servers and phonebook entries through the owning dialer's fields and methods.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ValnoVan
{
    public partial class InternetDialer : IDisposable
    {
        /// <summary>
        /// Deletes an entry from the selected phonebook, or from the default one when
        /// m_strPhoneBook is empty. A null or empty name falls back to the current entry name; if
        /// that is empty too, CannotFindPhonebookEntry is raised. On success the phonebook list is
        /// reloaded.
        /// </summary>
        public bool DeleteEntry(string entryName)
        {
            string strEntry = entryName;
            string strPhoneBook = null;
            uint dwError = 0;

            if (!m_bLicensed)
            {
                Error((uint)ErrorCode.ProductNotLicensed);
                return false;
            }

            if (strEntry == null || strEntry.Length == 0)
            {
                if (m_strEntryName.Length == 0)
                {
                    Error((uint)ErrorCode.CannotFindPhonebookEntry);
                    return false;
                }
                strEntry = m_strEntryName;
            }

            if (m_strPhoneBook.Length > 0)
            {
                strPhoneBook = m_strPhoneBook;
            }

            // On failure the RAS result code goes straight to Error, so callers see the system
            // error number rather than an ErrorCode value.
            dwError = RasDeleteEntry(strPhoneBook, strEntry);
            if (dwError != 0)
            {
                Error(dwError);
                return false;
            }

            // The outcome also depends on the reload: a delete that worked still returns false if
            // LoadPhoneBook does.
            return LoadPhoneBook();
        }

        /// <summary>
        /// Deletes the current entry; with m_strEntryName empty this ends in
        /// CannotFindPhonebookEntry through the overload's fallback.
        /// </summary>
        public bool DeleteEntry()
        {
            return DeleteEntry(m_strEntryName);
        }

        /// <summary>
        /// Hangs up m_hConnection, waits up to five seconds for RAS to release the handle, removes
        /// a pending temporary entry and clears connection state. With no open handle it returns
        /// true at once, leaving the temporary entry alone and firing no event.
        /// </summary>
        public bool Disconnect()
        {
            uint dwError = 0;
            bool bStatus = false;

            if (m_hConnection == IntPtr.Zero)
            {
                return true;
            }

            dwError = RasHangUp(m_hConnection);

            if (dwError == 0)
            {
                RASCONNSTATUS rasStatus = new RASCONNSTATUS();
                MSG msgInternet = new MSG();
                IntPtr hConnection;
                uint dwWaitTimer;

                // The handle is copied before m_hConnection is cleared so the wait loop below can
                // still poll it.
                hConnection = m_hConnection;
                // GetTickCount counts milliseconds, so the deadline lies 5000 ms after the
                // hang-up.
                dwWaitTimer = GetTickCount() + 5000;
                // Handle and status are cleared before messages are pumped below, so handlers
                // dispatched during the wait already see no open connection.
                m_hConnection = IntPtr.Zero;
                m_nStatusCode = (int)DialerStatus.Unused;

                UpdateTimer(false);

                while (GetTickCount() < dwWaitTimer)
                {
                    // Pumps the thread's message queue while waiting; WM_QUIT or WM_DESTROY sets
                    // the deadline to now, so the outer loop ends after this pass.
                    while (PeekMessage(ref msgInternet, IntPtr.Zero, 0, 0, PM_REMOVE) != 0)
                    {
                        if (msgInternet.message == WM_QUIT || msgInternet.message == WM_DESTROY)
                        {
                            dwWaitTimer = GetTickCount();
                            break;
                        }

                        TranslateMessage(ref msgInternet);
                        DispatchMessage(ref msgInternet);
                    }

                    // dwSize must be set before each RasGetConnectStatus call;
                    // ERROR_INVALID_HANDLE means RAS has released the connection, which ends the
                    // wait early.
                    rasStatus.dwSize = (uint)Marshal.SizeOf(rasStatus);

                    if (RasGetConnectStatus(hConnection, ref rasStatus) == ERROR_INVALID_HANDLE)
                    {
                        break;
                    }

                    // Sleeping 10 ms between polls keeps the loop from spinning at full CPU.
                    Sleep(10);
                }

                // The hang-up counts as successful even when the five seconds run out with the
                // handle still valid.
                bStatus = true;
            }

            // m_strTempEntry names an entry to remove at disconnect; it is deleted from
            // m_strTempBook, or from the default phonebook when that is empty, whether or not the
            // hang-up worked, and the delete's result is ignored.
            if (m_strTempEntry.Length > 0)
            {
                string strPhoneBook = null;

                if (m_strTempBook != null && m_strTempBook.Length > 0)
                {
                    strPhoneBook = m_strTempBook;
                }

                RasDeleteEntry(strPhoneBook, m_strTempEntry);

                // If the current entry was that entry (compared case-insensitively), its name is
                // cleared so later calls don't fall back to a deleted entry.
                if (String.Compare(m_strEntryName, m_strTempEntry, true) == 0)
                {
                    m_strEntryName = string.Empty;
                }

                m_strTempBook = string.Empty;
                m_strTempEntry = string.Empty;
            }

            // Freeing the cached list and zeroing m_nEntries makes the next PhoneBookEntryArray
            // access reload the phonebook.
            if (m_lpEntries != IntPtr.Zero)
            {
                LocalFree(m_lpEntries);
                m_lpEntries = IntPtr.Zero;
            }

            m_bConnected = false;
            m_hConnection = IntPtr.Zero;
            m_dwConnectSpeed = 0;
            m_nEntries = 0;
            m_dwExpires = 0;
            m_dwLastError = 0;
            m_strInternetAddress = string.Empty;
            m_strServerAddress = string.Empty;
            m_nStatusCode = (int)DialerStatus.Unused;

            UpdateTimer(true);

            // OnDisconnect fires only when RasHangUp succeeded. A failed hang-up is reported once
            // the state above is cleaned up, and the method returns false.
            if (bStatus)
                Fire_OnDisconnect();
            else
                Error(dwError);

            return bStatus;
        }

        /// <summary>
        /// Opens the system entry dialog for an entry, falling back to the current entry name, in
        /// the selected or default phonebook, then refreshes in-memory state and the phonebook
        /// list.
        /// </summary>
        public bool EditEntry(string entryName)
        {
            RASENTRYDLG rasDialog = new RASENTRYDLG();
            string strEntry = entryName;
            string strPhoneBook = null;
            int nError = 0;

            if (!m_bLicensed)
            {
                Error((uint)ErrorCode.ProductNotLicensed);
                return false;
            }

            if (strEntry == null || strEntry.Length == 0)
            {
                if (m_strEntryName.Length == 0)
                {
                    Error((uint)ErrorCode.CannotFindPhonebookEntry);
                    return false;
                }
                strEntry = m_strEntryName;
            }

            if (m_strPhoneBook.Length > 0)
            {
                strPhoneBook = m_strPhoneBook;
            }

            // The struct size goes into dwSize before the call, and the dialog gets no owner
            // window.
            rasDialog.dwSize = (uint)Marshal.SizeOf(rasDialog);
            rasDialog.hwndOwner = IntPtr.Zero;
            rasDialog.dwFlags = 8;

            // A nonzero return means the user completed the dialog; zero means cancel or failure,
            // told apart by dwError.
            nError = RasEntryDlg(strPhoneBook, strEntry, ref rasDialog);

            if (nError != 0)
            {
                // With no current entry, the name left in the dialog's szEntry becomes current.
                if (m_strEntryName.Length == 0)
                {
                    m_strEntryName = rasDialog.szEntry;
                }

                // Fields are reloaded only when the edited entry is the current one, compared
                // case-insensitively.
                if (String.Compare(strEntry, m_strEntryName, true) == 0)
                {
                    LoadEntry(strEntry);
                }
            }
            else if (rasDialog.dwError != 0)
            {
                Error(rasDialog.dwError);
                return false;
            }

            // Reached on success and also on a plain cancel, because a cancel leaves dwError zero.
            return LoadPhoneBook();
        }

        /// <summary>
        /// Validates a licence key and sets m_bLicensed; a null key counts as empty. Throws
        /// ObjectDisposedException once the object is disposed.
        /// </summary>
        public bool Initialize(string licenseKey)
        {
            if (m_bDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            if (licenseKey == null)
            {
                licenseKey = string.Empty;
            }

            // Validation runs when not yet licensed, or when a non-empty key is given even though
            // already licensed; an already licensed object called with an empty key returns true
            // without any check.
            if (m_bLicensed == false || licenseKey.Length > 0)
            {
                // ValidateLicense returns zero on failure and fills the options and expiry fields
                // through ref; on failure the parameterless Error overload reports it and
                // m_bLicensed keeps its previous value.
                if (ValidateLicense(licenseKey, ref m_dwLicenseOptions, ref m_dwLicenseExpires) == 0)
                {
                    Error();
                    return false;
                }
                m_bLicensed = true;
            }
            return m_bLicensed;
        }

        /// <summary>
        /// Returns true at once when licensed; otherwise takes the key from a
        /// RuntimeLicenseAttribute on the calling assembly and hands it to Initialize(string), with
        /// an empty key when the attribute is absent.
        /// </summary>
        public bool Initialize()
        {
            if (m_bDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            if (m_bLicensed)
            {
                return true;
            }

            // GetCallingAssembly yields the assembly that called this method, so the attribute
            // must sit on the caller's assembly.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetCallingAssembly();
            RuntimeLicenseAttribute licenseAttribute = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(assembly,
                                                                        typeof(RuntimeLicenseAttribute));
            string strLicenseKey = string.Empty;
            if (licenseAttribute != null)
            {
                strLicenseKey = licenseAttribute.LicenseKey;
            }

            return Initialize(strLicenseKey);
        }

        /// <summary>
        /// Assembly-level attribute carrying a licence key, trimmed of surrounding whitespace both
        /// on construction and on assignment.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
        public class RuntimeLicenseAttribute : Attribute
        {
            public RuntimeLicenseAttribute(string licenseKey)
            {
                // A null key keeps the empty default, and the setter maps null to empty too, so
                // LicenseKey never returns null.
                if (licenseKey != null)
                {
                    m_strLicenseKey = licenseKey.Trim();
                }
            }

            public string LicenseKey
            {
                get { return m_strLicenseKey; }
                set
                {
                    if (value == null)
                    {
                        m_strLicenseKey = string.Empty;
                    }
                    else
                    {
                        m_strLicenseKey = value.Trim();
                    }
                }
            }

            private string m_strLicenseKey = string.Empty;
        }

        /// <summary>
        /// Reads an entry's dial parameters, credentials and RAS properties into the dialer's
        /// fields and makes it the current entry.
        /// </summary>
        public bool LoadEntry(string entryName)
        {
            RASENTRY rasEntry = new RASENTRY();
            RASDIALPARAMS rasDialParams = new RASDIALPARAMS();
            RASCREDENTIALS rasCredentials = new RASCREDENTIALS();
            IntPtr lpData = IntPtr.Zero;
            string strPhoneBook = null;
            string strEntry = entryName;
            int nPassword = 0;
            uint dwData = 0;
            uint dwError = 0;

            if (!m_bLicensed)
            {
                Error((uint)ErrorCode.ProductNotLicensed);
                return false;
            }

            if (strEntry == null || strEntry.Length == 0)
            {
                if (m_strEntryName == null || m_strEntryName.Length == 0)
                {
                    Error((uint)ErrorCode.CannotFindPhonebookEntry);
                    return false;
                }
                strEntry = m_strEntryName;
            }

            // A named phonebook is used only on the NT platform; elsewhere null selects the
            // default phonebook.
            if (m_osVersion.dwPlatformId == VER_PLATFORM_WIN32_NT && m_strPhoneBook.Length > 0)
            {
                strPhoneBook = m_strPhoneBook;
            }

            // Only ERROR_INVALID_NAME counts as a missing entry here; other return codes are not
            // treated as errors.
            dwError = RasValidateEntryName(strPhoneBook, strEntry);
            if (dwError == ERROR_INVALID_NAME)
            {
                Error((uint)ErrorCode.CannotFindPhonebookEntry);
                return false;
            }

            // Unsaved edits to a different current entry are written before switching, and the
            // save's result is ignored; reloading the same entry instead discards its edits.
            if (m_bModified && m_strEntryName.Length > 0 && String.Compare(strEntry, m_strEntryName, true) != 0)
            {
                SaveEntry(m_strEntryName);
            }

            // The name becomes current before the reads below, so it stays current even if one of
            // them fails.
            m_strEntryName = strEntry;

            rasDialParams.dwSize = (uint)Marshal.SizeOf(rasDialParams);
            rasDialParams.szEntryName = strEntry;

            // nPassword reports whether a saved password came back; without one the password field
            // is emptied.
            if ((dwError = RasGetEntryDialParams(strPhoneBook, ref rasDialParams, ref nPassword)) != 0)
            {
                Error(dwError);
                return false;
            }

            m_strPhoneNumber = string.Empty;
            m_strCallbackNumber = rasDialParams.szCallbackNumber;
            m_strUserName = rasDialParams.szUserName;
            m_strUserDomain = rasDialParams.szDomain;
            m_strPassword = (nPassword != 0) ? rasDialParams.szPassword : string.Empty;

            rasCredentials.dwSize = (uint)Marshal.SizeOf(rasCredentials);
            rasCredentials.dwMask = RASCM_UserName | RASCM_Password | RASCM_Domain;

            // Credentials, when available, override the user name, domain and password from the
            // dial parameters; a failure here is not reported.
            if ((dwError = RasGetCredentials(strPhoneBook, strEntry, ref rasCredentials)) == 0)
            {
                m_strUserName = rasCredentials.szUserName;
                m_strUserDomain = rasCredentials.szDomain;
                m_strPassword = rasCredentials.szPassword;
            }

            // Two-step size query: the call with no buffer reports the needed size in dwData
            // through ERROR_BUFFER_TOO_SMALL, then a zeroed LocalAlloc buffer of that size is
            // filled.
            dwError = RasGetEntryProperties(strPhoneBook, strEntry, IntPtr.Zero, ref dwData, IntPtr.Zero, IntPtr.Zero);

            if (dwError == ERROR_BUFFER_TOO_SMALL && dwData > 0)
            {
                lpData = LocalAlloc(LPTR, dwData);
                if (lpData == IntPtr.Zero)
                {
                    Error((uint)ERROR_BUFFER_TOO_SMALL);
                    return false;
                }
                // The buffer starts with a RASENTRY whose dwSize is set, which RAS reads to know
                // the structure size the caller uses.
                rasEntry.dwSize = (uint)Marshal.SizeOf(rasEntry);
                CopyMemory(lpData, ref rasEntry, (IntPtr)rasEntry.dwSize);

                dwError = RasGetEntryProperties(strPhoneBook, strEntry, lpData, ref dwData, IntPtr.Zero, IntPtr.Zero);
            }

            if (dwError == 0)
            {
                // Only the managed RASENTRY's size is copied back; any extra bytes RAS wrote past
                // it are not kept.
                CopyMemory(ref rasEntry, lpData, (IntPtr)rasEntry.dwSize);
            }

            LocalFree(lpData);

            if (dwError != 0)
            {
                Error(dwError);
                return false;
            }

            // Some flags map inverted: a set DisableLcpExtensions bit gives m_bLcpExtensions
            // false, and SpecificIpAddr or SpecificNameServers make the matching dynamic flag
            // false.
            m_bDefaultGateway = ((rasEntry.dwfOptions & RASEO_RemoteDefaultGateway) != 0);
            m_bLcpExtensions = ((rasEntry.dwfOptions & RASEO_DisableLcpExtensions) == 0);
            m_bDynamicAddress = ((rasEntry.dwfOptions & RASEO_SpecificIpAddr) == 0);
            m_bDynamicNameServers = ((rasEntry.dwfOptions & RASEO_SpecificNameServers) == 0);
            m_bIpHeaderCompression = ((rasEntry.dwfOptions & RASEO_IpHeaderCompression) != 0);
            m_bModemLights = ((rasEntry.dwfOptions & RASEO_ModemLights) != 0);
            m_bNetworkLogon = ((rasEntry.dwfOptions & RASEO_NetworkLogon) != 0);
            m_bRequireEncryption = ((rasEntry.dwfOptions & RASEO_RequireEncryptedPw) != 0);
            m_bSoftwareCompression = ((rasEntry.dwfOptions & RASEO_SwCompression) != 0);

            // m_nTerminal packs the two terminal-window flags as 1 for before dial and 2 for after
            // dial, so both set yields 3.
            m_nTerminal = 0;
            if ((rasEntry.dwfOptions & RASEO_TerminalBeforeDial) != 0)
                m_nTerminal++;
            if ((rasEntry.dwfOptions & RASEO_TerminalAfterDial) != 0)
                m_nTerminal += 2;

            if (m_bDynamicAddress)
            {
                m_strInternetAddress = string.Empty;
            }
            else
            {
                m_strInternetAddress = ConvertAddress(ref rasEntry.ipaddr);
            }
            // With dynamic name servers all four slots are emptied; otherwise both DNS and both
            // WINS addresses are turned into text.
            if (m_bDynamicNameServers)
            {
                m_strNameServer[(int)NameServerOrder.nameServerPrimary] = string.Empty;
                m_strNameServer[(int)NameServerOrder.nameServerSecondary] = string.Empty;
                m_strNameServer[(int)NameServerOrder.nameServerWINSPrimary] = string.Empty;
                m_strNameServer[(int)NameServerOrder.nameServerWINSSecondary] = string.Empty;
            }
            else
            {
                m_strNameServer[(int)NameServerOrder.nameServerPrimary] = ConvertAddress(ref rasEntry.ipaddrDns);
                m_strNameServer[(int)NameServerOrder.nameServerSecondary] = ConvertAddress(ref rasEntry.ipaddrDnsAlt);
                m_strNameServer[(int)NameServerOrder.nameServerWINSPrimary] = ConvertAddress(ref rasEntry.ipaddrWins);
                m_strNameServer[(int)NameServerOrder.nameServerWINSSecondary] = ConvertAddress(ref rasEntry.ipaddrWinsAlt);
            }

            // Bit 0x00000001 of dwfOptions decides whether country and area code are read; the
            // code goes through the CountryCode property, while the other branch clears country
            // ID, code, name and area code directly.
            if ((rasEntry.dwfOptions & 0x00000001) != 0)
            {
                CountryCode = (int)rasEntry.dwCountryCode;
                m_strAreaCode = rasEntry.szAreaCode;
            }
            else
            {
                m_dwCountryID = 0;
                m_dwCountryCode = 0;
                m_strCountryName = string.Empty;
                m_strAreaCode = string.Empty;
            }

            // The number kept is szLocalPhoneNumber, since m_strPhoneNumber was emptied above;
            // m_bModified is cleared only after every field is loaded.
            m_strDeviceName = rasEntry.szDeviceName;
            m_strDeviceType = rasEntry.szDeviceType;
            m_nFramingProtocol = (int)rasEntry.dwFramingProtocol;
            m_strLocalNumber = rasEntry.szLocalPhoneNumber;
            m_nNetworkProtocol = (int)rasEntry.dwfNetProtocols;
            m_strScriptFile = rasEntry.szScript;
            m_bModified = false;

            return true;
        }

        /// <summary>
        /// Reloads the current entry; fails with CannotFindPhonebookEntry when none is set.
        /// </summary>
        public bool LoadEntry()
        {
            return LoadEntry(null);
        }

        /// <summary>
        /// Renames an entry in the selected or default phonebook, using both names as given with no
        /// fallback to the current entry.
        /// </summary>
        public bool RenameEntry(string oldEntryName, string newEntryName)
        {
            string strPhoneBook = null;
            uint dwError = 0;

            if (!m_bLicensed)
            {
                Error((uint)ErrorCode.ProductNotLicensed);
                return false;
            }

            if (m_strPhoneBook.Length > 0)
            {
                strPhoneBook = m_strPhoneBook;
            }

            dwError = RasRenameEntry(strPhoneBook, oldEntryName, newEntryName);
            if (dwError != 0)
            {
                Error(dwError);
                return false;
            }

            // If the renamed entry was current (case-insensitive match), it is reloaded under its
            // new name, which becomes current; the load's result is ignored.
            if (string.Compare(oldEntryName, m_strEntryName, true) == 0)
            {
                LoadEntry(newEntryName);
            }

            return LoadPhoneBook();
        }

        /// <summary>
        /// Returns every field to its default: disconnects an open connection, frees the unmanaged
        /// entry and device buffers and reassigns all settings. The licence flag, initialized flag
        /// and disposal state are left as they are.
        /// </summary>
        public void Reset()
        {
            if (m_hConnection != IntPtr.Zero)
            {
                // Disconnect runs first because it uses the temporary entry fields and fires its
                // event before they are cleared below.
                Disconnect();
            }

            // Buffers are freed here and their pointers zeroed further down, so a second Reset
            // does not free them again.
            if (m_lpEntries != IntPtr.Zero)
            {
                LocalFree(m_lpEntries);
            }

            if (m_lpDeviceInfo != IntPtr.Zero)
            {
                LocalFree(m_lpDeviceInfo);
            }

            m_strAreaCode = string.Empty;
            m_bAutoConnect = false;
            m_bAutoDisconnect = true;
            m_bBlocking = false;
            m_bCallback = false;
            m_strCallbackNumber = string.Empty;
            m_bConnected = false;
            m_nConnections = 0;
            m_dwConnectSpeed = 0;
            m_dwCountryID = 0;
            m_dwCountryCode = 0;
            m_strCountryName = string.Empty;
            m_bDefaultGateway = false;
            m_nDeviceCount = 0;
            m_lpDeviceInfo = IntPtr.Zero;
            m_strDeviceName = string.Empty;
            m_strDeviceType = rasDeviceModem;
            m_bDynamicAddress = true;
            m_bDynamicNameServers = true;
            m_nFramingProtocol = rasFramingProtocolPPP;
            m_nEntries = 0;
            m_lpEntries = IntPtr.Zero;
            m_strEntryName = string.Empty;
            m_dwExpires = 0;
            m_strInternetAddress = string.Empty;
            m_nInterval = 0;
            m_bInTimer = false;
            m_bIpHeaderCompression = true;
            m_dwLastError = 0;
            m_strLastError = string.Empty;
            m_bLcpExtensions = true;
            m_strLocalNumber = string.Empty;
            m_bModemLights = true;
            m_bModemSpeaker = true;
            m_bModified = false;
            m_bMonitor = true;
            // Four slots, one per NameServerOrder index used by LoadEntry and SaveEntry.
            m_strNameServer = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };
            m_bNetworkLogon = false;
            m_nNetworkProtocol = (int)RasNetworkProtocol.TcpIp;
            m_strPassword = string.Empty;
            m_strPhoneBook = string.Empty;
            m_strPhoneBookDir = string.Empty;
            m_strPhoneNumber = string.Empty;
            m_bRequireEncryption = false;
            m_strScriptFile = string.Empty;
            m_strServerAddress = string.Empty;
            m_bSoftwareCompression = true;
            m_nStatusCode = (int)DialerStatus.Unused;
            m_strTempBook = string.Empty;
            m_strTempEntry = string.Empty;
            m_nTerminal = 0;
            m_bThrowError = false;
            m_nTimeout = defTimeout;
            m_nTimerId = 0;
            m_strUserDomain = string.Empty;
            m_strUserName = string.Empty;
        }

        /// <summary>
        /// Writes the dialer's fields into an entry, starting from a zeroed RASENTRY when RAS
        /// reports no properties for it, then saves dial parameters and credentials and reloads the
        /// phonebook.
        /// </summary>
        public bool SaveEntry(string entryName)
        {
            RASENTRY rasEntry = new RASENTRY();
            RASDIALPARAMS rasDialParams = new RASDIALPARAMS();
            IntPtr lpData = IntPtr.Zero;
            string strPhoneBook = null;
            string strEntry = entryName;
            int nPassword = 0;
            uint cbData = 0;
            uint dwError = 0;

            if (!m_bLicensed)
            {
                Error((uint)ErrorCode.ProductNotLicensed);
                return false;
            }

            if (strEntry == null || strEntry.Length == 0)
            {
                if (m_strEntryName == null || m_strEntryName.Length == 0)
                {
                    Error((uint)ErrorCode.CannotFindPhonebookEntry);
                    return false;
                }
                strEntry = m_strEntryName;
            }

            if ((m_osVersion.dwPlatformId == VER_PLATFORM_WIN32_NT) && m_strPhoneBook.Length > 0)
            {
                strPhoneBook = m_strPhoneBook;
            }

            dwError = RasValidateEntryName(strPhoneBook, strEntry);
            if (dwError == ERROR_INVALID_NAME)
            {
                Error((uint)ErrorCode.CannotFindPhonebookEntry);
                return false;
            }

            // The entry becomes current before anything is written, even if the save later fails.
            m_strEntryName = strEntry;

            rasDialParams.dwSize = (uint)Marshal.SizeOf(rasDialParams);

            cbData = 0;
            // When the entry exists its current properties are read first, so options not managed
            // here keep their values; any other result leads to a RASENTRY built from scratch.
            dwError = RasGetEntryProperties(strPhoneBook, strEntry, IntPtr.Zero, ref cbData, IntPtr.Zero, IntPtr.Zero);

            if (dwError == ERROR_BUFFER_TOO_SMALL)
            {
                lpData = LocalAlloc(LPTR, cbData);
                if (lpData == IntPtr.Zero)
                {
                    return false;
                }

                rasEntry.dwSize = (uint)Marshal.SizeOf(rasEntry);
                CopyMemory(lpData, ref rasEntry, (IntPtr)rasEntry.dwSize);

                dwError = RasGetEntryProperties(strPhoneBook, strEntry, lpData, ref cbData, IntPtr.Zero, IntPtr.Zero);

                if (dwError == 0)
                {
                    // Reading the existing dial parameters keeps any fields of rasDialParams that
                    // are not assigned below.
                    CopyMemory(ref rasEntry, lpData, (IntPtr)Marshal.SizeOf(rasEntry));
                    rasDialParams.szEntryName = strEntry;

                    dwError = RasGetEntryDialParams(strPhoneBook, ref rasDialParams, ref nPassword);
                }
            }
            else
            {
                // This branch sizes the buffer to exactly one RASENTRY.
                dwError = 0;
                cbData = (uint)Marshal.SizeOf(rasEntry);
                rasEntry.dwSize = cbData;

                lpData = LocalAlloc(LPTR, cbData);
                if (lpData == IntPtr.Zero)
                {
                    return false;
                }
            }

            if (dwError != 0)
            {
                LocalFree(lpData);
                Error(dwError);
                return false;
            }

            // A static address with no address set falls back to dynamic, and the change persists
            // in the field.
            if (m_bDynamicAddress == false && m_strInternetAddress.Length == 0)
            {
                m_bDynamicAddress = true;
            }

            // Only the two DNS slots are checked; WINS addresses alone do not keep static name
            // servers.
            if (m_bDynamicNameServers == false && m_strNameServer[(int)NameServerOrder.nameServerPrimary].Length == 0 &&
                                                        m_strNameServer[(int)NameServerOrder.nameServerSecondary].Length == 0)
            {
                m_bDynamicNameServers = true;
            }

            // Each flag is set or cleared explicitly so a value read from an existing entry is
            // overwritten; LCP extensions, dynamic address and dynamic name servers map inverted,
            // as in LoadEntry.
            if (m_bDefaultGateway == true)
            {
                rasEntry.dwfOptions |= RASEO_RemoteDefaultGateway;
            }
            else
            {
                rasEntry.dwfOptions &= ~RASEO_RemoteDefaultGateway;
            }

            if (m_bDynamicAddress == true)
            {
                rasEntry.dwfOptions &= ~RASEO_SpecificIpAddr;
            }
            else
            {
                rasEntry.dwfOptions |= RASEO_SpecificIpAddr;
            }

            if (m_bLcpExtensions == false)
            {
                rasEntry.dwfOptions |= RASEO_DisableLcpExtensions;
            }
            else
            {
                rasEntry.dwfOptions &= ~RASEO_DisableLcpExtensions;
            }

            if (m_bDynamicNameServers == true)
            {
                rasEntry.dwfOptions &= ~RASEO_SpecificNameServers;
            }
            else
            {
                rasEntry.dwfOptions |= RASEO_SpecificNameServers;
            }

            if (m_bIpHeaderCompression == true)
            {
                rasEntry.dwfOptions |= RASEO_IpHeaderCompression;
            }
            else
            {
                rasEntry.dwfOptions &= ~RASEO_IpHeaderCompression;
            }

            if (m_bModemLights == true)
            {
                rasEntry.dwfOptions |= RASEO_ModemLights;
            }
            else
            {
                rasEntry.dwfOptions &= ~RASEO_ModemLights;
            }

            if (m_bNetworkLogon == true)
            {
                rasEntry.dwfOptions |= RASEO_NetworkLogon;
            }
            else
            {
                rasEntry.dwfOptions &= ~RASEO_NetworkLogon;
            }

            if (m_bRequireEncryption == true)
            {
                rasEntry.dwfOptions |= RASEO_RequireEncryptedPw;
            }
            else
            {
                rasEntry.dwfOptions &= ~RASEO_RequireEncryptedPw;
            }

            if (m_bSoftwareCompression == true)
            {
                rasEntry.dwfOptions |= RASEO_SwCompression;
            }
            else
            {
                rasEntry.dwfOptions &= ~RASEO_SwCompression;
            }

            // Both terminal bits are cleared, then rebuilt from m_nTerminal: 1 sets before-dial, 2
            // after-dial, 3 both.
            rasEntry.dwfOptions &= ~(RASEO_TerminalBeforeDial | RASEO_TerminalAfterDial);

            if ((m_nTerminal & 1) != 0)
                rasEntry.dwfOptions |= RASEO_TerminalBeforeDial;

            if ((m_nTerminal & 2) != 0)
                rasEntry.dwfOptions |= RASEO_TerminalAfterDial;

            // Addresses are written only in static mode; otherwise the values already in rasEntry
            // stay.
            if (m_bDynamicAddress == false)
            {
                ConvertAddress(m_strInternetAddress, ref rasEntry.ipaddr);
            }

            if (m_bDynamicNameServers == false)
            {
                ConvertAddress(m_strNameServer[(int)NameServerOrder.nameServerPrimary], ref rasEntry.ipaddrDns);
                ConvertAddress(m_strNameServer[(int)NameServerOrder.nameServerSecondary], ref rasEntry.ipaddrDnsAlt);
                ConvertAddress(m_strNameServer[(int)NameServerOrder.nameServerWINSPrimary], ref rasEntry.ipaddrWins);
                ConvertAddress(m_strNameServer[(int)NameServerOrder.nameServerWINSSecondary], ref rasEntry.ipaddrWinsAlt);
            }

            // With a local number, a nonzero m_dwCountryID sets bit 0x00000001 and stores country
            // and area code, while zero clears them; without one, m_strPhoneNumber is stored as
            // the number and country data is cleared.
            if (m_strLocalNumber.Length > 0)
            {
                if (m_dwCountryID == 0)
                {
                    rasEntry.dwfOptions &= ~0x00000001u;
                    rasEntry.dwCountryCode = rasEntry.dwCountryID = 0;
                    rasEntry.szAreaCode = string.Empty;
                }
                else
                {
                    rasEntry.dwfOptions |= 0x00000001u;
                    rasEntry.dwCountryID = this.m_dwCountryID;
                    rasEntry.dwCountryCode = this.m_dwCountryCode;
                    rasEntry.szAreaCode = m_strAreaCode;
                }

                rasEntry.szLocalPhoneNumber = m_strLocalNumber;
            }
            else
            {
                rasEntry.dwfOptions &= ~0x00000001u;
                rasEntry.dwCountryCode = rasEntry.dwCountryID = 0;
                rasEntry.szAreaCode = string.Empty;
                rasEntry.szLocalPhoneNumber = m_strPhoneNumber;
            }

            rasEntry.dwFramingProtocol = (uint)m_nFramingProtocol;
            rasEntry.dwfNetProtocols = (uint)m_nNetworkProtocol;

            // An empty device type becomes the modem type before the device lookup.
            if (m_strDeviceType.Length == 0)
            {
                m_strDeviceType = rasDeviceModem;
            }

            // When no device is named, the first device whose type matches exactly,
            // case-sensitively, is picked. If there are no devices or no match,
            // InvalidDevice is raised.
            if (m_strDeviceName.Length == 0)
            {
                string strDeviceType;
                int nDevices, nIndex;

                strDeviceType = string.Empty;
                nDevices = 0;
                nIndex = 0;

                // The loop reads RASDEVINFO-sized records from m_lpDeviceInfo, up to the count
                // DeviceCount returns.
                nDevices = DeviceCount;
                if (nDevices == 0)
                {
                    LocalFree(lpData);
                    Error((uint)ErrorCode.InvalidDevice);
                    return false;
                }

                strDeviceType = m_strDeviceType;

                for (nIndex = 0; nIndex < nDevices; nIndex++)
                {
                    RASDEVINFO rasDevice = new RASDEVINFO();
                    uint dwLength;

                    dwLength = (uint)Marshal.SizeOf(rasDevice);
                    // Record nIndex starts nIndex struct sizes into the buffer; if a record were
                    // 40 bytes, index 2 would start at byte 80.
                    CopyMemory(ref rasDevice, (IntPtr)(m_lpDeviceInfo + (nIndex * (int)dwLength)), (IntPtr)dwLength);

                    if (String.Compare(rasDevice.szDeviceType, strDeviceType) == 0)
                    {
                        m_strDeviceName = rasDevice.szDeviceName;
                        break;
                    }
                }

                // The DeviceName setter runs with an empty value before the final check, which
                // fails the save if m_strDeviceName is still empty.
                if (m_strDeviceName.Length == 0)
                {
                    DeviceName = string.Empty;
                }

                if (m_strDeviceName.Length == 0)
                {
                    LocalFree(lpData);
                    Error((uint)ErrorCode.InvalidDevice);
                    return false;
                }
            }

            rasEntry.szDeviceName = m_strDeviceName;
            rasEntry.szDeviceType = m_strDeviceType;
            rasEntry.szScript = m_strScriptFile;

            rasDialParams.szEntryName = strEntry;
            rasDialParams.szPhoneNumber = string.Empty;
            rasDialParams.szCallbackNumber = m_strCallbackNumber;
            rasDialParams.szUserName = m_strUserName;
            rasDialParams.szPassword = m_strPassword;
            rasDialParams.szDomain = m_strUserDomain;

            // The edited RASENTRY is copied over the buffer start; cbData still holds the full
            // buffer size, so bytes past the struct from an existing entry are written back as
            // read.
            CopyMemory(lpData, ref rasEntry, (IntPtr)Marshal.SizeOf(rasEntry));

            // Properties, dial parameters and credentials are written in that order, each only if
            // the step before succeeded; the buffer is freed first because the later calls don't
            // use it.
            dwError = RasSetEntryProperties(strPhoneBook, strEntry, lpData, cbData, IntPtr.Zero, 0);
            LocalFree(lpData);

            if (dwError == 0)
            {
                // A zero last argument asks RasSetEntryDialParams to keep the password rather than
                // remove it.
                dwError = RasSetEntryDialParams(strPhoneBook, ref rasDialParams, 0);
            }

            if (dwError == 0)
            {
                RASCREDENTIALS rasCredentials = new RASCREDENTIALS();

                rasCredentials.dwSize = (uint)Marshal.SizeOf(rasCredentials);
                rasCredentials.dwMask = RASCM_UserName | RASCM_Password | RASCM_Domain;
                rasCredentials.szUserName = m_strUserName;
                rasCredentials.szPassword = m_strPassword;
                rasCredentials.szDomain = m_strUserDomain;

                // false asks RasSetCredentials to store these credentials rather than clear them.
                dwError = RasSetCredentials(strPhoneBook, strEntry, ref rasCredentials, false);
            }

            if (dwError != 0)
            {
                Error(dwError);
                return false;
            }

            m_bModified = false;
            return LoadPhoneBook(m_strPhoneBook);
        }

        public bool SaveEntry()
        {
            return SaveEntry(null);
        }

        /// <summary>
        /// Resets all state and drops the licence, so entry operations then fail with
        /// ProductNotLicensed until Initialize runs again.
        /// </summary>
        public void Uninitialize()
        {
            Reset();

            if (m_bInitialized)
            {
                m_bInitialized = false;
            }

            m_bLicensed = false;
        }

        /// <summary>
        /// OnError event data; the code is kept as an int and cast to ErrorCode on read, and the
        /// internal fields are filled by the dialer.
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            public ErrorCode Error
            {
                get { return (ErrorCode)m_nErrorCode; }
            }
            public string Description
            {
                get { return m_strDescription; }
            }
            internal int m_nErrorCode;
            internal string m_strDescription = string.Empty;
        }

        /// <summary>
        /// OnStatus event data; the status is kept as an int and cast to DialerStatus on read.
        /// </summary>
        public class StatusEventArgs : EventArgs
        {
            public DialerStatus Status
            {
                get { return (DialerStatus)m_nStatusCode; }
            }
            public string Description
            {
                get { return m_strDescription; }
            }
            internal int m_nStatusCode;
            internal string m_strDescription = string.Empty;
        }

        public event EventHandler OnCancel;
        public event EventHandler OnConnect;
        public event EventHandler OnDisconnect;
        public event OnErrorEventHandler OnError;
        public event EventHandler OnTimeout;
        public event OnStatusEventHandler OnStatus;

        /// <summary>
        /// View of active connections: each access calls EnumConnections first, so counts and
        /// handles reflect RAS at that moment, and an index valid on one call can throw
        /// IndexOutOfRangeException on the next.
        /// </summary>
        public class ConnectionArray
        {
            public int this[int index]
            {
                get
                {
                    dialer.EnumConnections();
                    if (index < 0 || index >= dialer.m_nConnections)
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    return (int)dialer.m_hConnections[index];
                }
            }

            public int Count
            {
                get { return dialer.EnumConnections(); }
            }

            public string EntryName(int index)
            {
                dialer.EnumConnections();
                if (index < 0 || index >= dialer.m_nConnections)
                {
                    throw new System.IndexOutOfRangeException();
                }
                return dialer.m_strConnections[index];
            }

            public int Handle(int index)
            {
                dialer.EnumConnections();
                if (index < 0 || index >= dialer.m_nConnections)
                {
                    throw new System.IndexOutOfRangeException();
                }
                return (int)dialer.m_hConnections[index];
            }

            internal ConnectionArray(InternetDialer o)
            {
                dialer = o;
            }

            private readonly InternetDialer dialer;
        }

        /// <summary>
        /// Device list view; Count re-enumerates devices on each read, and the indexer passes the
        /// index to GetDeviceName without checking it here.
        /// </summary>
        public class DeviceEntryArray
        {
            public string this[int index]
            {
                get { return dialer.GetDeviceName(index); }
            }

            public int Count
            {
                get { return dialer.EnumDevices(); }
            }

            internal DeviceEntryArray(InternetDialer o)
            {
                dialer = o;
            }

            private readonly InternetDialer dialer;
        }

        /// <summary>
        /// Fixed-size view of m_strNameServer with maxNameServers slots; the setter parses each
        /// address and stores its text form again, then marks the entry modified.
        /// </summary>
        public class NameServerArray
        {
            public string this[int index]
            {
                get
                {
                    if (index < 0 || index >= maxNameServers)
                    {
                        throw new System.IndexOutOfRangeException();
                    }

                    return dialer.m_strNameServer[index];
                }
                set
                {
                    RASIPADDR rasAddress = new RASIPADDR();
                    string pAddress = string.Empty;

                    if (value != null)
                    {
                        pAddress = value.Trim();
                    }

                    if (index < 0 || index >= maxNameServers)
                    {
                        throw new System.IndexOutOfRangeException();
                    }

                    // An empty address is refused when the dialer uses a static IP address; with a
                    // dynamic one it goes on to ConvertAddress.
                    if (pAddress.Length == 0 && dialer.m_bDynamicAddress == false)
                    {
                        throw new System.ArgumentException("A valid IP address is required for this connectoid");
                    }

                    if (dialer.ConvertAddress(pAddress, ref rasAddress) == false)
                    {
                        throw new System.ArgumentException("The specified IP address is invalid");
                    }

                    // Storing the round-tripped form rather than the input means an accepted
                    // address is saved in ConvertAddress's text format; m_bDynamicNameServers is
                    // not changed here.
                    dialer.m_strNameServer[index] = dialer.ConvertAddress(ref rasAddress);
                    dialer.m_bModified = true;
                }
            }

            public int Count
            {
                get { return maxNameServers; }
            }

            internal NameServerArray(InternetDialer o)
            {
                dialer = o;
            }

            private readonly InternetDialer dialer;
        }

        /// <summary>
        /// Phonebook entry view that loads lazily: when m_nEntries is zero, Count and the indexer
        /// reload m_strPhoneBook first, so an empty phonebook is reloaded on every access.
        /// </summary>
        public class PhoneBookEntryArray
        {
            public string this[int index]
            {
                get
                {
                    if (dialer.m_nEntries == 0)
                    {
                        dialer.LoadPhoneBook(dialer.m_strPhoneBook);
                    }
                    if (index < 0 || index >= dialer.m_nEntries)
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    return dialer.GetPhoneBookEntryName(index);
                }
            }

            public int Count
            {
                get
                {
                    if (dialer.m_nEntries == 0)
                    {
                        dialer.LoadPhoneBook(dialer.m_strPhoneBook);
                    }
                    return dialer.m_nEntries;
                }
            }

            internal PhoneBookEntryArray(InternetDialer o)
            {
                dialer = o;
            }

            private readonly InternetDialer dialer;
        }
    }
}
