/*
 * Tests the config generator against a local community site and device database built for the test
 * class. The fixture fills the SQLite database from netdb.sql, starts the site script on a free
 * loopback port and routes web requests through it by setting the default proxy. Tests that touch
 * Windows Forms post their body to one shared STA thread through OnUiThread, so controls, timers
 * and modal dialogs run inside a real message loop. Because the default proxy is process-wide, the
 * import test points it at a dead port and then restores it to the site's port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace ConfigGenerator.Tests
{
    /// <summary>
    /// Starts the community site stand-in (stubs/CommunitySite/start.sh) as the default proxy and makes the
    /// device database beside the tests from the device script, as the program finds them.
    /// </summary>
    public sealed class CommunitySite : IDisposable
    {
        /// <summary>
        /// The script's process, held so Dispose can kill it once the test class is done.
        /// </summary>
        private readonly Process process;
        /// <summary>
        /// The loopback port the script listens on; the import test reads it to restore the proxy
        /// after pointing it elsewhere.
        /// </summary>
        public readonly int Port;

        public CommunitySite()
        {
            // The database file sits beside the test binaries, and the whole netdb.sql text runs
            // as a single command, so its statements execute in file order.
            string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigGenerator.mdb");
            using (var connection = new SqliteConnection("Data Source=" + db))
            using (var command = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "netdb.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the binaries folder one parent at a time until one holds the script, so
            // the tests work from any output depth.
            while (!File.Exists(Path.Combine(dir, "stubs/CommunitySite/start.sh")))
            {
                // BaseDirectory ends with a separator, and GetDirectoryName of such a path only
                // drops that slash; trimming first makes every step climb a real level.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            // Port 0 lets the OS choose a free port; the listener is stopped at once so the script
            // can bind the same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // bash runs the script with the port as its one argument; output is redirected so its
            // first line can be checked below.
            process = Process.Start(new ProcessStartInfo("bash", Path.Combine(dir, "stubs/CommunitySite/start.sh") + " " + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine blocks until the script prints its first line, so the constructor returns
            // only after the site has announced itself with the expected banner.
            Assert.StartsWith("community site stand-in", process.StandardOutput.ReadLine());
            // Any request that uses the default proxy now goes to the site, so the program's web
            // calls reach it without changing their URLs.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
        }

        public void Dispose()
        {
            process.Kill();
        }
    }

    /// <summary>
    /// Shares one CommunitySite through the xUnit class fixture, so the database and the site are
    /// set up once for all tests here.
    /// </summary>
    public class ConfigGeneratorTests : IClassFixture<CommunitySite>
    {
        private const string Header = "/*\r\n.CHANGE_TEMPLATE_DESCRIPTION\r\n  Sets the\r\nuplink description.\r\n  .CHANGE_TEMPLATE_TAGS\r\n  Cisco, IOS\r\n" +
            ".PLATFORM_DESCRIPTION\r\n  Cisco IOS\r\n.PARAMETER_LABEL @Iface\r\n  Interface\r\n.PARAMETER_DESCRIPTION @Iface\r\n  Interface to change\r\n" +
            ".PARAMETER_DISPLAY_TYPE @Iface\r\n  ListBox\r\n.PARAMETER_LABEL @Empty\r\n.PARAMETER_LABEL @Vlan\r\n  VLAN\r\n */\r\nscript S (string[] @Iface, int @Vlan) { cli x }";

        /// <summary>
        /// Kept so the import test can send requests back to the site after trying a dead proxy.
        /// </summary>
        private readonly CommunitySite site;

        public ConfigGeneratorTests(CommunitySite site)
        {
            this.site = site;
        }

        /// <summary>
        /// Built once, when the type is first used; every OnUiThread call posts to this control's
        /// thread.
        /// </summary>
        private static readonly Control UiHost = StartUiThread();

        /// <summary>
        /// One STA thread runs a message loop for every test, as the program's UI thread does.
        /// </summary>
        private static Control StartUiThread()
        {
            // Assigned on the new thread and read only after ready is set, so the caller always
            // gets the created control.
            Control host = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                // Making the control and its handle on the new thread ties BeginInvoke calls on it
                // to this thread's message loop.
                host = new Control();
                host.CreateControl();
                ready.Set();
                // Application.Run with no form pumps messages for the rest of the process; as a
                // background thread it does not keep the run alive.
                Application.Run();
            });
            // Windows Forms controls and modal dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return host;
        }

        /// <summary>
        /// Waits up to two minutes for the posted action; a timeout fails with the message, and
        /// EndInvoke rethrows anything the action threw, so assertion failures inside surface in
        /// the test.
        /// </summary>
        private static void OnUiThread(Action action)
        {
            IAsyncResult result = UiHost.BeginInvoke(action);
            Assert.True(result.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(2)), "the UI thread is blocked (a message box?)");
            UiHost.EndInvoke(result);
        }

        /// <summary>
        /// The list gets a parent form that is shown before InitializeList(true), after which it
        /// already holds the site's three templates, as the tests check.
        /// </summary>
        private static ThwackListControl ListOnForm(Form form)
        {
            var list = new ThwackListControl();
            form.Controls.Add(list);
            form.Show();
            list.InitializeList(true);
            return list;
        }

        /// <summary>
        /// Reads one column for every item in display order; column 0 is the item's own text, since
        /// SubItems[0] is the item.
        /// </summary>
        private static string[] Column(ListView view, int column)
        {
            return view.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void ParseHeaderReadsEveryMarker()
        {
            var header = new ParseHeader();
            header.Parse(Header);
            // The description's two lines are joined by one space with their leading spaces
            // dropped.
            Assert.Equal("Sets the uplink description.", header.ScriptDescription);
            Assert.Equal("Cisco, IOS", header.tags);
            Assert.Equal("Cisco IOS", header.PlatformDescription);
            // @Empty has a label marker with no text and is left out, so only two parameters
            // remain, in header order.
            Assert.Equal(new[] { "@Iface", "@Vlan" }, header.Parameters.Keys.ToArray());
            Parameter iface = header.Parameters["@Iface"];
            Assert.Equal(new[] { "Interface", "Interface to change", "ListBox" }, new[] { iface.Label, iface.Description, iface.DisplayType });
            Assert.Equal("VLAN", header.Parameters["@Vlan"].Label);

            // The same instance is parsed again with LF-only line ends and must still read the
            // @Vlan label.
            header.Parse(Header.Replace("\r\n", "\n"));
            Assert.Equal("VLAN", header.Parameters["@Vlan"].Label);

            header.Parse(Header.Replace("/*", "// no header"));
            Assert.Empty(header.Parameters);
        }

        [Fact]
        public void CloneCopiesEveryField()
        {
            // Description is null here; the expected values show the copy holds an empty string
            // instead.
            var template = new ConfigTemplate { Id = 7, IsMockTemplate = true, Name = "n", Description = null, ScriptContent = "s", Tags = "t",
                Created = new DateTime(2009, 1, 2), LastModified = new DateTime(2009, 3, 4) };
            ConfigTemplate copy = template.Clone();
            Assert.NotSame(template, copy);
            Assert.Equal(new object[] { 7, true, "n", "", "s", "t", new DateTime(2009, 1, 2), new DateTime(2009, 3, 4) },
                new object[] { copy.Id, copy.IsMockTemplate, copy.Name, copy.Description, copy.ScriptContent, copy.Tags, copy.Created, copy.LastModified });
        }

        [Fact]
        public void FeedIsListedFilteredAndSorted()
        {
            OnUiThread(() =>
            {
                // The form is disposed inside the UI-thread action, so its controls are released
                // on the thread that made them.
                using (var form = new Form())
                {
                    ThwackListControl list = ListOnForm(form);
                    Assert.Equal(new[] { "Add VLANs", "Assign access VLAN", "Login banner" }, Column(list.listView1, 0));
                    // Item Names hold template ids; in title order they are 107, 106, 108.
                    Assert.Equal(new[] { "107", "106", "108" }, list.listView1.Items.Cast<ListViewItem>().Select(i => i.Name));

                    // A filter of VLAN keeps only the first two titles after reloading.
                    list.CurrentFilter = "VLAN";
                    list.LoadTheList();
                    Assert.Equal(new[] { "Add VLANs", "Assign access VLAN" }, Column(list.listView1, 0));

                    list.CurrentFilter = "";
                    list.LoadTheList();
                    // OnColumnClick is protected, so reflection calls it to raise the ColumnClick
                    // event a header click would.
                    MethodInfo click = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    // First click on column 1 sorts it ascending; a second click on the same
                    // column reverses the order.
                    click.Invoke(list.listView1, new object[] { new ColumnClickEventArgs(1) });
                    Assert.Equal(new[] { "junos_fan", "netadmin", "switchguy" }, Column(list.listView1, 1));
                    click.Invoke(list.listView1, new object[] { new ColumnClickEventArgs(1) });
                    Assert.Equal(new[] { "switchguy", "netadmin", "junos_fan" }, Column(list.listView1, 1));
                    // A new column starts ascending again, giving ids 106, 107, 108; clicking it
                    // once more gives 108, 107, 106.
                    click.Invoke(list.listView1, new object[] { new ColumnClickEventArgs(2) });
                    Assert.Equal(new[] { "106", "107", "108" }, list.listView1.Items.Cast<ListViewItem>().Select(i => i.Name));
                    click.Invoke(list.listView1, new object[] { new ColumnClickEventArgs(2) });
                    Assert.Equal(new[] { "108", "107", "106" }, list.listView1.Items.Cast<ListViewItem>().Select(i => i.Name));
                }
            });
        }

        [Fact]
        public void ImportNeedsTheRightCredentialsAndReportsFailures()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    ThwackListControl list = ListOnForm(form);
                    // Items are keyed by Name, so this selects template 107.
                    list.listView1.Items["107"].Selected = true;
                    var template = new ConfigTemplate { ScriptContent = "kept" };

                    // With a wrong password the import throws a message mentioning credentials and
                    // leaves the template's script unchanged.
                    CurrentConfig.Instance.ThwackUsername = "demo";
                    CurrentConfig.Instance.ThwackPassword = "wrong";
                    Exception e = Assert.Throws<Exception>(() => list.LoadTemplateFromThwack(template));
                    Assert.Contains("credentials", e.Message);
                    Assert.Equal("kept", template.ScriptContent);

                    // Nothing listens on port 1, so the request fails at the connection and the
                    // message must not report status 200; the proxy is restored before the
                    // assertion so later tests use the site even if it fails.
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
                    e = Assert.Throws<Exception>(() => list.LoadTemplateFromThwack(template));
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + site.Port);
                    Assert.DoesNotContain("200", e.Message);

                    // With no username the import opens the credentials dialog modally and blocks;
                    // a 200 ms timer on this same UI thread fires inside the dialog's loop, fills
                    // it and clicks accept.
                    CurrentConfig.Instance.ThwackUsername = null;
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (sender, args) =>
                    {
                        timer.Stop();
                        // Single fails the tick unless exactly one credentials dialog is open.
                        frmThwackCredentials dialog = Application.OpenForms.OfType<frmThwackCredentials>().Single();
                        dialog.txtUsername.Text = "demo";
                        dialog.txtPassword.Text = "thwack123";
                        ((Button)dialog.AcceptButton).PerformClick();
                    };
                    timer.Start();
                    // The accepted dialog yields OK, the entered password is stored, and the
                    // template takes template 107's name, its tags as keyword elements and its
                    // script.
                    Assert.Equal(DialogResult.OK, list.LoadTemplateFromThwack(template));
                    Assert.Equal("thwack123", CurrentConfig.Instance.ThwackPassword);
                    Assert.Equal("Add VLANs", template.Name);
                    Assert.Equal("<keyword>Cisco</keyword><keyword>VLAN</keyword>", template.Tags);
                    Assert.StartsWith("/*\r\n.CHANGE_TEMPLATE_DESCRIPTION\r\n", template.ScriptContent);
                }
            });
        }

        [Fact]
        public void WizardGoesFromADeviceToTheGeneratedConfiguration()
        {
            OnUiThread(() =>
            {
                // Credentials are set up front so choosing a template later does not need the
                // dialog.
                Program.Start();
                CurrentConfig.Instance.ThwackUsername = "demo";
                CurrentConfig.Instance.ThwackPassword = "thwack123";
                using (var wizard = new frmMain())
                {
                    wizard.Show();
                    // Five devices come from the database; picking row 0 and Next stores the
                    // device as the filter string [NodeID=1].
                    Assert.Equal(5, wizard.gridDevices.Rows.Count);
                    wizard.gridDevices.CurrentCell = wizard.gridDevices.Rows[0].Cells[1];
                    wizard.btnNext.PerformClick();
                    Assert.Equal("[NodeID=1]", wizard.device);

                    Assert.Equal(WizardItem.chooseTemplate, wizard.current);
                    // Typing in the filter box reloads the list at once, without a call to
                    // LoadTheList.
                    wizard.txtFilter.Text = "Juniper";
                    Assert.Equal(new[] { "Login banner" }, Column(wizard.thwackListControl.listView1, 0));
                    wizard.txtFilter.Text = "";
                    Assert.Equal(3, wizard.thwackListControl.listView1.Items.Count);
                    wizard.thwackListControl.listView1.Items["106"].Selected = true;
                    wizard.btnNext.PerformClick();

                    Assert.Equal(WizardItem.editTemplate, wizard.current);
                    Assert.Contains("script AssignAccessVlan", wizard.txtScript.Text);
                    wizard.btnNext.PerformClick();

                    Assert.Equal(WizardItem.defineVariables, wizard.current);
                    // The variables table has three cells per row, label, input and help, so
                    // inputs sit at 1, 4 and 7: a combo box holding the device, then two empty
                    // text boxes.
                    Control[] cells = wizard.tblVariables.Controls.Cast<Control>().ToArray();
                    Assert.Equal(new[] { "Device", "[NodeID=1]", "The device to configure", "Description", "", "Text for each interface description", "Access VLAN", "", "VLAN id, 1 to 4094" },
                        cells.Select(c => c.Text));
                    Assert.Equal(new[] { typeof(ComboBox), typeof(TextBox), typeof(TextBox) }, new[] { cells[1], cells[4], cells[7] }.Select(c => c.GetType()));
                    cells[4].Text = "uplink";
                    cells[7].Text = "20";
                    wizard.btnNext.PerformClick();

                    Assert.Equal(WizardItem.ViewOutput, wizard.current);
                    // Compared with LF ends: the hostname comes from the device, and each of its
                    // two interfaces gets the description and VLAN lines.
                    Assert.Equal("configure terminal\nhostname core-rtr-01\ninterface GigabitEthernet0/0\ndescription uplink\nswitchport access vlan 20\n" +
                        "interface GigabitEthernet0/1\ndescription uplink\nswitchport access vlan 20\nend\n", wizard.txtOutput.Text.Replace("\r\n", "\n"));
                    Assert.False(wizard.picFailed.Visible);

                    // Two Back clicks reach the script editor; replacing cli end with a string
                    // assigned to an int makes the next run fail, and both inputs are filled again
                    // on the variables page.
                    wizard.btnBack.PerformClick();
                    wizard.btnBack.PerformClick();
                    wizard.txtScript.Text = wizard.txtScript.Text.Replace("cli end", "int @bad = 'x'");
                    wizard.btnNext.PerformClick();
                    wizard.tblVariables.Controls[4].Text = "uplink";
                    wizard.tblVariables.Controls[7].Text = "20";
                    wizard.btnNext.PerformClick();
                    // A failed run starts the output with the error and shows the failure picture.
                    Assert.StartsWith("Error", wizard.txtOutput.Text);
                    Assert.True(wizard.picFailed.Visible);
                }
            });
        }
    }
}
