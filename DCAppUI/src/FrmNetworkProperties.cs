/*
 * Shows one wireless profile in a two-tab dialog, lets the user edit it, and writes it back
 * through whichever of three owners opened the form: formMain's Api, FrmNewProfile's Api or a
 * DCWlanVInterface. configureWindow copies the DCProfile into the controls and then calls one of
 * three setup methods, chosen by security type. Each setup method selects a securityCB entry,
 * which runs securityCB_SelectedIndexChanged to rebuild the encryption and EAP lists. The EAP list
 * is kept in eapMethodInWcu as flat triples of display name, method number and author number, and
 * every EAP helper reads that layout. Eapxml holds the EAP configuration text: it is loaded,
 * edited through the Settings button, cleared whenever the EAP choice changes, and built in
 * okBtn_Click when empty.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Pritebex.DCWlan;
using DCAppUI.ACUVista;

namespace DCAppUI
{
    public partial class FrmNetworkProperties : Form
    {
        /// <summary>
        /// Size of eapMethodInWcu in slots. At three slots per EAP entry, 50 slots hold 16 complete
        /// entries.
        /// </summary>
        public const int MAX_EAPMETHODS = 50;
        /// <summary>
        /// Each parameterised constructor sets exactly one of the three owner fields. Every API
        /// call in this form tests _topParent first, then _newProfileParent, and otherwise uses
        /// _adapterParent.
        /// </summary>
        public formMain _topParent;
        ACUVista.FrmNewProfile _newProfileParent;
        public DCWlanVInterface _adapterParent;
        /// <summary>
        /// The profile the form was opened with. It supplies values that have no control here, such
        /// as network type, the saved-credential flag and fast roaming. It is changed in place when
        /// Enterprise or CCKM is chosen.
        /// </summary>
        private DCProfile globalprofile;
        /// <summary>
        /// When other code sets this, okBtn_Click takes fast roaming, single sign-on, auth mode and
        /// FIPS mode from it instead of from globalprofile for Enterprise and CCKM saves.
        /// </summary>
        public DCProfile Eprofile;
        /// <summary>
        /// Display name of the EAP entry last sent to the configuration UI. It keeps its earlier
        /// value when nothing is selected.
        /// </summary>
        public string eapType = "";
        /// <summary>
        /// EAP configuration text passed to SaveProfile. When it is empty, okBtn_Click builds one
        /// with ConstructEapXml for a WPA2_CCKM save.
        /// </summary>
        private string Eapxml = "";
        /// <summary>
        /// Set from the advanced settings dialog. When it is true and the profile had saved
        /// credentials, okBtn_Click clears the stored EAP user data.
        /// </summary>
        private bool delEapData = false;
        /// <summary>
        /// Flat array of supported EAP entries. Slot 3k holds the display name, 3k+1 the method
        /// number and 3k+2 the author number, so entry k lines up with enterpriseCB item k.
        /// </summary>
        public string[] eapMethodInWcu;
        /// <summary>
        /// Number of filled slots in eapMethodInWcu, always a multiple of three; two entries give
        /// 6.
        /// </summary>
        public int eapMethodCount = 0;
        /// <summary>
        /// User name and password taken from the advanced settings dialog. They are saved as EAP
        /// user data after a successful save.
        /// </summary>
        private string user = "";
        private string pswd = "";
        
        /// <summary>
        /// Values match the first three securityCB positions: 0 Open, 1 WPA2-Personal, 2
        /// WPA2-Enterprise. Position 3, CCKM, has no member and is tested by number in okBtn_Click.
        /// </summary>
        private enum authenticate
        {  OPEN, 
            WPA2PSK,
            WPA2
        }

        /// <summary>
        /// Leaves every owner field and globalprofile null, so no profile is loaded.
        /// </summary>
        public FrmNetworkProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used from FrmNewProfile; saves and EAP calls go through that form's Api. Any exception
        /// thrown while filling the controls is caught and dropped, so the form can open partly
        /// filled.
        /// </summary>
        public FrmNetworkProperties(ACUVista.FrmNewProfile topParent, DCProfile profile)
        {
            InitializeComponent();
            try
            {
                _newProfileParent = topParent;
                // populate the UI with profile settings
                configureWindow(profile);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Used from formMain; calls go through its Api. Only on this owner path is the EAP
        /// configuration lookup in WPA2Profile wrapped in its own try.
        /// </summary>
        public FrmNetworkProperties(formMain topParent, DCProfile profile)
        {
            InitializeComponent();
            try
            {
                _topParent = topParent;
                // populate the UI with profile settings
                configureWindow(profile);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Used with an adapter object that offers the profile and EAP calls directly, without an
        /// Api member.
        /// </summary>
        public FrmNetworkProperties(DCWlanVInterface parent, DCProfile profile)
        {
            InitializeComponent();
            try
            {
                _adapterParent = parent;
                // populate the UI with profile settings
                configureWindow(profile);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Maps an enterpriseCB position to a DCEapType by reading that entry from eapMethodInWcu.
        /// A position past eapMethodCount, or a method and author pair not matched below, gives
        /// DC_EapUnknown.
        /// </summary>
        public DCEapType GetEapMethodType(int index)
        {
            DCEapType eaptype = DCEapType.DC_EapUnknown;
            // Converts the position to its first slot. Position 2 reads slots 6, 7 and 8, which
            // needs an eapMethodCount of at least 9.
            index = index * 3;
            if ((index + 2) < eapMethodCount)
            {
                int method = (int)Convert.ToDecimal(eapMethodInWcu[index + 1]);
                int author = (int)Convert.ToDecimal(eapMethodInWcu[index + 2]);
                switch (method)
                {
                    // Method 13 gives eapFAST_MS with author 32 and eapTLS with any other author.
                    case 13:
                        {
                            if (author == 32)
                            {
                                eaptype = DCEapType.eapFAST_MS;
                                break;
                            }
                            eaptype = DCEapType.eapTLS;
                        }
                        break;
                    // Method 17 is recognised only with author 9.
                    case 17:
                        {
                            if (author == 9)
                                eaptype = DCEapType.eapLeap;
                        }
                        break;
                    // Method 18 gives eapMSCHAPV2 whatever the author.
                    case 18:
                        {
                            eaptype = DCEapType.eapMSCHAPV2;
                        }
                        break;
                    // Method 21 gives eapMSCHAP with author 32 and eapTTLS with 311, and stays
                    // unknown for any other author.
                    case 21:
                        {
                            if (author == 32)
                            {
                                eaptype = DCEapType.eapMSCHAP;
                                break;
                            }
                            else if (author == 311)
                            {
                                eaptype = DCEapType.eapTTLS;
                                break;
                            }
                        }
                        break;
                    // Method 25 gives eapPeapGtc with author 9, eapPeapMs with 32, and plain
                    // eapPeap with any other author such as 0.
                    case 25:
                        {
                            if (author == 9)
                            {
                                eaptype = DCEapType.eapPeapGtc;
                                break;
                            }
                            else if (author == 32)
                            {
                                eaptype = DCEapType.eapPeapMs;
                                break;
                            }
                            else
                                eaptype = DCEapType.eapPeap;


                        }
                        break;
                    // Method 43 is recognised only with author 9.
                    case 43:
                        {
                            if (author == 9)
                                eaptype = DCEapType.eapFAST;
                        }
                        break;
                    default:
                        break;
                }
            }
            return eaptype;
        }

        /// <summary>
        /// Reverse of GetEapMethodType. It turns a DCEapType into its method and author pair, then
        /// returns the display name of the first eapMethodInWcu entry with that pair, or an empty
        /// string when none matches. okBtn_Click compares the result with the selected enterpriseCB
        /// text.
        /// </summary>
        public string GetEapMethodIndex(DCEapType eaptype)
        {
            string eapxml = "";
            int method = 0;
            int author = 0;
            // Types not listed keep 0 and 0. eapTLS, eapMSCHAPV2 and eapPeap keep author 0; for
            // example, eapTLS looks for method 13 with author 0.
            switch (eaptype)
            {
                case DCEapType.eapTLS:
                    method = 13;
                    break;
                case DCEapType.eapTTLS:
                    method = 21;
                    author = 311;
                    break;
                case DCEapType.eapMSCHAPV2:
                    method = 18;
                    break;
                case DCEapType.eapPeap:
                    method = 25;
                    break;
                case DCEapType.eapLeap:
                    method = 17;
                    author = 9;
                    break;
                case DCEapType.eapPeapGtc:
                    method = 25;
                    author = 9;
                    break;
                case DCEapType.eapFAST:
                    method = 43;
                    author = 9;
                    break;
                case DCEapType.eapFAST_MS:
                    method = 13;
                    author = 32;
                    break;
                case DCEapType.eapMSCHAP:
                    method = 21;
                    author = 32;
                    break;
                case DCEapType.eapPeapMs:
                    method = 25;
                    author = 32;
                    break;
                default:
                    break;
            }
            // Walks whole triples only; the i + 2 bound skips a trailing partial entry.
            for (int i = 0; i + 2 < eapMethodCount; i = i + 3)
            {
                if (method == (int)Convert.ToDecimal(eapMethodInWcu[i + 1]) && author == (int)Convert.ToDecimal(eapMethodInWcu[i + 2]))
                {
                    eapxml = eapMethodInWcu[i];
                    break;
                }
            }
            return eapxml;
        }

        /// <summary>
        /// Copies the profile into the controls, then calls the setup method for its
        /// authentication. The handlers wired in InitializeComponent are already live, so setting
        /// Checked and SelectedIndex here runs them.
        /// </summary>
        private void configureWindow(DCProfile profile)
        {
            // Stored first because the handlers started by the steps below read globalprofile.
            globalprofile = profile;

            //name
            if (profile.profileName != "")
            {
                nameValLbl.Text = profile.profileName;
            }
            // Prefixes the title with the profile name; a profile named Office gives "Office
            // Wireless Network Properties".
            this.Text = profile.profileName + " " + this.Text;

            //ssid
            ssidValLbl.Text = profile.ssid;

            //network type
            netTypeValLbl.Text = DCUIHelper.GetStringNetworkType(profile.networkType);

            //network availability
            netAvailValLbl.Text = DCUIHelper.GetStringUserType(profile.userType);

            //non-broadcast
            nonBroadcastCB.Checked = profile.enableBroadcast;

            //auto-connect
            autoCB.Checked = profile.autoConnect;

            AthConnCB.Checked = profile.athConnEnabled;


            //connect to more preferred network (disabled if auto-connect is disabled)
            if (autoCB.Checked)
            {
                // Setting autoCB.Checked above has already run autoCB_CheckedChanged. The saved
                // autoSwitch is shown only when auto-connect is on; otherwise preferredCB stays
                // disabled and unchecked.
                preferredCB.Enabled = true;
                preferredCB.Checked = profile.autoSwitch;
            }
            else
                preferredCB.Enabled = false;

            //security type
            switch (profile.authentication)
            {
                // Unknown is shown as Open, and WPA2_CCKM and WPA2_CCKM_PSK both go to
                // WPA2Profile. Any other value leaves the security tab with no selection.
                case DCAuthMethod.DC_Auth_Unknown:
                case DCAuthMethod.OPEN:
                    {
                        OpenProfile();
                    }
                    break;
                case DCAuthMethod.WPA2_PSK:
                    {
                        WPA2PSKProfile();
                    }
                    break;
                case DCAuthMethod.WPA2_CCKM:
                case DCAuthMethod.WPA2_CCKM_PSK:
                    {
                        WPA2Profile();
                    }
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// Sets up the security tab for an open profile, with or without WEP. For ad hoc networks
        /// the connection options are hidden and securityCB is cut down to the single Open entry.
        /// </summary>
        private void OpenProfile()
        {
                if (globalprofile.networkType == DCNetworkType.Adhoc)
                {
                    autoCB.Visible = false;
                    preferredCB.Visible = false;
                    nonBroadcastCB.Visible = false;
                    AthConnCB.Visible = false;


                    securityCB.Items.Clear();
                    securityCB.Items.Add("No authentication (Open)");
                    // Selecting index 0 runs securityCB_SelectedIndexChanged, whose no-security
                    // branch fills encryptionCB before the list is replaced again below.
                    securityCB.SelectedIndex = 0;
                    encryptionCB.SelectedIndex = 0;
                }
                else
                {
                    securityCB.SelectedIndex = 0;
                    keyindexLbl.Visible = false;
                    keyindexCB.Visible = false;
                    enterpriseLbl.Visible = false;
                    enterpriseCB.Visible = false;
                    Advancedbutton1.Visible = false;

                }
                // The list is rebuilt with a lower-case "none", the text okBtn_Click tests for.
                encryptionCB.Items.Clear();
                encryptionCB.Items.Add("none");
                encryptionCB.Items.Add("WEP");
                    // Key controls start hidden and are shown only for a WEP profile.
                    passwordLbl.Visible = false;
                    passwordValTB.Visible = false;
                    pswdCB.Visible = false;
                    
                //encryption
                //wep only
                    if (DCUIHelper.GetEncryptionMethodName(globalprofile.encryption) == "WEP40" ||
                    DCUIHelper.GetEncryptionMethodName(globalprofile.encryption) == "WEP104")
                {
                    {
                        // A profile whose encryption name is WEP40 or WEP104 is shown with WEP
                        // selected.
                        passwordLbl.Visible = true;
                        // Selecting WEP runs encryptionCB_SelectedIndexChanged, which resets
                        // keyindexCB to 0 outside ad hoc. The stored index is applied after this
                        // step so that the reset does not overwrite it.
                        encryptionCB.SelectedIndex = 1;
                        passwordValTB.Visible = true;

                        if (globalprofile != null)
                        {
                            if (globalprofile.WPA2PSK != null)
                            {
                                // A saved key is never shown. The bullet mask tells okBtn_Click to
                                // keep the stored key unless the box is changed.
                                passwordValTB.Text = "•••••••••••";

                            }
                            else
                                passwordValTB.Clear();
                            //key index
                            if (DCUIHelper.GetStringNetworkType(globalprofile.networkType) == "Ad hoc")
                            {
                                keyindexLbl.Visible = false;
                                keyindexCB.Visible = false;
                            }

                            else
                            {
                                keyindexLbl.Visible = true;
                                keyindexCB.Visible = true;
                                // keyIndex is stored zero-based, so a stored 1 selects the item
                                // labelled 2.
                                keyindexCB.SelectedIndex = int.Parse(globalprofile.keyIndex);
                            }
                        }
                    }
                }
                else
                {
                    // Any other encryption selects none.
                    encryptionCB.SelectedIndex = 0;
                }

        }

        /// <summary>
        /// Sets up the tab for a WPA2-Personal profile: it selects that entry, offers AES only and
        /// shows the key box.
        /// </summary>
        private void WPA2PSKProfile()
        {
            if (globalprofile.networkType == DCNetworkType.Adhoc)
            {
                autoCB.Visible = false;
                preferredCB.Visible = false;
                nonBroadcastCB.Visible = false;
                AthConnCB.Visible = false;

                securityCB.Items.Clear();
                securityCB.Items.Add("No authentication (Open)");
                securityCB.Items.Add("WPA2-Personal");
                // In ad hoc mode the list is cut to Open and WPA2-Personal, so position 1 still
                // means WPA2-Personal.
                securityCB.SelectedIndex = 1;

                encryptionCB.SelectedIndex = 0;
            }
            else
            {
                // This selection runs securityCB_SelectedIndexChanged, which clears the key box;
                // that is why the mask is written further down.
                securityCB.SelectedIndex = 1;
                keyindexLbl.Visible = false;
                keyindexCB.Visible = false;
                enterpriseLbl.Visible = false;
                enterpriseCB.Visible = false;
                Advancedbutton1.Visible = false;
                enterpriseSettingsBtn.Visible = false;
            }

            encryptionCB.Items.Clear();
            encryptionCB.Items.Add("AES");

            //key
            passwordLbl.Visible = true;

            // Written after the security selection so the handler's Clear does not erase the mask.
            if (globalprofile.WPA2PSK != null)
            {
                passwordValTB.Text = "•••••••••••";
            }
            else
                passwordValTB.Clear();

            passwordValTB.Visible = true;
            if (globalprofile != null)
            {
                if (DCUIHelper.GetStringNetworkType(globalprofile.networkType) != "Infrastructure")
                {
                    encryptionCB.Items.Clear();
                    encryptionCB.Items.Add("AES");
                }
            }

            // Index 0 is AES, the only item. Selecting it runs encryptionCB_SelectedIndexChanged,
            // which shows the key box and hides the key index.
            encryptionCB.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets up the tab for a WPA2-Enterprise or CCKM profile. It selects the security entry,
        /// which loads the EAP list, then selects the profile's EAP method and loads its stored EAP
        /// configuration. In ad hoc mode it only cuts securityCB to Open and WPA2-Personal and
        /// returns without selecting anything.
        /// </summary>
        private void WPA2Profile()
        {

            if (globalprofile.networkType == DCNetworkType.Adhoc)
            {
                autoCB.Visible = false;
                preferredCB.Visible = false;
                nonBroadcastCB.Visible = false;
                AthConnCB.Visible = false;

                securityCB.Items.Clear();
                securityCB.Items.Add("No authentication (Open)");
                securityCB.Items.Add("WPA2-Personal");
                return;
            }
            else
            {
                // athConnParamsCCKM chooses CCKM (3) over WPA2-Enterprise (2). Either selection
                // runs the handler that fills eapMethodInWcu and selects the first enterpriseCB
                // entry.
                if (globalprofile.athConnParamsCCKM)
                {
                    securityCB.SelectedIndex = 3;
                }
                else
                {
                    securityCB.SelectedIndex = 2;
                }
                keyindexLbl.Visible = false;
                keyindexCB.Visible = false;
            }

            encryptionCB.Items.Clear();
            encryptionCB.Items.Add("AES");

            encryptionCB.SelectedIndex = 0;

            //EAP method
            for (int i = 0; i + 2 < eapMethodCount; i = i + 3)
            {
                // Finds the entry whose method and author equal the profile's eapType and
                // eapAuthorId; a match at slot 6 selects item 2. With no match, the first entry
                // stays selected.
                if (globalprofile.eapType == (int)Convert.ToDecimal(eapMethodInWcu[i + 1]) && globalprofile.eapAuthorId == (int)Convert.ToDecimal(eapMethodInWcu[i + 2]))
                {
                    enterpriseCB.SelectedIndex = i / 3;
                    break;
                }
            }


            // The configuration is fetched after the EAP selection because every enterpriseCB
            // change clears Eapxml; fetching it earlier would lose it.
            if (_topParent != null)
            {
                // On this path a failed lookup is ignored, and Eapxml keeps the empty value the
                // selection left.
                try
                {
                    Eapxml = _topParent.Api.getEAPConfigXML(globalprofile.profileName);
                }
                catch (Exception)
                {
 
                }
            }
            else if (_newProfileParent != null)
            {
                Eapxml = _newProfileParent.Api.getEAPConfigXML(globalprofile.profileName);
            }
            else
            {
                Eapxml = _adapterParent.getEAPConfigXML(globalprofile.profileName);
            }

            // Shows the enterprise controls and hides the key controls for this security type.
            enterpriseLbl.Visible = true;
            enterpriseCB.Visible = true;
            Advancedbutton1.Visible = true;

            passwordLbl.Visible = false;
            passwordValTB.Visible = false;
            pswdCB.Visible = false;
            enterpriseSettingsBtn.Visible = true;


        }


        /// <summary>
        /// Rebuilds the security tab for the chosen security type. It runs both on a user choice
        /// and from the setup methods, which rely on it to fill the encryption and EAP lists.
        /// </summary>
        private void securityCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (securityCB.SelectedItem != null) //exit if securityCB is not initialized yet
            {
                enterpriseSettingsBtn.Visible = false;

                // WPA2-Personal offers AES only and shows the key box emptied. The mask is gone,
                // so okBtn_Click validates a new key unless a setup method writes the mask back.
                if (securityCB.SelectedItem.ToString() == "WPA2-Personal")
                {
                    keyindexLbl.Visible = false;
                    keyindexCB.Visible = false;
                    enterpriseLbl.Visible = false;
                    enterpriseCB.Visible = false;
                    Advancedbutton1.Visible = false;
                    enterpriseSettingsBtn.Visible = false;

                    encryptionCB.Items.Clear();
                    passwordValTB.Clear();
                    encryptionCB.Items.Add("AES");
                    encryptionCB.SelectedIndex = 0;

                    passwordLbl.Visible = true;
                    passwordValTB.Visible = true;


                }
                else if (securityCB.SelectedItem.ToString() == "WPA2-Enterprise" || securityCB.SelectedItem.ToString() == "CCKM")
                {
                    keyindexLbl.Visible = false;
                    keyindexCB.Visible = false;

                    encryptionCB.Items.Clear();
                    encryptionCB.Items.Add("AES");
                    encryptionCB.SelectedIndex = 0;

                    // This selection uses the list as it stands before the rebuild further down,
                    // which selects again afterwards.
                    enterpriseCB.SelectedIndex = 0;

                    enterpriseLbl.Visible = true;
                    enterpriseCB.Visible = true;
                    Advancedbutton1.Visible = true;

                    passwordLbl.Visible = false;

                    // Enabling FastRoaming by default, when CCKM or WPA2 is choosen.
                    if (globalprofile.authentication != DCAuthMethod.WPA2_CCKM)
                    {
                        // Sets fast roaming on the shared globalprofile to PMK caching with size 1
                        // and TTL 720. This is skipped when the profile's authentication is
                        // already WPA2_CCKM, so its existing values stay.
                        globalprofile.fastRoaming.PMKCacheMode = true;
                        globalprofile.fastRoaming.PMKCacheSize = "1";
                        globalprofile.fastRoaming.PMKCacheTTL = "720";
                    }

                    // The stored EAP list is reset before refilling, so eapMethodCount never
                    // counts entries from an earlier choice.
                    string[] temparr = new string[0];
                    eapMethodInWcu = new string[MAX_EAPMETHODS];
                    eapMethodCount = 0;
                    if (_topParent != null)
                    {
                        // Each source returns a flat string array of name, method and author
                        // triples.
                        temparr = _topParent.Api.EAPtyp();
                    }
                    else if (_newProfileParent != null)
                    {
                        temparr = _newProfileParent.Api.EAPtyp();
                    }
                    else
                    {
                        temparr = _adapterParent.EAPtyp();
                    }

                    enterpriseCB.Items.Clear();
                    int j = 0;
                    // Steps through whole triples. j counts the slots written, so it falls behind
                    // i when entries are skipped.
                    for (int i = 0; i + 2 < temparr.Length; i = i + 3)
                    {
                        try
                        {
                            string typ = temparr[i];
                            // A non-numeric method or author throws here, and the catch skips that
                            // triple.
                            int method = (int)Convert.ToDecimal(temparr[i + 1]);
                            int author = (int)Convert.ToDecimal(temparr[i + 2]);
                            // Three entries with author 0 get fixed labels. The label is what
                            // enterpriseCB shows, while eapMethodInWcu keeps the source name.
                            if (method == 13 && author == 0)
                                typ = "Microsoft: Smart Card or other certificate";
                            else if (method == 21 && author == 0)
                                typ = "Microsoft: EAP-TTLS";
                            else if (method == 25 && author == 0)
                                typ = "Microsoft: Protected EAP (PEAP)";

                            // Keeps only these pairs: 13 or 25 with 0, 21 with 311, 17 or 43 with
                            // 9, and 13, 21 or 25 with 32. For example, 21 with 0 is relabelled
                            // above but still dropped here.
                            bool supported = ((method == 13 || method == 25) && author == 0)
                                || (method == 21 && author == 311)
                                || ((method == 17 || method == 43) && author == 9)
                                || ((method == 13 || method == 21 || method == 25) && author == 32);
                            if (!supported)
                                continue;
                            // The combo item and the triple are added together, so positions stay
                            // aligned for GetEapMethodType and the lookups in WPA2Profile and
                            // okBtn_Click.
                            enterpriseCB.Items.Add(typ);
                            eapMethodInWcu[j] = temparr[i];
                            eapMethodInWcu[j + 1] = temparr[i + 1];
                            eapMethodInWcu[j + 2] = temparr[i + 2];
                            j = j + 3;
                            eapMethodCount = j;
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Selecting the first entry runs enterpriseCB_SelectedIndexChanged, which
                    // clears Eapxml.
                    enterpriseCB.SelectedIndex = 0;

                    passwordValTB.Visible = false;
                    pswdCB.Visible = false;
                    enterpriseSettingsBtn.Visible = true;
                }
                else // no security
                {
                    // Every other entry, Open included, gets the none/WEP list with none selected
                    // and hides the key controls.
                    keyindexLbl.Visible = false;
                    keyindexCB.Visible = false;
                    enterpriseLbl.Visible = false;
                    enterpriseCB.Visible = false;
                    Advancedbutton1.Visible = false;

                    encryptionCB.Items.Clear();
                    encryptionCB.Items.Add("none");
                    encryptionCB.Items.Add("WEP");
                    encryptionCB.SelectedIndex = 0;

                    passwordLbl.Visible = false;
                    passwordValTB.Visible = false;
                    pswdCB.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows the key and key-index controls the chosen encryption needs.
        /// </summary>
        private void encryptionCB_SelectedIndexChanged(object sender, EventArgs e)
        {

            // WEP shows the key box and, outside ad hoc, the key index reset to the first entry.
            if (encryptionCB.SelectedItem.ToString() == "WEP")
            {
                passwordLbl.Visible = true;
                passwordValTB.Visible = true;
                if (globalprofile != null)
                {
                    if (DCUIHelper.GetStringNetworkType(globalprofile.networkType) == "Ad hoc")
                    {
                        keyindexLbl.Visible = false;
                        keyindexCB.Visible = false;
                    }

                    else
                    {
                        keyindexLbl.Visible = true;
                        keyindexCB.Visible = true;
                        keyindexCB.SelectedIndex = 0;
                    }
                }
            }
            else if (encryptionCB.SelectedItem.ToString() == "AES")
            {
                // AES shows the key box and hides the key index. WPA2-Enterprise hides the key
                // again here, while for CCKM the security handler hides it after this handler
                // returns.
                passwordLbl.Visible = true;
                passwordValTB.Visible = true;
                keyindexLbl.Visible = false;
                keyindexCB.Visible = false;

                if (securityCB.SelectedItem.ToString() == "WPA2-Enterprise")
                {
                    passwordLbl.Visible = false;
                    passwordValTB.Visible = false;
                    pswdCB.Visible = false;
                }
            }
            else
            {
                // Any other item, such as none, hides both the key and the key index.
                passwordLbl.Visible = false;
                passwordValTB.Visible = false;
                pswdCB.Visible = false;

                keyindexLbl.Visible = false;
                keyindexCB.Visible = false;
            }
        }

        /// <summary>
        /// Builds a default EapHostConfig XML text for the EAP types okBtn_Click picks when no
        /// configuration was loaded or edited. Types not listed in the switch get method and author
        /// 0.
        /// </summary>
        private string ConstructEapXml(DCEapType eap)
        {
            string eapxml;
            int method = 0, author = 0;
            switch (eap)
            {
                case DCEapType.eapLeap:
                    method = 17;
                    author = 9;
                    break;
                case DCEapType.eapPeapGtc:
                    method = 25;
                    author = 9;
                    break;
                case DCEapType.eapFAST:
                    method = 43;
                    author = 9;
                    break;
                case DCEapType.eapFAST_MS:
                    method = 13;
                    author = 32;
                    break;
                case DCEapType.eapMSCHAP:
                    method = 21;
                    author = 32;
                    break;
                case DCEapType.eapPeapMs:
                    method = 25;
                    author = 32;
                    break;
                default:
                    break;
            }

            // The config element is eapFast for eapFAST, eapLeap for eapLeap and eapPeap for every
            // other type; eapMSCHAP, for example, is written as an eapPeap block.
            string config = eap == DCEapType.eapFAST ? "eapFast" : "eapPeap";
            config = eap == DCEapType.eapLeap ? "eapLeap" : config;
            // Fills in the method number, author number and config element name. The text is left
            // open so the branches below can add the body and the closing tags.
            eapxml = String.Format("<EapHostConfig xmlns=\"http://www.microsoft.com/provisioning/EapHostConfig\"><EapMethod><Type xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">{0}</Type><VendorId xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">0</VendorId><VendorType xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">0</VendorType><AuthorId xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">{1}</AuthorId></EapMethod><Config xmlns=\"http://www.microsoft.com/provisioning/EapHostConfig\"><{2} xmlns=\"http://www.cisco.com/CCX\">"
                                   , method, author, config);
            if (eap == DCEapType.eapLeap)
            {
                // LEAP takes its password from logon and closes the document.
                eapxml = eapxml + String.Format("<passwordSource><passwordFromLogon/></passwordSource></{0}></Config></EapHostConfig>", config);
            }
            else
            {
                if (eap == DCEapType.eapFAST)
                {
                    // eapFAST adds PAC settings as well and turns posture off.
                    eapxml = eapxml +
                             "<validateServerCertificate><anyServerName/><validateChainWithSpecificCa/><userValidatesUntrustedServerCertificate>true</userValidatesUntrustedServerCertificate></validateServerCertificate><usePac><allowUnauthPacProvisioning>false</allowUnauthPacProvisioning><autoGrouping>true</autoGrouping><userValidatesServerIdFromUnauthProv>true</userValidatesServerIdFromUnauthProv><unauthProvAllowedTilPacReceived>false</unauthProvAllowedTilPacReceived><validateWithSpecificPacs/></usePac><enablePosture>false</enablePosture>";
                }
                else
                {
                    // Other types add only the server certificate block.
                    eapxml = eapxml +
                             @"<validateServerCertificate><anyServerName/><validateChainWithSpecificCa/><userValidatesUntrustedServerCertificate>true</userValidatesUntrustedServerCertificate></validateServerCertificate>";
                }
                // Inner methods default to GTC and MS-CHAPv2; eapPeapGtc keeps only GTC and
                // eapMSCHAP only MS-CHAPv2. For eapPeapMs the result has Type 25, AuthorId 32, an
                // eapPeap element and both inner methods.
                string sAuthInternalMethods = "<eapGtc/><eapMschapv2/>";
                if (eap == DCEapType.eapPeapGtc)
                {
                    sAuthInternalMethods = "<eapGtc/>";
                }
                else if (eap == DCEapType.eapMSCHAP)
                {
                    sAuthInternalMethods = "<eapMschapv2/>";
                }
                eapxml = eapxml + String.Format(@"<unprotectedIdentityPattern encryptContent=""false"">anonymous</unprotectedIdentityPattern><enableFastReconnect><alwaysAttempt/></enableFastReconnect><authMethods><builtinMethods><authenticateWithPassword><passwordSource><passwordFromLogon/></passwordSource><methods>{0}</methods></authenticateWithPassword></builtinMethods></authMethods></{1}></Config></EapHostConfig>"
                                          , sAuthInternalMethods, config);

            }
            return eapxml;
        }

        /// <summary>
        /// Builds a new DCProfile from the controls rather than editing globalprofile, validates
        /// the key, saves through the owner, then stores or clears EAP user credentials. The OK
        /// button's DialogResult closes the dialog; on an invalid key the result becomes Retry and
        /// nothing is saved.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            UInt32 result = 0;
            // update the profile settings
            DCProfile tempprofile = new DCProfile();

            // auto-connect
            tempprofile.autoConnect = autoCB.Checked;

            // ssid
            tempprofile.ssid = ssidValLbl.Text;

            // name
            tempprofile.profileName = nameValLbl.Text;
            
            // network type (doesn't need to be updated)
            tempprofile.networkType = globalprofile.networkType;

            // non-broadcast
            tempprofile.enableBroadcast = nonBroadcastCB.Checked;

            // keyIndex
                tempprofile.keyIndex = "0";

            // connect to more preferred network
            tempprofile.autoSwitch = preferredCB.Checked;

            // cache user data (no control here: kept as the profile has it)
            tempprofile.saveEapUserCred = globalprofile.saveEapUserCred;

            // security type
            switch (securityCB.SelectedIndex)
            {
                // Positions 0 to 2 map through the authenticate enum. Position 3, CCKM, matches no
                // case and leaves authentication at its DCProfile default until the CCKM check
                // further down.
                case (int)authenticate.OPEN:
                    tempprofile.authentication = DCAuthMethod.OPEN;
                    break;
                // WPA2-Enterprise is saved as WPA2_CCKM, the same value CCKM ends up with;
                // athConnParamsCCKM is what tells the two apart.
                case (int)authenticate.WPA2: //WPA2-Enterprise
                    tempprofile.authentication = DCAuthMethod.WPA2_CCKM;
                    break;
                case (int)authenticate.WPA2PSK:
                    tempprofile.authentication = DCAuthMethod.WPA2_PSK;
                    break;
                default:
                    break;
            }
            
            // encryption
            if (encryptionCB.Items[encryptionCB.SelectedIndex].ToString() == "AES")
            {
                // Encryption is read from the item text; anything other than AES or none is saved
                // as WEP.
                tempprofile.encryption = DCEncryptionMethod.AES;
            }
            else if (encryptionCB.Items[encryptionCB.SelectedIndex].ToString() == "none")
            {
                tempprofile.encryption = DCEncryptionMethod.None;
            }
            else
            {
                tempprofile.encryption = DCEncryptionMethod.WEP;
            }

            // key
            if (passwordValTB.Text != "•••••••••••")
            {
                // A box still showing the bullet mask means the key was not touched. A typed key
                // is validated only for WEP and WPA2-Personal.
                if (tempprofile.encryption == DCEncryptionMethod.WEP || tempprofile.authentication == DCAuthMethod.WPA2_PSK)
                {
                    if (tempprofile.encryption == DCEncryptionMethod.WEP)
                    {
                        // WEP keys of 5 or 13 characters are taken as typed. The key index is 0 in
                        // ad hoc and the zero-based combo position otherwise.
                        if ((passwordValTB.Text.Length == 5) || (passwordValTB.Text.Length == 13))
                        {
                            tempprofile.WPA2PSK = passwordValTB.Text;
                            tempprofile.protectedVal = false;

                            if (tempprofile.networkType == DCNetworkType.Adhoc)
                                tempprofile.keyIndex = "0";
                            else
                                tempprofile.keyIndex = keyindexCB.SelectedIndex.ToString();
                        }
                        else if ((passwordValTB.Text.Length == 10) || (passwordValTB.Text.Length == 26))
                        {
                            // Keys of 10 or 26 characters must be hex throughout, since the
                            // anchored pattern checks the whole text. Any other length is
                            // rejected.
                            if (Regex.IsMatch(passwordValTB.Text, @"\A\b[0-9a-fA-F]+\b\Z"))
                            {
                                tempprofile.WPA2PSK = passwordValTB.Text;
                                tempprofile.protectedVal = false;

                                if (tempprofile.networkType == DCNetworkType.Adhoc)
                                    tempprofile.keyIndex = "0";
                                else
                                    tempprofile.keyIndex = keyindexCB.SelectedIndex.ToString();
                            }
                            else
                            {
                                MessageBox.Show("The Network Key you entered is invalid. \n Type the key again using 5 or 13 characters; or 10 or 26 characters using digits 0-9 and letters A-F");
                                // Replaces the OK result with Retry and returns before anything is
                                // saved.
                                DialogResult = DialogResult.Retry;
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("The Network Key you entered is invalid. \n Type the key again using 5 or 13 characters ; or 10 or 26 characters using digits 0-9 and letters A-F");
                            DialogResult = DialogResult.Retry;
                            return;
                        }
                    }
                    else
                    {
                        // WPA2-Personal accepts 8 to 64 characters: all-hex text at any length in
                        // that range, other text only up to 63. So 64 hex digits pass, while a
                        // 64-character phrase with any non-hex character is rejected.
                        if ((passwordValTB.Text.Length >= 8 ) && (passwordValTB.Text.Length <= 64 ))
                        {
                            if (Regex.IsMatch(passwordValTB.Text, @"\A\b[0-9a-fA-F]+\b\Z"))
                            {
                                tempprofile.WPA2PSK = passwordValTB.Text;
                                tempprofile.protectedVal = false;
                            }
                            else if (passwordValTB.Text.Length <= 63)
                            {
                                tempprofile.WPA2PSK = passwordValTB.Text;
                                tempprofile.protectedVal = false;
                            }
                            else
                            {
                                MessageBox.Show("The Network you entered is invalid. \n Type the key again using atleast 8 characters and using a max length of 63 characters or 64 characters using 0-9 and A-F characters ");
                                DialogResult = DialogResult.Retry;
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("The Network you entered is invalid. \n Type the key again using atleast 8 characters and using a max length of 63 characters or 64 characters using 0-9 and A-F characters ");
                            DialogResult = DialogResult.Retry;
                            return;
                        }
                    }

                }
                else
                {
                    // For other security types the typed text is not used, and a fixed literal is
                    // stored as the key.
                    tempprofile.WPA2PSK = "dfhsg";
                }
            }
            else if (globalprofile.WPA2PSK != "" && globalprofile.WPA2PSK != null)
            {
                // An untouched mask keeps the stored key and takes the key index from the combo.
                // It sets protectedVal to true, unlike the false set for a newly typed key.
                tempprofile.WPA2PSK = globalprofile.WPA2PSK;

                tempprofile.keyIndex = keyindexCB.SelectedIndex.ToString();

                tempprofile.protectedVal = true;
            }
            else
            {
                // With no stored key, the same fixed literal is stored.
                tempprofile.WPA2PSK = "dfhsg";
            }

            // Enterprise and CCKM saves carry over fast roaming, single sign-on, auth mode and
            // FIPS mode, preferring Eprofile when it is set.
            if (tempprofile.authentication == DCAuthMethod.WPA2_CCKM || securityCB.SelectedIndex == 3)
            {
                if (Eprofile != null)
                {
                    tempprofile.fastRoaming = Eprofile.fastRoaming;
                    tempprofile.singleSignOn = Eprofile.singleSignOn;
                    tempprofile.authMode = Eprofile.authMode;
                    tempprofile.FIPSMode = Eprofile.FIPSMode;
                }
                else
                {
                    tempprofile.fastRoaming = globalprofile.fastRoaming;
                    tempprofile.singleSignOn = globalprofile.singleSignOn;
                    tempprofile.authMode = globalprofile.authMode;
                    tempprofile.FIPSMode = globalprofile.FIPSMode;
                }
            }

            // CCKM is stored as WPA2_CCKM with athConnParamsCCKM set. WPA2_CCKM without the flag
            // means WPA2-Enterprise, which is how WPA2Profile reads it back.
            if (securityCB.SelectedIndex == 3)
            {
                tempprofile.authentication = DCAuthMethod.WPA2_CCKM;
                tempprofile.athConnParamsCCKM = true;
            }
            else
            {
                tempprofile.athConnParamsCCKM = false;
            }

            //eap type
            if (Eapxml == "" && tempprofile.authentication == DCAuthMethod.WPA2_CCKM)
            {
                // With no loaded or edited configuration, a default one is built from the selected
                // triple's method and author. Pairs not listed below, such as 25 with 0, leave
                // Eapxml empty.
                int index = enterpriseCB.SelectedIndex;
                index = index * 3;
                if (index + 2 < eapMethodCount)
                {
                    int method = (int)Convert.ToDecimal(eapMethodInWcu[index + 1]);
                    int author = (int)Convert.ToDecimal(eapMethodInWcu[index + 2]);
                    if (method == 17 && author == 9)
                    {
                        Eapxml = this.ConstructEapXml(DCEapType.eapLeap);
                    }
                    else if (method == 43 && author == 9)
                    {
                        Eapxml = this.ConstructEapXml(DCEapType.eapFAST);
                    }
                    else if (method == 13 && author == 32)
                    {
                        Eapxml = this.ConstructEapXml(DCEapType.eapFAST_MS);
                    }
                    else if (method == 21 && author == 32)
                    {
                        Eapxml = this.ConstructEapXml(DCEapType.eapMSCHAP);
                    }
                    else if (method == 25 && author == 32)
                    {
                        Eapxml = this.ConstructEapXml(DCEapType.eapPeapMs);
                    }
                }
            }
            tempprofile.athConnEnabled = AthConnCB.Checked;

            // save the profile
            if (_topParent != null)
            {
                // After a successful save of an Enterprise or CCKM profile, credentials from the
                // advanced dialog are stored if the selected text equals the name
                // GetEapMethodIndex gives for eapPeap or eapTTLS. The method returns at that
                // point.
                result = _topParent.Api.SaveProfile(tempprofile, Eapxml);
                if (result == 0x00000000)
                {
                    if (tempprofile.authentication == DCAuthMethod.WPA2_CCKM || securityCB.SelectedIndex == 3)
                    {
                        if ((user != null) && (user != ""))
                        {
                            if (enterpriseCB.SelectedItem.ToString() == this.GetEapMethodIndex(DCEapType.eapPeap) ||
                                enterpriseCB.SelectedItem.ToString() == this.GetEapMethodIndex(DCEapType.eapTTLS))
                            {
                                _topParent.Api.saveeapuserdata(tempprofile.profileName, user, pswd);
                                return;
                            }
                        }
                    }
                }

                // Otherwise, for a profile that had saved credentials, they are cleared with empty
                // strings in three cases: authMode is not user, the profile and the selection are
                // both PEAP or both TTLS, or the advanced dialog asked for deletion. This step
                // runs whatever SaveProfile returned.
                if (globalprofile.saveEapUserCred && (tempprofile.authMode != "user"
                  || (globalprofile.saveEapUserCred && globalprofile.eap == DCEapType.eapPeap && GetEapMethodType(enterpriseCB.SelectedIndex) == DCEapType.eapPeap)
                  || (globalprofile.saveEapUserCred && globalprofile.eap == DCEapType.eapTTLS && GetEapMethodType(enterpriseCB.SelectedIndex) == DCEapType.eapTTLS)
                  || (globalprofile.saveEapUserCred && delEapData == true)))
                    _topParent.Api.saveeapuserdata(tempprofile.profileName, "", "");
            }
            else if (_newProfileParent != null)
            {
                // Same sequence as the formMain path, through FrmNewProfile's Api.
                result = _newProfileParent.Api.SaveProfile(tempprofile, Eapxml);
                if (result == 0x00000000)
                {
                    if (tempprofile.authentication == DCAuthMethod.WPA2_CCKM || securityCB.SelectedIndex == 3)
                    {
                        if ((user != null) && (user != ""))
                        {
                            if (enterpriseCB.SelectedItem.ToString() == this.GetEapMethodIndex(DCEapType.eapPeap) ||
                                enterpriseCB.SelectedItem.ToString() == this.GetEapMethodIndex(DCEapType.eapTTLS))
                            {
                                _newProfileParent.Api.saveeapuserdata(tempprofile.profileName, user, pswd);
                                return;
                            }
                        }
                    }
                }

                if (globalprofile.saveEapUserCred && (tempprofile.authMode != "user"
                  || (globalprofile.saveEapUserCred && globalprofile.eap == DCEapType.eapPeap && GetEapMethodType(enterpriseCB.SelectedIndex) == DCEapType.eapPeap)
                  || (globalprofile.saveEapUserCred && globalprofile.eap == DCEapType.eapTTLS && GetEapMethodType(enterpriseCB.SelectedIndex) == DCEapType.eapTTLS)
                  || (globalprofile.saveEapUserCred && delEapData == true)))
                {
                    _newProfileParent.Api.saveeapuserdata(tempprofile.profileName, "", "");
                }
                    
            }
            else // _adapterParent
            {
                // Same sequence again, calling the adapter directly.
                result = _adapterParent.SaveProfile(tempprofile, Eapxml);
                if (result == 0x00000000)
                {
                    if (tempprofile.authentication == DCAuthMethod.WPA2_CCKM || securityCB.SelectedIndex == 3)
                    {
                        if ((user != null) && (user != ""))
                        {
                            if (enterpriseCB.SelectedItem.ToString() == this.GetEapMethodIndex(DCEapType.eapPeap) ||
                                enterpriseCB.SelectedItem.ToString() == this.GetEapMethodIndex(DCEapType.eapTTLS))
                            {
                                _adapterParent.saveeapuserdata(tempprofile.profileName, user, pswd);
                                return;
                            }
                        }
                    }
                }

                if (globalprofile.saveEapUserCred && (tempprofile.authMode != "user"
                  || (globalprofile.saveEapUserCred && globalprofile.eap == DCEapType.eapPeap && GetEapMethodType(enterpriseCB.SelectedIndex) == DCEapType.eapPeap)
                  || (globalprofile.saveEapUserCred && globalprofile.eap == DCEapType.eapTTLS && GetEapMethodType(enterpriseCB.SelectedIndex) == DCEapType.eapTTLS)
                  || (globalprofile.saveEapUserCred && delEapData == true)))
                    _adapterParent.saveeapuserdata(tempprofile.profileName, "", "");
            }
            
        }

        /// <summary>
        /// The button's Cancel DialogResult closes the form without saving. globalprofile keeps any
        /// fast-roaming defaults already written to it.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // do nothing
        }

        /// <summary>
        /// Opens the EAP configuration UI for the selected method, owned by this form's window
        /// handle, and stores the returned text in Eapxml for okBtn_Click. Existing text, whether
        /// loaded or from an earlier edit, goes to EAPConfigUItemp; otherwise EAPConfigUI starts
        /// from the profile name.
        /// </summary>
        private void enterpriseSettingsBtn_Click(object sender, EventArgs e)
        {
            if (enterpriseCB.SelectedIndex >= 0)
            {
                eapType = (String)enterpriseCB.SelectedItem;
            }

            // With nothing selected and no earlier choice, eapType is empty and nothing opens.
            if (eapType != "")
            {
                if (Eapxml != "" && Eapxml != null)
                {
                    if (_topParent != null)
                    {
                        Eapxml = _topParent.Api.EAPConfigUItemp(Eapxml, eapType, this.Handle);
                    }
                    else if (_newProfileParent != null)
                    {
                        Eapxml = _newProfileParent.Api.EAPConfigUItemp(Eapxml, eapType, this.Handle);
                    }
                    else
                    {
                        Eapxml = _adapterParent.EAPConfigUItemp(Eapxml, eapType, this.Handle);
                    }
                }
                else
                {
                    if (_topParent != null)
                    {
                        Eapxml = _topParent.Api.EAPConfigUI(globalprofile.profileName, eapType, this.Handle);
                    }
                    else if (_newProfileParent != null)
                    {

                        Eapxml = _newProfileParent.Api.EAPConfigUI(globalprofile.profileName, eapType, this.Handle);

                    }
                    else
                    {
                        Eapxml = _adapterParent.EAPConfigUI(globalprofile.profileName, eapType, this.Handle);
                    }
                }
            }
        }

        private void pswdCB_CheckStateChanged(object sender, EventArgs e)
        {
            if (pswdCB.CheckState == CheckState.Checked)
            {
                // A PasswordChar of '\0' turns masking off in WinForms.
                passwordValTB.PasswordChar = '\0';
            }
            else
                passwordValTB.PasswordChar = '•';
        }

        /// <summary>
        /// Any click in the key box empties it, so the mask is gone before typing and okBtn_Click
        /// validates the new text. A click also wipes a half-typed key.
        /// </summary>
        private void passwordValTB_MouseClick(object sender, MouseEventArgs e)
        {
            passwordValTB.Clear();
        }

        /// <summary>
        /// Unchecking auto-connect also unchecks preferredCB, so autoSwitch is saved as false.
        /// </summary>
        private void autoCB_CheckedChanged(object sender, EventArgs e)
        {
            if (autoCB.Checked)
                preferredCB.Enabled = true;
            else
            {
                preferredCB.Enabled = false;
                preferredCB.Checked = false;
            }
        }

        /// <summary>
        /// Drops the configuration text when the EAP choice changes, so okBtn_Click builds a
        /// default for the new choice unless Settings is used again. The null check skips this
        /// before configureWindow has run.
        /// </summary>
        private void enterpriseCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (globalprofile != null)
            {
                Eapxml = "";
            }
        }

        /// <summary>
        /// Shows the advanced settings dialog for the selected EAP item, passing globalprofile and
        /// this form. On OK, its user name, password and delete flag are kept for okBtn_Click. On
        /// any other result, the user name and password are cleared while delEapData keeps its
        /// value.
        /// </summary>
        private void Advancedbutton1_Click(object sender, EventArgs e)
        {
            DCAppUI.ACUVista.AdvancedSettings advset = new AdvancedSettings(globalprofile, this, this.enterpriseCB.SelectedItem.ToString());
            DialogResult result = advset.ShowDialog();
            if (result == DialogResult.OK)
            {
                user = advset.userName;
                pswd = advset.password;
                delEapData = advset.deletepassword;
            }
            else
            {
                user = "";
                pswd = "";
            }
        }
    }
}
