/*
 * Tests drive the SD_Update form without showing it: private designer fields are read and event
 * handlers are invoked through reflection, in the order a user would trigger them. Server gives
 * each networked test its own temporary folder, served over loopback by a bash script, and points
 * the form's updateUrl at it. Boxes closes and records message boxes by pumping the message loop,
 * because a flash only finishes with the boxes it shows. Parallelization is turned off because
 * every test sets the thread culture and uses the shared application state of Windows Forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveTia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SD_UpdateTests
{
    /// <summary>
    /// Instance members that are not public, such as designer controls, handlers and updateUrl.
    /// </summary>
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    // The form as Main builds it, with the culture that Load reads.
    static SD_Update NewForm(string culture = "en-US", string updateUrl = null)
    {
        // The culture is never restored, so it stays on the thread for the tests that run after
        // this one.
        Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
        var form = new SD_Update();
        if (updateUrl != null)
        {
            // This is set after construction and before any test calls Load, so every request the
            // form makes goes to this URL.
            typeof(SD_Update).GetField("updateUrl", Private).SetValue(form, updateUrl);
        }
        return form;
    }

    /// <summary>
    /// A misspelt name makes GetField return null, and the test then fails with a
    /// NullReferenceException.
    /// </summary>
    static T Get<T>(SD_Update form, string name) => (T)typeof(SD_Update).GetField(name, Private).GetValue(form);

    /// <summary>
    /// The form is passed as sender, as a real event would pass it, and any exception from the
    /// handler arrives wrapped in a TargetInvocationException.
    /// </summary>
    static void Call(SD_Update form, string handler) =>
        typeof(SD_Update).GetMethod(handler, Private).Invoke(form, new object[] { form, EventArgs.Empty });

    // Runs the action and pumps messages until done; every message box that opens is recorded as
    // { caption, text } and closed.
    static List<string[]> Boxes(Action action, Func<List<string[]>, bool> done = null)
    {
        var boxes = new List<string[]>();
        // A Windows Forms timer only ticks while messages are pumped, so it also fires inside the
        // modal loop of a box that opens during the action.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Every visible open form other than SD_Update counts as a box, and the list is copied
            // first because Close removes the form from OpenForms.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => !(f is SD_Update) && f.Visible).ToList())
            {
                boxes.Add(new[] { box.Text, (string)box.GetType().GetField("msgbox_text", Private).GetValue(box) });
                box.Close();
            }
        };
        timer.Start();
        action();
        // When no done is given, the loop is skipped and only boxes that closed during the action
        // are returned; otherwise it pumps for at most 20 seconds, for example until b.Count == 2.
        var end = DateTime.Now.AddSeconds(20);
        while (done != null && !done(boxes) && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        // Disposing stops the timer so it cannot close forms in later tests.
        timer.Dispose();
        return boxes;
    }

    // The update server's stand-in, stubs/update-server.sh, serving a folder the test lays out.
    sealed class Server : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string Files;
        public readonly string Url;
        readonly Process process;

        public Server()
        {
            // Files is Root/updates/pc_update_files/v2, and Root/updates is what the script is
            // given to serve, so the /pc_update_files/v2/ path of Url maps onto Files.
            Files = Directory.CreateDirectory(Path.Combine(Root, "updates/pc_update_files/v2")).FullName;
            // Binding to port 0 makes the OS pick a free loopback port, which is then released so
            // the script can bind it.
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/pc_update_files/v2/";
            // Walks up from the test binaries until it finds a folder with a stubs directory; if
            // none is found, GetDirectoryName ends at null and Path.Combine throws.
            var stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            {
                stubs = Path.GetDirectoryName(stubs);
            }
            process = Process.Start(new ProcessStartInfo("bash", $"\"{stubs}/stubs/update-server.sh\" {port} \"{Root}/updates\"") { UseShellExecute = false });
            // Connects until the server accepts. After 100 retries 100 ms apart the filter stops
            // matching and the SocketException fails the test.
            for (int i = 0; ; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) when (i < 100) { Thread.Sleep(100); }
            }
            // Every test that reaches the server loads the form first, and Load reads version.txt.
            Write("version.txt", "DSP=3.1.4\nFW=2.0.7\nBL=1.0.2\n");
        }

        /// <summary>
        /// Overwrites any earlier file of the same name, so tests can replace or delete what the
        /// constructor wrote.
        /// </summary>
        public void Write(string name, string text) => File.WriteAllText(Path.Combine(Files, name), text);

        // A package as the user lays it out: a zip holding update_files/, vfiles/ and LOGS/.
        public void Package(string name, string content)
        {
            // The source folder is named after the zip and sits under Root, outside Files, so only
            // the zip is served.
            var folder = Directory.CreateDirectory(Path.Combine(Root, name)).FullName;
            foreach (var dir in new[] { "update_files", "vfiles", "LOGS" })
            {
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(folder, dir)).FullName, "file.txt"), content);
            }
            // The base folder is left out of the archive, so entries begin with update_files/,
            // vfiles/ and LOGS/.
            ZipFile.CreateFromDirectory(folder, Path.Combine(Files, name));
        }

        // An SD card folder that holds an older update.
        public string Card()
        {
            // The trailing slash lets tests build paths as card + "update_files/old.txt", and
            // old.txt shows whether a flash replaced update_files.
            var card = Path.Combine(Root, "card") + "/";
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(card + "update_files").FullName, "old.txt"), "old");
            Directory.CreateDirectory(card + "LOGS");
            return card;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            // Removes the served files, the package sources and the card together.
            Directory.Delete(Root, true);
        }
    }

    [Fact]
    public void Start_LaysOutTheFormAndShowsThePlaceholderWithoutAFat32Card()
    {
        using (var form = NewForm())
        {
            Assert.Equal("Flash", Get<Button>(form, "button1").Text);
            // The colour group starts disabled because no vehicle is selected.
            Assert.False(Get<GroupBox>(form, "groupBox2").Enabled);
            Assert.Empty(Get<ComboBox>(form, "comboBox1").Items);
            Assert.Equal("Kein Laufwerk", Get<ComboBox>(form, "comboBox1").Text);
        }
    }

    [Fact]
    public void Refresh_ClearsAndRelistsTheDrives()
    {
        using (var form = NewForm())
        {
            var drives = Get<ComboBox>(form, "comboBox1");
            // A fake entry that the refresh handler must clear; an empty list also means no local
            // drive was added back.
            drives.Items.Add("X:\\");
            Call(form, "button3_Click_1");
            Assert.Empty(drives.Items);
        }
    }

    [Fact]
    public void DriveDiagnostics_TheFifthClickOnLabel4ListsAndAddsEveryReadyDrive()
    {
        using (var form = NewForm())
        {
            var drives = Get<ComboBox>(form, "comboBox1");
            var ready = DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => d.Name).ToList();
            // The first four clicks open no box and add no drive.
            Assert.Empty(Boxes(() => { for (int i = 0; i < 4; i++) Call(form, "label4_Click"); }));
            Assert.Empty(drives.Items);
            var box = Assert.Single(Boxes(() => Call(form, "label4_Click")));
            // ready[0] needs at least one ready drive. The fifth click reports drives as "Drive
            // <name>\n" and adds them in DriveInfo order.
            Assert.Contains("Drive " + ready[0] + "\n", box[1]);
            Assert.Equal(ready, drives.Items.Cast<string>());
        }
    }

    [Fact]
    public void ColourGroup_IsEnabledOnlyForVehiclesThatComeInColours()
    {
        using (var form = NewForm())
        {
            var colours = Get<GroupBox>(form, "groupBox2");
            foreach (var vehicle in new[] { "rb_VAG_MQB_benzin", "rb_SEAT_LEON", "rb_AUDI_SWAP", "rb_BMW_F", "rb_VAG_MQB_diesel", "rb_TOYOTA_Y", "rb_HYUNDAI_i30" })
            {
                Get<RadioButton>(form, vehicle).Checked = true;
                // Vehicles are checked one after another, so each step also shows that switching
                // away disables the group again, as it does for rb_SEAT_LEON after
                // rb_VAG_MQB_benzin.
                Assert.Equal(vehicle == "rb_VAG_MQB_benzin" || vehicle == "rb_AUDI_SWAP" || vehicle == "rb_VAG_MQB_diesel", colours.Enabled);
            }
        }
    }

    [Fact]
    public void Flash_WithoutVehicleColourOrCardShowsItsErrorAndDownloadsNothing()
    {
        using (var form = NewForm())
        {
            var status = Get<Label>(form, "label3");
            var noVehicle = Assert.Single(Boxes(() => Call(form, "button1_Click")));
            Assert.StartsWith("Kein Fahrzeug", noVehicle[1]);
            // Each step fixes the previous error, so the next check in order is reached: vehicle,
            // then colour, then card.
            Get<RadioButton>(form, "rb_VAG_MQB_benzin").Checked = true;
            var noColour = Assert.Single(Boxes(() => Call(form, "button1_Click")));
            Assert.Equal("Bitte Farbe auswählen!", noColour[1]);
            // rb_SEAT_LEON needs no colour, so the placeholder drive text is what fails next.
            Get<RadioButton>(form, "rb_SEAT_LEON").Checked = true;
            var noCard = Assert.Single(Boxes(() => Call(form, "button1_Click")));
            Assert.StartsWith("Keine passende SD Karte", noCard[1]);
            // The empty status shows that no download started.
            Assert.Equal("", status.Text);
        }
    }

    [Fact]
    public void Load_ShowsTheServersVersions()
    {
        using (var server = new Server())
        using (var form = NewForm(updateUrl: server.Url))
        {
            Call(form, "SD_Update_Load");
            // Each label takes its value from the DSP, FW and BL lines of version.txt.
            Assert.Equal("Display Version: 3.1.4", Get<Label>(form, "label1").Text);
            Assert.Equal("Firmware Version: 2.0.7", Get<Label>(form, "label2").Text);
            Assert.Equal("Bootloader Version: 1.0.2", Get<Label>(form, "label6").Text);
            // A server that answers but has no version.txt leaves the labels and lets Load finish.
            File.Delete(Path.Combine(server.Files, "version.txt"));
            using (var next = NewForm(updateUrl: server.Url))
            {
                var before = Get<Label>(next, "label1").Text;
                // If Load threw here, Call would fail the test, so this also checks that Load
                // finishes.
                Call(next, "SD_Update_Load");
                Assert.Equal(before, Get<Label>(next, "label1").Text);
            }
        }
    }

    [Fact]
    public void Load_WithAnUnreachableServerShowsOffline()
    {
        // A name under .invalid never resolves, so the request fails before any connection is
        // made.
        using (var form = NewForm(updateUrl: "http://unreachable.invalid/pc_update_files/v2/"))
        {
            var before = Get<Label>(form, "label1").Text;
            Call(form, "SD_Update_Load");
            Assert.Equal("Serverstatus: Offline", Get<Label>(form, "label3").Text);
            Assert.Equal(before, Get<Label>(form, "label1").Text);
        }
    }

    [Fact]
    public void Flash_DownloadsTheVehiclesPackageOntoTheCardThenShowsTheReleaseNotes()
    {
        using (var server = new Server())
        using (var form = NewForm(updateUrl: server.Url))
        {
            server.Write("releasenotes_en.txt", "Blue display");
            server.Package("SD_MQB_DIESEL_Blue.zip", "diesel blue");
            // The red package has different content, so a copy of the wrong colour would fail the
            // checks below.
            server.Package("SD_MQB_DIESEL_Red.zip", "diesel red");
            var card = server.Card();
            Call(form, "SD_Update_Load");
            Get<RadioButton>(form, "rb_VAG_MQB_diesel").Checked = true;
            Get<RadioButton>(form, "rb_color_blue").Checked = true;
            Get<ComboBox>(form, "comboBox1").Text = card;
            // Waits for both boxes, the Info box and then the release notes.
            var boxes = Boxes(() => Call(form, "button1_Click"), b => b.Count == 2);
            Assert.Equal(new[] { "Info", "Release Notes:" }, boxes.Select(b => b[0]));
            Assert.Equal("Blue display", boxes[1][1]);
            Assert.Equal("Files successfully downloaded and copied!", Get<Label>(form, "label3").Text);
            Assert.Equal(100, Get<ProgressBar>(form, "progressBar1").Value);
            // old.txt is gone, which shows the card's update_files was replaced rather than
            // merged.
            Assert.False(File.Exists(card + "update_files/old.txt"));
            foreach (var dir in new[] { "update_files", "vfiles", "LOGS" })
            {
                Assert.Equal("diesel blue", File.ReadAllText(card + dir + "/file.txt"));
            }
            // Removes data.vekp from the startup folder so it does not carry over into later
            // tests.
            File.Delete(Application.StartupPath + "/data.vekp");
        }
    }

    [Fact]
    public void Flash_WithThePackageMissingOnTheServerFailsAndLeavesTheCard()
    {
        using (var server = new Server())
        using (var form = NewForm(updateUrl: server.Url))
        {
            var card = server.Card();
            Call(form, "SD_Update_Load");
            // rb_BMW_F needs no colour, and no package is written for it, so the server answers
            // the download with an error.
            Get<RadioButton>(form, "rb_BMW_F").Checked = true;
            Get<ComboBox>(form, "comboBox1").Text = card;
            var box = Assert.Single(Boxes(() => Call(form, "button1_Click"), b => b.Count == 1));
            Assert.StartsWith("Fehler: System.Net.WebException", box[1]);
            Assert.Equal("Download failed.", Get<Label>(form, "label3").Text);
            // The card's old files stay because the download failed before anything was copied.
            Assert.True(File.Exists(card + "update_files/old.txt"));
        }
    }

    [Fact]
    public void ReleaseNotes_ShowTheNotesOfTheLanguageOrTheFallback()
    {
        using (var server = new Server())
        {
            server.Write("releasenotes_de.txt", "Neue Fahrzeuge für Österreich");
            server.Write("releasenotes_en.txt", "New vehicles");
            foreach (var (culture, notes) in new[] { ("de-AT", "Neue Fahrzeuge für Österreich"), ("en-GB", "New vehicles") })
            {
                using (var form = NewForm(culture, server.Url))
                {
                    Call(form, "SD_Update_Load");
                    var box = Assert.Single(Boxes(() => Call(form, "button2_Click")));
                    Assert.Equal(new[] { "Release Notes:", notes }, box);
                }
            }
            // With the en notes gone, a form in the default en-US culture has no notes to show.
            File.Delete(Path.Combine(server.Files, "releasenotes_en.txt"));
            using (var form = NewForm(updateUrl: server.Url))
            {
                Call(form, "SD_Update_Load");
                Assert.Equal("No Releasenotes given.", Assert.Single(Boxes(() => Call(form, "button2_Click")))[1]);
            }
        }
    }
}
