/*
 * Runs a Windows Forms tool that downloads a vehicle-specific zip package from a configured server
 * and unpacks it onto the root of a small FAT32 drive picked from a list. On Load the form chooses
 * German or English from the current culture and, if the server answers a ping, fills the version
 * labels from version.txt. The Flash button checks the vehicle, colour and drive, pings again and
 * starts an asynchronous download to data.vekp beside the executable. Progress events drive the
 * bar, and the completion handler clears old folders on the drive, extracts the package and shows
 * release notes. The isGerman flag, updateUrl and comboBox1.Text as the destination root are
 * shared by all of these steps.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace GarveTia
{
    /// <summary>
    /// Single form that holds both the update workflow and its designer-generated controls.
    /// </summary>
    public class SD_Update : Form
    {
        /// <summary>
        /// Captured when the form is constructed; SD_Update_Load reads its Name to pick the UI
        /// language.
        /// </summary>
        CultureInfo ci = CultureInfo.CurrentCulture;
        /// <summary>
        /// File names are appended straight onto this value, so it must end with a path separator;
        /// checkOnlineStatus also parses it as a Uri to get the host to ping.
        /// </summary>
        string updateUrl = ConfigurationManager.AppSettings["UpdateUrl"];
        /// <summary>
        /// Starts true and is only set from the culture in SD_Update_Load, which runs after the
        /// constructor, so the constructor's placeholder text is always the German one.
        /// </summary>
        bool isGerman = true;

        /// <summary>
        /// Fills the drive list with ready FAT32 drives under the size limit and selects the first;
        /// if none qualify the combo box shows a placeholder text that button1_Click treats as "no
        /// drive".
        /// </summary>
        public SD_Update()
        {
            InitializeComponent();
            CenterToScreen();
            foreach (var drive in DriveInfo.GetDrives())
            {
                Console.WriteLine("  Drive type: {0}", drive.DriveType);
                if (drive.IsReady)
                {
                    // The limit is in bytes: a drive of 16,000,000,000 bytes is listed, while one
                    // of 64,000,000,000 bytes is skipped even if it is FAT32.
                    if (drive.DriveFormat == "FAT32" && drive.TotalSize < 32000000000)
                    {
                        comboBox1.Items.Add(drive.Name);
                        // Re-selecting index 0 on every add keeps the first qualifying drive
                        // selected.
                        comboBox1.SelectedIndex = 0;
                    }
                    else if (comboBox1.Items.Count == 0)
                    {
                        // A ready drive that does not qualify sets the placeholder only while no
                        // qualifying drive has been added, so it never replaces a listed card.
                        if (isGerman)
                        {
                            comboBox1.Text = "Kein Laufwerk";
                        }
                        else
                        {
                            comboBox1.Text = "No Drive";
                        }
                    }
                }
            }
        }

        //LOAD FILES FROM THE INTERNET AND COPY FILES TO SD CARD
        private void button1_Click(object sender, EventArgs e)
        {
            // checkVehicleSelection returns 0 when no vehicle radio button is checked; 1 (petrol
            // MQB), 6 (Audi swap) and 7 (diesel MQB) need a colour before anything else happens.
            if (checkVehicleSelection() != 0)
            {
                // These three choices have a colour variant of the package, so a missing colour
                // stops the flow before any network or drive work.
                if (checkVehicleSelection() == 1 || checkVehicleSelection() == 6 || checkVehicleSelection() == 7)
                {
                    if (!rb_color_red.Checked && !rb_color_blue.Checked)
                    {
                        MessageBox.Show("Bitte Farbe auswählen!", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // Both placeholder spellings are checked because the constructor and refreshSD
                // write whichever language was active at that moment.
                if (comboBox1.Text != "Kein Laufwerk" && comboBox1.Text != "No Drive")
                {
                    if (isGerman)
                    {
                        label3.Text = "Check Online Status...";
                    }
                    else
                    {
                        label3.Text = "Check Online Status...";
                    }
                    // A failed ping ends here with a status message, and no download is started.
                    if (checkOnlineStatus())
                    {
                        if (isGerman)
                        {
                            label3.Text = "Starte Download...";
                        }
                        else
                        {
                            label3.Text = "Starting Download...";
                        }
                        display_file_ready = false;
                        // The handlers are attached before DownloadFileAsync starts, so the
                        // progress and completion events for this download reach the form.
                        WebClient client = new WebClient();
                        client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadCompleted);
                        client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged_file1);

                        // Mapping: 1 petrol MQB, 2 Leon, 3 BMW F, 4 Toyota, 5 Hyundai i30, 6 Audi
                        // swap, 7 diesel MQB; the colour only matters for 1, 6 and 7.
                        int chosenVehicle = checkVehicleSelection();
                        // Every case writes to the same data.vekp path, so a new download
                        // overwrites the previous package.
                        switch (chosenVehicle)
                        {
                            case 1:
                                if (rb_color_blue.Checked)
                                {
                                    client.DownloadFileAsync(new Uri(updateUrl + "SD_MQB_Blue.zip"), Application.StartupPath + @"\data.vekp");
                                }
                                else
                                {
                                    client.DownloadFileAsync(new Uri(updateUrl + "SD_MQB_Red.zip"), Application.StartupPath + @"\data.vekp");
                                }
                                break;
                            case 2:
                                client.DownloadFileAsync(new Uri(updateUrl + "SD_LEON.zip"), Application.StartupPath + @"\data.vekp");
                                break;
                            case 3:
                                client.DownloadFileAsync(new Uri(updateUrl + "SD_BMW_F.zip"), Application.StartupPath + @"\data.vekp");
                                break;
                            case 4:
                                // Cases 4 and 5 fetch the same SD.zip package.
                                client.DownloadFileAsync(new Uri(updateUrl + "SD.zip"), Application.StartupPath + @"\data.vekp");
                                break;
                            case 5:
                                client.DownloadFileAsync(new Uri(updateUrl + "SD.zip"), Application.StartupPath + @"\data.vekp");
                                break;
                            case 6:
                                if (rb_color_blue.Checked)
                                {
                                    client.DownloadFileAsync(new Uri(updateUrl + "SD_MQB_DAZA_Blue.zip"), Application.StartupPath + @"\data.vekp");
                                }
                                else
                                {
                                    client.DownloadFileAsync(new Uri(updateUrl + "SD_MQB_DAZA_Red.zip"), Application.StartupPath + @"\data.vekp");
                                }
                                break;
                            case 7:
                                if (rb_color_blue.Checked)
                                {
                                    client.DownloadFileAsync(new Uri(updateUrl + "SD_MQB_DIESEL_Blue.zip"), Application.StartupPath + @"\data.vekp");
                                }
                                else
                                {
                                    client.DownloadFileAsync(new Uri(updateUrl + "SD_MQB_DIESEL_Red.zip"), Application.StartupPath + @"\data.vekp");
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        if (isGerman)
                        {
                            label3.Text = "Download nicht möglich, keine Online Verbindung.";
                        }
                        else
                        {
                            label3.Text = "Download not possible, no online connection.";
                        }
                    }
                }
                else
                {
                    if (isGerman)
                    {
                        MessageBox.Show("Keine passende SD Karte gefunden. Bitte lege die SD Karte ein und drücke erneut auf \"Flash\"", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("No matching SD card found. Please insert the SD card and press \"Flash\" again.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            else
            {
                if (isGerman)
                {
                    MessageBox.Show("Kein Fahrzeug ausgewählt. Bitte Fahrzeug auswählen!", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("No vehicle selected. Please select vehicle!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private bool checkSDFolder()
        {
            return true;
        }

        /// <summary>
        /// WebClient reports 0 to 100 here, and that number goes both to the percentage label and
        /// directly into the progress bar value.
        /// </summary>
        private void ProgressChanged_file1(object sender, DownloadProgressChangedEventArgs e)
        {
            label5.Text = e.ProgressPercentage + "%";
            progressBar1.Value = e.ProgressPercentage;
        }

        private bool display_file_ready = false;

        /// <summary>
        /// Runs when the download started in button1_Click ends; a cancelled or failed download
        /// stops before the card is touched, so the old files on it stay in place.
        /// </summary>
        private void DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
            {
                if (isGerman)
                {
                    label3.Text = "Download fehlgeschlagen.";
                }
                else
                {
                    label3.Text = "Download failed.";
                }
                if (e.Error != null)
                {
                    MessageBox.Show("Fehler: " + e.Error.ToString());
                }
                return;
            }
            //DELETE OLD FILES
            try
            {
                if (Directory.Exists(comboBox1.Text + "update_files"))
                {
                    Directory.Delete(comboBox1.Text + "update_files", true);
                }
                if (Directory.Exists(comboBox1.Text + "vfiles"))
                {
                    Directory.Delete(comboBox1.Text + "vfiles", true);
                }
                if (Directory.Exists(comboBox1.Text + "LOGS"))
                {
                    Directory.Delete(comboBox1.Text + "LOGS", true);
                }
                // The old folders are removed first because ZipFile.ExtractToDirectory throws an
                // IOException when a file it would write already exists, and it extracts into the
                // drive root.
                ZipFile.ExtractToDirectory(Application.StartupPath + @"\data.vekp", comboBox1.Text);

                // The success text is set once the package is on the card, so a deletion or
                // extraction that throws above leaves it unset.
                if (isGerman)
                {
                    label3.Text = "Dateien erfolgreich heruntergeladen und kopiert!";
                }
                else
                {
                    label3.Text = "Files successfully downloaded and copied!";
                }
                if (isGerman)
                {
                    MessageBox.Show("Die SD Karte kann nun entfernt werden. Bitte folge nun der Anleitung auf Seite 36.\n\nBitte beachte: Wärend des VCU Updates bleibt das Display aus und/oder startet mehrfach neu. Das Update dauert ca 30 Minuten. Danach startet das Display wie gewohnt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("The SD card can now be removed. Please follow the instructions on page 36.\n\nDuring VCU update, the display will be off and/or reboot several times. The update takes about30 minutes. Afterwards the display will start as usual.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                //GET RELEASE NOTES AND SHOW BOX
                MessageBox.Show(getReleaseNotes(), "Release Notes:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any exception from deleting, extracting or the message boxes ends up here, and
                // the full exception text is shown.
                MessageBox.Show("Fehler: " + ex.ToString());
            }
        }

        private void SD_Update_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing this form ends the whole application, not just the window.
            // Unhooked first: Application.Exit closes this form again, and Mono would call this
            // handler without end.
            this.FormClosing -= new FormClosingEventHandler(this.SD_Update_FormClosing);
            Application.Exit();
        }

        /// <summary>
        /// Sets the language before anything else reads isGerman, then tries to fill the version
        /// labels; if the ping fails, those labels keep their designer text.
        /// </summary>
        private void SD_Update_Load(object sender, EventArgs e)
        {
            // A culture name such as "de-DE" or "de-AT" selects German, and "en-US" selects
            // English.
            if (ci.Name.Contains("de"))
            {
                isGerman = true;
            }
            else
            {
                isGerman = false;
            }
            // checkOnlineVersion returns false when version.txt can't be read or is too short, so
            // Load carries on.
            if (checkOnlineStatus())
            {
                checkOnlineVersion();
            }
        }

        /// <summary>
        /// Reads version.txt synchronously on the UI thread and writes its first three lines into
        /// label1, label2 and label6.
        /// </summary>
        private bool checkOnlineVersion()
        {
            try
            {
                WebClient clientVersion = new WebClient();
                string versionText = clientVersion.DownloadString(updateUrl + "version.txt");
                // version.txt must have at least three lines; the fixed Substring offsets drop a
                // prefix of 4, 3 and 3 characters. Fewer lines or shorter lines return false.
                string[] lines = versionText.Split('\n');
                // Example: a first line of "abcd1.2.3" gives "Display Version: 1.2.3". Split uses
                // only '\n', so with CRLF line endings a trailing '\r' stays on each line.
                label1.Text = "Display Version: " + lines[0].Substring(4);
                label2.Text = "Firmware Version: " + lines[1].Substring(3);
                label6.Text = "Bootloader Version: " + lines[2].Substring(3);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches the release notes for the current language, using the same updateUrl prefix; the
        /// Flash completion handler and button2 show the result in a message box.
        /// </summary>
        private string getReleaseNotes()
        {
            try
            {
                WebClient rn = new WebClient();
                // UTF-8 is set so that non-ASCII characters in the German notes, such as umlauts,
                // come out correctly.
                rn.Encoding = UTF8Encoding.UTF8;
                string notes = "";
                if (isGerman)
                {
                    notes = rn.DownloadString(updateUrl + "releasenotes_de.txt");
                }
                else
                {
                    notes = rn.DownloadString(updateUrl + "releasenotes_en.txt");
                }
                return notes;
            }
            catch
            {
                // Any failure, whether network, HTTP or a missing file, falls back to a fixed
                // text, so callers always get a string to display.
                if (isGerman)
                {
                    return "Keine Releasenotes gefunden.";
                }
                else
                {
                    return "No Releasenotes given.";
                }
            }
        }

        /// <summary>
        /// Pings the host part of updateUrl as a reachability check before each network step; a
        /// missing or malformed updateUrl or an unresolvable host throws and lands in the catch.
        /// </summary>
        private bool checkOnlineStatus()
        {
            try
            {
                //Check if server is online
                Ping pingSender = new Ping();
                PingOptions options = new PingOptions();
                options.DontFragment = true;

                // The payload is 32 ASCII bytes sent as the ping data.
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = Encoding.ASCII.GetBytes(data);
                // Ping.Send takes its timeout in milliseconds, so a host slower than 120 ms to
                // answer counts as offline.
                int timeout = 120;
                PingReply reply = pingSender.Send(new Uri(updateUrl).Host, timeout, buffer, options);
                if (reply.Status == IPStatus.Success)
                {
                    return true;
                }
                // A reply that is not a success, such as a timeout, returns false without touching
                // label3; only an exception sets the offline text.
                return false;
            }
            catch (Exception)
            {
                label3.Text = "Serverstatus: Offline";
                pcIsOffline = true;
                return false;
            }
        }

        //SHOW RELEASE NOTES MESSAGE BOX
        private void button2_Click(object sender, EventArgs e)
        {
            if (checkOnlineStatus())
            {
                MessageBox.Show(getReleaseNotes(), "Release Notes:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        bool pcIsOffline = false;

        /// <summary>
        /// Hidden diagnostic: every fifth click on label4 shows details for all drives and also
        /// lists every ready drive in the combo box, whatever its size or format.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            click_count++;

            if (click_count >= 5)
            {
                click_count = 0;
                string str = "";
                foreach (var drive in DriveInfo.GetDrives())
                {
                    str += "Drive " + drive.Name + "\n";
                    str += "  Drive type: " + drive.DriveType + "\n";
                    if (drive.IsReady)
                    {
                        str += "  Volume label: " + drive.VolumeLabel + "\n";
                        str += "  File system: " + drive.DriveFormat + "\n";
                        str += "  Available space to current user: " + drive.AvailableFreeSpace + "\n";
                        str += "  Total available space:          " + drive.TotalFreeSpace + "\n";
                        str += "  Total size of drive:            " + drive.TotalSize + "\n";
                        // Only a FAT32 drive with exactly this total size that already has an
                        // update_files folder is stored in SD_Karte.
                        if ((drive.TotalSize == 3988783104) && Directory.Exists(drive.Name + "update_files") && (drive.DriveFormat == "FAT32"))
                        {
                            SD_Karte = drive;
                        }
                        // Items are added without clearing the list first, so each fifth click
                        // adds every ready drive again.
                        comboBox1.Items.Add(drive.Name);
                    }
                }
                MessageBox.Show(str);
            }
        }
        DriveInfo SD_Karte;
        /// <summary>
        /// Counts clicks on label4 and is reset to 0 after each diagnostic box.
        /// </summary>
        int click_count = 0;

        private void button3_Click(object sender, EventArgs e)
        {
            formatSdCard();            
        }

        /// <summary>
        /// Drives diskpart through redirected standard input and output: it selects disks one by
        /// one until a disk's details contain the card reader's model string, then wipes that disk
        /// and creates a FAT32 partition on it.
        /// </summary>
        private bool formatSdCard()
        {
            bool sd_card_found = false;

            Process p = new Process();
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // redirect the output
            p.StartInfo.RedirectStandardOutput = true;
            // -----------
            // EXECUTABLE:
            // -----------
            p.StartInfo.FileName = @"C:\Windows\System32\diskpart.exe";
            p.StartInfo.RedirectStandardInput = true;
            p.Start();
            // Numbering starts at 1, so disk 0 is never selected or formatted.
            int diskNr = 1;
            while (!sd_card_found)
            {
                p.StandardInput.WriteLine("select disk " + diskNr);
                p.StandardInput.WriteLine("detail disk");
                string line;
                // Reads the output of "detail disk" up to the line containing "Disk ID", which
                // ends each disk's block, and flags the disk if any earlier line names the reader
                // model.
                do
                {
                    line = p.StandardOutput.ReadLine();
                    Console.WriteLine(line);
                    if (line.Contains("Generic Ultra HS-SD/MMC USB Device"))
                    {
                        sd_card_found = true;
                        Console.WriteLine("Found disk! #" + diskNr);
                    }
                }
                while (!line.Contains("Disk ID"));
                diskNr++;
                // Example: with no match on disks 1 to 10, diskNr reaches 11 after the tenth pass,
                // diskpart exits and the method returns false.
                if (diskNr > 10 && !sd_card_found)
                {
                    // EXIT ends diskpart, as after a format below.
                    p.StandardInput.WriteLine("EXIT");
                    p.WaitForExit();
                    return false;
                }
            }
            // No new "select disk" is sent after the match, so these commands act on the disk
            // found last, even though diskNr has already moved one past it.
            p.StandardInput.WriteLine("CLEAN");
            p.StandardInput.WriteLine("CREATE PARTITION EXTENDED");
            p.StandardInput.WriteLine("CREATE PARTITION LOGICAL");
            p.StandardInput.WriteLine("FORMAT FS=FAT32 QUICK");
            p.StandardInput.WriteLine("EXIT");
            p.WaitForExit();
            return true;
        }

        /// <summary>
        /// Rebuilds the drive list with the same FAT32 and size filter as the constructor; clearing
        /// first avoids duplicate entries, and this version uses the current isGerman for the
        /// placeholder text.
        /// </summary>
        private void refreshSD()
        {
            comboBox1.Items.Clear();
            foreach (var drive in DriveInfo.GetDrives())
            {
                Console.WriteLine("  Drive type: {0}", drive.DriveType);
                if (drive.IsReady)
                {
                    if (drive.DriveFormat == "FAT32" && drive.TotalSize < 32000000000)
                    {
                        comboBox1.Items.Add(drive.Name);
                        comboBox1.SelectedIndex = 0;
                    }
                    else if (comboBox1.Items.Count == 0)
                    {
                        if (isGerman)
                        {
                            comboBox1.Text = "Kein Laufwerk";
                        }
                        else
                        {
                            comboBox1.Text = "No Drive";
                        }
                    }
                }
            }
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            refreshSD();
        }

        /// <summary>
        /// Checks the vehicle buttons in a fixed order and returns the first one checked, or 0 if
        /// none is; button1_Click uses 0 to reject the Flash request.
        /// </summary>
        private int checkVehicleSelection()
        {
            if (rb_VAG_MQB_benzin.Checked)
            {
                return 1;
            }
            else if (rb_SEAT_LEON.Checked)
            {
                return 2;
            }
            else if (rb_BMW_F.Checked)
            {
                return 3;
            }
            else if (rb_TOYOTA_Y.Checked)
            {
                return 4;
            }
            else if (rb_HYUNDAI_i30.Checked)
            {
                return 5;
            }
            else if (rb_AUDI_SWAP.Checked)
            {
                return 6;
            }
            else if (rb_VAG_MQB_diesel.Checked)
            {
                return 7;
            }
            else
            {
                return 0;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enables the colour group only while petrol MQB is checked; it fires on both check and
        /// uncheck, so moving to a vehicle without colours disables the group.
        /// </summary>
        private void rb_VAG_MQB_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_VAG_MQB_benzin.Checked)
            {
                groupBox2.Enabled = true;
            }
            else
            {
                groupBox2.Enabled = false;
            }
        }

        /// <summary>
        /// Same colour-group toggle for the Audi swap choice, one of the three that need a colour.
        /// </summary>
        private void rb_AUDI_SWAP_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_AUDI_SWAP.Checked)
            {
                groupBox2.Enabled = true;
            }
            else
            {
                groupBox2.Enabled = false;
            }
        }

        private void rb_HYUNDAI_i30_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rb_TOYOTA_Y_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rb_BMW_F_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rb_SEAT_LEON_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same colour-group toggle for diesel MQB, the third vehicle with a colour choice.
        /// </summary>
        private void rb_VAG_MQB_diesel_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_VAG_MQB_diesel.Checked)
            {
                groupBox2.Enabled = true;
            }
            else
            {
                groupBox2.Enabled = false;
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Standard designer disposal: disposes the components container when it exists and the
        /// call comes from Dispose(), then hands off to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies their text and layout from the form's resource file by
        /// control name, and attaches the click, checked-changed, closing and load handlers above;
        /// button3 is wired to the refresh handler. Layout is suspended while controls are added
        /// and resumed at the end so it is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SD_Update));
            this.button1 = new Button();
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.button2 = new Button();
            this.label6 = new Label();
            this.comboBox1 = new ComboBox();
            this.label7 = new Label();
            this.button3 = new Button();
            this.groupBox1 = new GroupBox();
            this.rb_AUDI_SWAP = new RadioButton();
            this.rb_HYUNDAI_i30 = new RadioButton();
            this.rb_TOYOTA_Y = new RadioButton();
            this.rb_BMW_F = new RadioButton();
            this.rb_SEAT_LEON = new RadioButton();
            this.rb_VAG_MQB_benzin = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.rb_color_red = new RadioButton();
            this.rb_color_blue = new RadioButton();
            this.rb_VAG_MQB_diesel = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Click += new EventHandler(this.label4_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click_1);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_VAG_MQB_diesel);
            this.groupBox1.Controls.Add(this.rb_AUDI_SWAP);
            this.groupBox1.Controls.Add(this.rb_HYUNDAI_i30);
            this.groupBox1.Controls.Add(this.rb_TOYOTA_Y);
            this.groupBox1.Controls.Add(this.rb_BMW_F);
            this.groupBox1.Controls.Add(this.rb_SEAT_LEON);
            this.groupBox1.Controls.Add(this.rb_VAG_MQB_benzin);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
            // 
            // rb_AUDI_SWAP
            // 
            resources.ApplyResources(this.rb_AUDI_SWAP, "rb_AUDI_SWAP");
            this.rb_AUDI_SWAP.Name = "rb_AUDI_SWAP";
            this.rb_AUDI_SWAP.TabStop = true;
            this.rb_AUDI_SWAP.UseVisualStyleBackColor = true;
            this.rb_AUDI_SWAP.CheckedChanged += new EventHandler(this.rb_AUDI_SWAP_CheckedChanged);
            // 
            // rb_HYUNDAI_i30
            // 
            resources.ApplyResources(this.rb_HYUNDAI_i30, "rb_HYUNDAI_i30");
            this.rb_HYUNDAI_i30.Name = "rb_HYUNDAI_i30";
            this.rb_HYUNDAI_i30.TabStop = true;
            this.rb_HYUNDAI_i30.UseVisualStyleBackColor = true;
            this.rb_HYUNDAI_i30.CheckedChanged += new EventHandler(this.rb_HYUNDAI_i30_CheckedChanged);
            // 
            // rb_TOYOTA_Y
            // 
            resources.ApplyResources(this.rb_TOYOTA_Y, "rb_TOYOTA_Y");
            this.rb_TOYOTA_Y.Name = "rb_TOYOTA_Y";
            this.rb_TOYOTA_Y.TabStop = true;
            this.rb_TOYOTA_Y.UseVisualStyleBackColor = true;
            this.rb_TOYOTA_Y.CheckedChanged += new EventHandler(this.rb_TOYOTA_Y_CheckedChanged);
            // 
            // rb_BMW_F
            // 
            resources.ApplyResources(this.rb_BMW_F, "rb_BMW_F");
            this.rb_BMW_F.Name = "rb_BMW_F";
            this.rb_BMW_F.TabStop = true;
            this.rb_BMW_F.UseVisualStyleBackColor = true;
            this.rb_BMW_F.CheckedChanged += new EventHandler(this.rb_BMW_F_CheckedChanged);
            // 
            // rb_SEAT_LEON
            // 
            resources.ApplyResources(this.rb_SEAT_LEON, "rb_SEAT_LEON");
            this.rb_SEAT_LEON.Name = "rb_SEAT_LEON";
            this.rb_SEAT_LEON.TabStop = true;
            this.rb_SEAT_LEON.UseVisualStyleBackColor = true;
            this.rb_SEAT_LEON.CheckedChanged += new EventHandler(this.rb_SEAT_LEON_CheckedChanged);
            // 
            // rb_VAG_MQB_benzin
            // 
            resources.ApplyResources(this.rb_VAG_MQB_benzin, "rb_VAG_MQB_benzin");
            this.rb_VAG_MQB_benzin.Name = "rb_VAG_MQB_benzin";
            this.rb_VAG_MQB_benzin.TabStop = true;
            this.rb_VAG_MQB_benzin.UseVisualStyleBackColor = true;
            this.rb_VAG_MQB_benzin.CheckedChanged += new EventHandler(this.rb_VAG_MQB_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rb_color_red);
            this.groupBox2.Controls.Add(this.rb_color_blue);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rb_color_red
            // 
            resources.ApplyResources(this.rb_color_red, "rb_color_red");
            this.rb_color_red.Name = "rb_color_red";
            this.rb_color_red.TabStop = true;
            this.rb_color_red.UseVisualStyleBackColor = true;
            // 
            // rb_color_blue
            // 
            resources.ApplyResources(this.rb_color_blue, "rb_color_blue");
            this.rb_color_blue.Name = "rb_color_blue";
            this.rb_color_blue.TabStop = true;
            this.rb_color_blue.UseVisualStyleBackColor = true;
            // 
            // rb_VAG_MQB_diesel
            // 
            resources.ApplyResources(this.rb_VAG_MQB_diesel, "rb_VAG_MQB_diesel");
            this.rb_VAG_MQB_diesel.Name = "rb_VAG_MQB_diesel";
            this.rb_VAG_MQB_diesel.TabStop = true;
            this.rb_VAG_MQB_diesel.UseVisualStyleBackColor = true;
            this.rb_VAG_MQB_diesel.CheckedChanged += new EventHandler(this.rb_VAG_MQB_diesel_CheckedChanged);
            // 
            // SD_Update
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button1);
            this.Name = "SD_Update";
            this.FormClosing += new FormClosingEventHandler(this.SD_Update_FormClosing);
            this.Load += new EventHandler(this.SD_Update_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls: comboBox1 holds the target drive root, label3 the status
        /// text, label1, label2 and label6 the versions, and groupBox2 the colour choice.
        /// </summary>
        private Button button1;
        private ProgressBar progressBar1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Button button2;
        private Label label6;
        private ComboBox comboBox1;
        private Label label7;
        private Button button3;
        private GroupBox groupBox1;
        private RadioButton rb_AUDI_SWAP;
        private RadioButton rb_HYUNDAI_i30;
        private RadioButton rb_TOYOTA_Y;
        private RadioButton rb_BMW_F;
        private RadioButton rb_SEAT_LEON;
        private RadioButton rb_VAG_MQB_benzin;
        private GroupBox groupBox2;
        private RadioButton rb_color_red;
        private RadioButton rb_color_blue;
        private RadioButton rb_VAG_MQB_diesel;
    }
}
