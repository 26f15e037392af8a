/*
 * Drives the DCAppUI main window and its dialogs from xUnit tests, all on one background STA
 * thread that AppUi feeds through a blocking queue. Each test passes its whole body to AppUi.Run,
 * which blocks the test thread until the queued action ends and then rethrows any exception with
 * its original stack. NewWorld reopens the adapter layer with a fixed list of networks and EAP
 * methods and rescans the single formMain, so every test starts with no profiles. While a modal
 * window runs, Drive polls the open forms with a WinForms timer and hands each newly shown window
 * to the next scripted step, which must close it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DCAppUI;
using IxdaVex;
using Pritebex.DCWlan;
using Xunit;

// The one UI thread of the test process and the one main window on it. formMain creates the
// process's only DCAdaptersManager: tests that need a manager take AppUi.Main.Manager.
internal static class AppUi
{
    /// <summary>
    /// Actions waiting for the UI thread; GetConsumingEnumerable blocks while the queue is empty,
    /// so the thread waits here for the life of the process instead of ending.
    /// </summary>
    static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
    static readonly Thread UiThread = new Thread(() => { foreach (Action a in Work.GetConsumingEnumerable()) a(); });
    static formMain main;

    static AppUi()
    {
        // Background, so the endless consumer loop does not keep the test process alive after the
        // runner finishes.
        UiThread.IsBackground = true;
        // WinForms windows and modal dialogs need a single-threaded apartment, and the apartment
        // must be set before Start.
        UiThread.SetApartmentState(ApartmentState.STA);
        UiThread.Start();
    }

    /// <summary>
    /// Reads the field without going through Main, so NewWorld can check whether a window exists
    /// without creating one.
    /// </summary>
    public static bool Created { get { return main != null; } }

    // Created in the world that is loaded when first asked for; it opens that world's first adapter.
    public static formMain Main
    {
        get
        {
            // The window is created on the UI thread so that it and its message handling belong to
            // that thread; the null check inside the queued action means only the first call
            // builds it.
            Run(() => { if (main == null) { main = new formMain(); main.Show(); } });
            return main;
        }
    }

    public static void Run(Action action)
    {
        // Run is called from inside queued actions, because tests read Main inside their Run body.
        // Running inline here avoids queuing behind the very action that is waiting, which would
        // deadlock.
        if (Thread.CurrentThread == UiThread)
        {
            action();
            return;
        }
        ExceptionDispatchInfo error = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            // The exception is captured rather than thrown, so the UI loop stays alive for later
            // tests; done is set on both paths, so the caller never waits forever.
            Work.Add(() => { try { action(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } done.Set(); });
            done.Wait();
        }
        // ExceptionDispatchInfo keeps the stack trace from the UI thread, so xUnit reports where
        // the action itself failed.
        if (error != null)
            error.Throw();
    }
}

// The program DCAppUI driven as a user would, on the wlanapi stand-in.
public class AppTests
{
    /// <summary>
    /// Passed as the second argument of Open: network lines first, then EAP method lines. The main
    /// list shows the networks in this order, and the EAP lines give the order of the enterprise
    /// method list used by index below.
    /// </summary>
    const string Networks =
        "network | OpenNet | bssid=00-1a-2b-00-00-01 | quality=60 | freq=2412000 | rates=1,2,11,54 | auth=open | cipher=none | type=infrastructure | key=\n"
        + "network | WepNet | bssid=00-1a-2b-00-00-02 | quality=40 | freq=2437000 | rates=1,2,11,54 | auth=open | cipher=WEP | type=infrastructure | key=abcde\n"
        + "network | HomeNet | bssid=00-1a-2b-00-00-03 | quality=100 | freq=5180000 | rates=6,12,24,54 | auth=WPA2PSK | cipher=AES | type=infrastructure | key=secret123\n"
        + "network | CorpNet | bssid=00-1a-2b-00-00-04 | quality=80 | freq=2462000 | rates=1,2,11,54 | auth=WPA2 | cipher=AES | type=infrastructure | key=\n"
        + "eap | Microsoft: Protected EAP (PEAP) | type=25 | author=0\neap | EAP-TTLS | type=21 | author=311\n"
        + "eap | Cisco: LEAP | type=17 | author=9\neap | Cisco: EAP-FAST | type=43 | author=9\n";

    /// <summary>
    /// What the properties dialog puts in the key box for a stored key, as Shown reports it.
    /// </summary>
    const string Mask = "•••••••••••";

    // A new world (no profiles, not connected) on the main window's adapter, and the window's list
    // rescanned.
    static formMain NewWorld()
    {
        // Once the window exists, its adapter GUID is reused so the reopened world still contains
        // the adapter formMain works on. Before that, any GUID will do, because the window is
        // created only after Open.
        Guid adapter = AppUi.Created ? AppUi.Main.Api.dcAdapterGuid : Guid.NewGuid();
        Tests.AdapterLayerTests.Open("adapter | " + adapter.ToString("B") + " | desc=App Test Adapter | phys=hrdsss,erp,ofdm | ihv=yes", Networks);
        formMain main = AppUi.Main;
        // Rescanning makes the list show this world's networks instead of those left from an
        // earlier test.
        Click(main, "rescanBtn");
        return main;
    }

    static string Xml(string ssid, string auth, string enc, string security, string ihv = "")
    {
        // Always an ESS profile with auto connection mode; ihv is appended after the MSM section,
        // as the Cckm tests need.
        return ProfileXmlTests.ProfileXml(ssid, "ESS", "<connectionMode>auto</connectionMode>", auth, enc, security, ihv);
    }

    static string Key(string type, string key)
    {
        // With protected false, keyMaterial holds the plain key, which the tests compare with
        // WPA2PSK.
        return "<sharedKey><keyType>" + type + "</keyType><protected>false</protected><keyMaterial>" + key + "</keyMaterial></sharedKey>";
    }

    static T Find<T>(Control form, string name) where T : Control
    {
        // Searches nested controls too; Single throws when the name is missing or repeated, so a
        // renamed control fails the test at once.
        return (T)form.Controls.Find(name, true).Single();
    }

    static void Click(Control form, string button)
    {
        Find<Button>(form, button).PerformClick();
    }

    static void Select(formMain main, string ssid)
    {
        // Matches on the first column's text; the Properties clicks that follow in these tests
        // rely on this selection.
        Find<ListView>(main, "networksLV").Items.Cast<ListViewItem>().Single(i => i.Text == ssid).Selected = true;
    }

    // Mono's message box draws its text itself and keeps it in this field.
    static string MessageText(Form box)
    {
        // Uses reflection because the text is not exposed through a public property.
        return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
    }

    // Runs start, which opens modal windows (dialogs, message boxes). Each window that opens goes
    // to the next step, which closes it; a step may open the next window before it returns.
    static void Drive(Action start, params Action<Form>[] steps)
    {
        // Forms that are already open, such as the main window, count as seen, so only windows
        // opened by start are handed to steps.
        List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
        Exception error = null;
        int next = 0;
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
        {
            // The timer ticks on this UI thread. While start blocks in a modal loop, that loop
            // keeps dispatching ticks, which is how the steps get to run.
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // ToList takes a snapshot before seen changes and before any step opens or closes
                // a form.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    // A window beyond the given steps gets a null step, which throws below, so an
                    // unexpected dialog or message box fails the test.
                    Action<Form> step = next < steps.Length ? steps[next] : null;
                    next++;
                    // BeginInvoke runs the step after the tick handler returns. A step that blocks
                    // in a nested modal window therefore leaves the timer free to catch that
                    // window.
                    f.BeginInvoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            if (step == null)
                                throw new Exception("Unexpected window " + f.GetType().Name + " " + f.Text);
                            step(f);
                        }
                        catch (Exception e)
                        {
                            // Only the first failure is kept; closing the window ends its modal
                            // loop, so start returns instead of hanging.
                            error = error ?? e;
                            f.Close();
                        }
                    }));
                }
            };
            timer.Start();
            start();
        }
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
        // Fails when fewer windows opened than there are steps, for example when an expected
        // dialog never appeared.
        Assert.Equal(steps.Length, next);
    }

    // What the properties dialog shows: security row, encryption, key index row, EAP method, key.
    static string Shown(Form f)
    {
        // The controls read below are on the tab at index 1.
        Find<TabControl>(f, "propertiesTabControl").SelectedIndex = 1;
        ComboBox keyIndex = Find<ComboBox>(f, "keyindexCB"), eap = Find<ComboBox>(f, "enterpriseCB");
        TextBox key = Find<TextBox>(f, "passwordValTB");
        // Hidden controls print "-". For HomeNet, "1 AES - - " plus the mask means security row 1,
        // no key index, no EAP list and a masked key.
        return Find<ComboBox>(f, "securityCB").SelectedIndex + " " + Find<ComboBox>(f, "encryptionCB").SelectedItem
            + " " + (keyIndex.Visible ? keyIndex.SelectedIndex.ToString() : "-") + " " + (eap.Visible ? eap.SelectedItem : "-")
            + " " + (key.Visible ? key.Text : "-");
    }

    [Fact]
    public void MainWindowListsTheNetworksAndFollowsTheConnection()
    {
        AppUi.Run(() =>
        {
            formMain main = NewWorld();
            ListView list = Find<ListView>(main, "networksLV");
            Assert.Equal(new[] { "OpenNet", "WepNet", "HomeNet", "CorpNet" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The HomeNet row reads name, signal in dB, security text and channel, as the window
            // formats them from quality 100 and 5180000.
            Assert.Equal(new[] { "HomeNet", "-50 dB", "WPA2-Personal / AES", "36" },
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "HomeNet").SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            Select(main, "OpenNet");
            string message = null;
            // OpenNet has no profile, so Properties shows only a message box. Its text must equal
            // the message of the DCException that GetProfileInfo throws.
            Drive(() => Click(main, "propertiesBtn"), box => { message = MessageText(box); box.Close(); });
            Assert.Equal(Assert.Throws<DCException>(() => main.Api.GetProfileInfo("OpenNet")).Message, message);

            // Imported directly through the API, so Connect has a profile to apply.
            main.Api.ImportProfile(Xml("OpenNet", "open", "none", ""), true);
            Label status = Find<Label>(main, "statusLbl");
            Click(main, "connectBtn");
            Assert.Equal("Connected to OpenNet", status.Text);
            Click(main, "disconnectBtn");
            Assert.Equal("Disconnected", status.Text);
        });
    }

    /// <summary>
    /// Each row holds the SSID to select, the profile XML, the expected Shown text, the edits made
    /// in the dialog, and a check on the profile saved after OK.
    /// </summary>
    public static IEnumerable<object[]> Profiles()
    {
        yield return new object[] { "OpenNet", Xml("OpenNet", "open", "none", ""), "0 none - - -",
            (Action<Form>)(f => Find<CheckBox>(f, "autoCB").Checked = false),
            (Action<DCProfile>)(p => Assert.False(p.autoConnect)) };
        // The XML key index 1 shows as list index 1; picking index 2 saves keyIndex "2" with the
        // 5-character key as WEP104.
        yield return new object[] { "WepNet", Xml("WepNet", "open", "WEP", Key("networkKey", "abcde") + "<keyIndex>1</keyIndex>"), "0 WEP 1 - " + Mask,
            (Action<Form>)(f => { Find<ComboBox>(f, "keyindexCB").SelectedIndex = 2; Find<TextBox>(f, "passwordValTB").Text = "fghij"; }),
            (Action<DCProfile>)(p => Assert.Equal("WEP104 fghij 2", DCUIHelper.GetEncryptionMethodName(p.encryption) + " " + p.WPA2PSK + " " + p.keyIndex)) };
        yield return new object[] { "HomeNet", Xml("HomeNet", "WPA2PSK", "AES", Key("passPhrase", "secret123")), "1 AES - - " + Mask,
            (Action<Form>)(f => Find<TextBox>(f, "passwordValTB").Text = "newsecret1"),
            (Action<DCProfile>)(p => Assert.Equal("newsecret1", p.WPA2PSK)) };
        // Enterprise list indexes follow the EAP lines of Networks, so index 2 saves 17/9 (Cisco:
        // LEAP) with CCKM off.
        yield return new object[] { "CorpNet", Xml("CorpNet", "WPA2", "AES", ProfileXmlTests.Eap(25, 0)), "2 AES - Microsoft: Protected EAP (PEAP) -",
            (Action<Form>)(f => Find<ComboBox>(f, "enterpriseCB").SelectedIndex = 2),
            (Action<DCProfile>)(p => Assert.Equal("17/9 False", p.eapType + "/" + p.eapAuthorId + " " + p.athConnParamsCCKM)) };
        // With the Cckm IHV section, the security row is 3 instead of 2; switching to index 3
        // (43/9, EAP-FAST) keeps CCKM on and writes an EAP config with these elements.
        yield return new object[] { "CorpNet", Xml("CorpNet", "WPA2", "AES", ProfileXmlTests.Eap(17, 9), ProfileXmlTests.Cckm), "3 AES - Cisco: LEAP -",
            (Action<Form>)(f => Find<ComboBox>(f, "enterpriseCB").SelectedIndex = 3),
            (Action<DCProfile>)(p =>
            {
                Assert.Equal("43/9 True", p.eapType + "/" + p.eapAuthorId + " " + p.athConnParamsCCKM);
                string eap = AppUi.Main.Api.getEAPConfigXML("CorpNet");
                Assert.Contains("<validateServerCertificate>", eap);
                Assert.Contains("<allowUnauthPacProvisioning>false<", eap);
            }) };
    }

    [Theory]
    [MemberData(nameof(Profiles))]
    public void PropertiesDialogShowsAndSavesTheProfile(string ssid, string xml, string shown, Action<Form> change, Action<DCProfile> check)
    {
        AppUi.Run(() =>
        {
            formMain main = NewWorld();
            main.Api.ImportProfile(xml, true);
            DCProfile before = main.Api.GetProfileInfo(ssid);
            Select(main, ssid);
            string seen = null;
            Drive(() => Click(main, "propertiesBtn"), f => { seen = Shown(f); change(f); Click(f, "okBtn"); });
            Assert.Equal(shown, seen);
            DCProfile after = main.Api.GetProfileInfo(ssid);
            check(after);
            // Editing in the dialog must leave the SSID and the authentication method unchanged.
            Assert.Equal(before.ssid + " " + (int)before.authentication, after.ssid + " " + (int)after.authentication);
        });
    }

    [Theory]
    [InlineData("WepNet", "WEP", "networkKey", "abcde", "abcdefg", "Type the key again using 5 or 13 characters")]
    [InlineData("HomeNet", "AES", "passPhrase", "secret123", "short", "Type the key again using atleast 8 characters")]
    public void BadKeyIsRefusedAndTheDialogOpensAgain(string ssid, string enc, string keyType, string key, string badKey, string hint)
    {
        AppUi.Run(() =>
        {
            formMain main = NewWorld();
            main.Api.ImportProfile(Xml(ssid, enc == "WEP" ? "open" : "WPA2PSK", enc, Key(keyType, key)), true);
            Select(main, ssid);
            string message = null;
            // The windows are expected in this order: the dialog, where OK on a bad key sets
            // Retry; then the message box; then the reopened dialog, which is cancelled.
            Drive(() => Click(main, "propertiesBtn"),
                f => { Find<TextBox>(f, "passwordValTB").Text = badKey; Click(f, "okBtn"); Assert.Equal(DialogResult.Retry, f.DialogResult); },
                box => { message = MessageText(box); box.Close(); },
                f => Click(f, "cancelBtn"));
            Assert.Contains("is invalid", message);
            Assert.Contains(hint, message);
            // Because nothing was saved, the stored key is still the original one.
            Assert.Equal(key, main.Api.GetProfileInfo(ssid).WPA2PSK);
        });
    }

    [Fact]
    public void NewProfileIsCreatedThroughThePropertiesDialog()
    {
        AppUi.Run(() =>
        {
            formMain main = NewWorld();
            // The first window takes the name and SSID; the second is the properties dialog, where
            // security row 1 takes a passphrase.
            Drive(() => Click(main, "newProfileBtn"),
                f => { Find<TextBox>(f, "nameTB").Text = "Home"; Find<TextBox>(f, "ssidTB").Text = "HomeNet"; Click(f, "okBtn"); },
                f => { Find<ComboBox>(f, "securityCB").SelectedIndex = 1; Find<TextBox>(f, "passwordValTB").Text = "secret123"; Click(f, "okBtn"); });
            DCProfile p = main.Api.GetProfileInfo("Home");
            Assert.Equal("HomeNet secret123", p.ssid + " " + p.WPA2PSK);
            // Applied through the API rather than the Connect button; the status label still
            // changes.
            main.Api.ApplyProfile("Home");
            Assert.Equal("Connected to HomeNet", Find<Label>(main, "statusLbl").Text);
        });
    }

    // Through New profile (name and SSID newProfile, WPA2-Enterprise, EAP-TTLS) or through Properties.
    static void Advanced(formMain main, string user, bool delete, string newProfile = null)
    {
        List<Action<Form>> steps = new List<Action<Form>>();
        // The extra first step fills the name window that New profile opens before the properties
        // dialog.
        if (newProfile != null)
            steps.Add(f => { Find<TextBox>(f, "nameTB").Text = newProfile; Find<TextBox>(f, "ssidTB").Text = newProfile; Click(f, "okBtn"); });
        steps.Add(f =>
        {
            Find<TabControl>(f, "propertiesTabControl").SelectedIndex = 1;
            if (newProfile != null)
            {
                // Security row 2 shows the enterprise list, and index 1 there is EAP-TTLS.
                Find<ComboBox>(f, "securityCB").SelectedIndex = 2;
                Find<ComboBox>(f, "enterpriseCB").SelectedIndex = 1;
                Click(f, "enterpriseSettingsBtn");
            }
            // The window filled by the next step opens while this step runs; the step goes on to
            // okBtn only after that window has closed.
            Click(f, "Advancedbutton1");
            Click(f, "okBtn");
        });
        steps.Add(f =>
        {
            Find<TextBox>(f, "userTB").Text = user;
            Find<TextBox>(f, "passwordTB").Text = "pw";
            Find<CheckBox>(f, "deleteCB").Checked = delete;
            Find<ComboBox>(f, "authModeCB").SelectedItem = "user";
            Click(f, "okBtn");
        });
        Drive(() => Click(main, newProfile == null ? "propertiesBtn" : "newProfileBtn"), steps.ToArray());
    }

    [Fact]
    public void AdvancedSettingsSaveAndDeleteTheEapUserData()
    {
        AppUi.Run(() =>
        {
            formMain main = NewWorld();
            Advanced(main, "alice", false, "CorpNet");
            // The user name and auth mode saved by the advanced window, read back through the API.
            Assert.Equal("alice user", main.Api.getEapUserName("CorpNet") + " " + main.Api.GetProfileInfo("CorpNet").authMode);
            // The profile's method (EAP-TTLS, second in the list), with the user mode kept and "delete" ticked.
            Select(main, "CorpNet");
            Advanced(main, "", true);
            Assert.Equal("", main.Api.getEapUserName("CorpNet"));
        });
    }

    [Fact]
    public void APListShowsTheNetworksStrongestFirst()
    {
        AppUi.Run(() =>
        {
            formMain main = NewWorld();
            string[] rows = null;
            Drive(() => Click(main, "apListBtn"), f =>
            {
                // Reads the labels of rows 1 to 5 by reflection; each field is named as a column
                // prefix plus the row number.
                rows = Enumerable.Range(1, 5).Select(n => string.Join(" ", new[] { "DAPRank", "DAPMAC", "DAPSNR", "DAPChannel" }
                    .Select(c => ((Label)typeof(APScanList).GetField(c + n).GetValue(f)).Text))).ToArray();
                f.Close();
            });
            // Rows are ordered by signal, and the fifth row, with no network, shows dashes.
            Assert.Equal(new[] { "1 00-1a-2b-00-00-03 -50 dB 36", "2 00-1a-2b-00-00-04 -60 dB 11", "3 00-1a-2b-00-00-01 -70 dB 1",
                "4 00-1a-2b-00-00-02 -80 dB 6", "- - - -" }, rows);
        });
    }
}
