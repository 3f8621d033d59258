/*
 * A tray tool that, on Start, measures the screen through GDI or picks a preset size from the
 * registry. It passes that size to fentazo.dll through bor_install, then passes the two chosen
 * function keys through bor_Set_Keys. Stop and closing both call bor_uninstall. The Start button's
 * caption is the only run-state flag, and b_start_TextChanged copies it to the tray menu and to
 * the Change Keys button. Load has to run bor_RegEdit before any handler touches the registry,
 * because the handlers open the Config key for writing and need it to exist. Status messages
 * appear as tray balloons through WLog, and errors appear in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Threading;

namespace WindowMode
{
    /// <summary>
    /// Tray form that loads fentazo.dll, works out a screen size and passes it with two hotkeys to
    /// the library. All choices persist under HKCU\Software\WebZen\Mu\Config.
    /// </summary>
    public class MU_FENTAZO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appears in the About text and in every balloon title that WLog sets.
        /// </summary>
        private const string bor_FileVersion = "3.0.2.1";
        /// <summary>
        /// Index values for GDI GetDeviceCaps: screen width and height in pixels, bits per pixel,
        /// and vertical refresh rate in hertz.
        /// </summary>
        private const int HORZRES = 8;
        private const int VERTRES = 10;
        private const int BITSPIXEL = 12;
        private const int VREFRESH = 116;
        /// <summary>
        /// Width and height in pixels that are passed to bor_install. Each Start sets them from the
        /// desktop or from the Resolution preset, and they keep their last values after Stop.
        /// </summary>
        private static int CorX;
        private static int CorY;
        /// <summary>
        /// Refresh rate and colour depth, read on Start only to fill tb_rr and tb_cd. They are not
        /// passed to the library.
        /// </summary>
        private static int RR;
        private static int CD;
        /// <summary>
        /// Keeps fentazo.dll open with FileShare.Read, so while the tool runs the file can be read
        /// but not written or deleted. Null means the file was missing at load, and closing then
        /// skips the uninstall call.
        /// </summary>
        private static FileStream LibraryFile;
        /// <summary>
        /// Created in Load. b_start_Click turns it off while running and back on at Stop, together
        /// with the two check boxes it describes.
        /// </summary>
        private ToolTip _ToolTip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lab_rr;
        private System.Windows.Forms.Label lab_cd;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelTeam;
        private System.Windows.Forms.TextBox tb_rr;
        private System.Windows.Forms.TextBox tb_cd;
        private System.Windows.Forms.RichTextBox rtb_about;
        private System.Windows.Forms.CheckBox cb_res;
        private System.Windows.Forms.TextBox tb_res;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lab_res;
        private System.Windows.Forms.NotifyIcon ni_tray;
        private System.Windows.Forms.ContextMenuStrip cms_tray;
        private System.Windows.Forms.ToolStripMenuItem tsmi_start;
        private System.Windows.Forms.ToolStripMenuItem tsmi_hide;
        private System.Windows.Forms.ToolStripMenuItem tsmi_close;
        protected System.Windows.Forms.Button b_start;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox rtb_help;
        private System.Windows.Forms.CheckBox cb_status;
        private System.Windows.Forms.ComboBox cb_Key2;
        private System.Windows.Forms.ComboBox cb_Key1;
        private System.Windows.Forms.Label lab_Key2;
        private System.Windows.Forms.Label lab_Key1;
        private System.Windows.Forms.Button b_keys;

        /// <summary>
        /// Calls into fentazo.dll are wrapped in try/catch. A missing library or entry point fails
        /// at call time, not at load.
        /// </summary>
        [DllImport("fentazo.dll")]
        public static extern void bor_install(byte BoRST, int _CorX, int _CorY);

        /// <summary>
        /// Called with 23 both by Stop and on closing; on closing it is called only when
        /// LibraryFile was opened at load.
        /// </summary>
        [DllImport("fentazo.dll")]
        public static extern void bor_uninstall(byte BoRST);

        /// <summary>
        /// Receives the two virtual-key codes built by bor_Send_WM_Keys, with the mode key first
        /// and the show/hide key second.
        /// </summary>
        [DllImport("fentazo.dll")]
        public static extern void bor_Set_Keys(byte BoRST, byte _Key1, byte _Key2);

        /// <summary>
        /// CreateDC and DeleteDC bracket the GetDeviceCaps reads in b_start_Click, which deletes
        /// the context after all four values are read.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateDC(string strDriver, string strDevice, string strOutput, IntPtr pData);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int capindex);

        public MU_FENTAZO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs in this order: both buttons disabled, help texts written, library opened and Start
        /// enabled if the file exists, tooltips set, then saved settings loaded. Loading the
        /// settings fires the check box and combo handlers, so the key must already exist by then.
        /// Change Keys stays disabled until the caption becomes "Stop".
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            LibraryFile = null;
            b_start.Enabled = false;
            b_keys.Enabled = false;
            // Starting point of the About-tab marquee; timer1_Tick moves the label left from here.
            labelTeam.Left = 200;

            bor_write_rtb();

            // The relative path is resolved against the current working directory, which is not
            // necessarily the folder of the executable.
            if (!File.Exists("fentazo.dll"))
            {
                SMB("The File 'fentazo.dll' is not found!");
            }
            else
            {
                LibraryFile = new FileStream("fentazo.dll", FileMode.Open, FileAccess.Read, FileShare.Read);
                b_start.Enabled = true;
            }

            _ToolTip = new ToolTip();
            _ToolTip.ToolTipTitle = "MU WindowMode[Crew]";
            _ToolTip.SetToolTip(cb_res, "Determine my screen(Desktop) resolution.");
            _ToolTip.SetToolTip(cb_status, "On start program hide it?");
            _ToolTip.Active = true;
            bor_RegEdit();

            WLog("Welcome to 'MU WindowMode © DevOne[Crew]\n" + 
                 " - Lets work!");
        }

        /// <summary>
        /// CreateSubKey opens the Config key for writing, creating it if absent. Missing values are
        /// seeded with defaults: both check boxes off, mode key index 6 and visible key index 7.
        /// The values are then loaded into the controls. This must happen before any CheckedChanged
        /// or SelectedIndexChanged handler writes, because those handlers use OpenSubKey, which
        /// does not create the key.
        /// </summary>
        private void bor_RegEdit()
        {
            RegistryKey Key = Registry.CurrentUser.CreateSubKey(@"Software\WebZen\Mu\Config");

            if (Key.GetValue("bor_wm_display") == null)
            {
                Key.SetValue("bor_wm_display", 0, RegistryValueKind.DWord);
            }
            if (Key.GetValue("bor_wm_status") == null)
            {
                Key.SetValue("bor_wm_status", 0, RegistryValueKind.DWord);
            }
            if (Key.GetValue("bor_wm_mode") == null)
            {
                Key.SetValue("bor_wm_mode", 6, RegistryValueKind.DWord);
            }
            if (Key.GetValue("bor_wm_visible") == null)
            {
                Key.SetValue("bor_wm_visible", 7, RegistryValueKind.DWord);
            }

            // All four values are read before any control is set, because setting one fires a
            // handler that opens this key again and saves.
            int iDisplay = Convert.ToInt32(Key.GetValue("bor_wm_display"));
            int iStatus = Convert.ToInt32(Key.GetValue("bor_wm_status"));
            int iMode = Convert.ToInt32(Key.GetValue("bor_wm_mode"));
            int iVisible = Convert.ToInt32(Key.GetValue("bor_wm_visible"));

            // Any nonzero stored value counts as checked; the CheckedChanged handlers write the
            // state back as a DWord.
            if (iDisplay == 0) { cb_res.Checked = false; }
            else { cb_res.Checked = true; }

            if (iStatus == 0) { cb_status.Checked = false; }
            else { cb_status.Checked = true; }
            
            // A stored index outside 0..7 falls back to 6 (F11). For example, a stored 12 selects
            // index 6, and cb_Key1's handler then saves 6 back.
            switch (iMode)
            {
                case 0: cb_Key1.SelectedIndex = 0; break;
                case 1: cb_Key1.SelectedIndex = 1; break;
                case 2: cb_Key1.SelectedIndex = 2; break;
                case 3: cb_Key1.SelectedIndex = 3; break;
                case 4: cb_Key1.SelectedIndex = 4; break;
                case 5: cb_Key1.SelectedIndex = 5; break;
                case 6: cb_Key1.SelectedIndex = 6; break;
                case 7: cb_Key1.SelectedIndex = 7; break;
                default: cb_Key1.SelectedIndex = 6; break;
            }
            
            // Out-of-range values fall back to 7 (F12). If this index equals the mode key,
            // cb_Key2's handler resets the pair, so a stored 3 and 3 end up as 6 and 7, both
            // saved.
            switch (iVisible)
            {
                case 0: cb_Key2.SelectedIndex = 0; break;
                case 1: cb_Key2.SelectedIndex = 1; break;
                case 2: cb_Key2.SelectedIndex = 2; break;
                case 3: cb_Key2.SelectedIndex = 3; break;
                case 4: cb_Key2.SelectedIndex = 4; break;
                case 5: cb_Key2.SelectedIndex = 5; break;
                case 6: cb_Key2.SelectedIndex = 6; break;
                case 7: cb_Key2.SelectedIndex = 7; break;
                default: cb_Key2.SelectedIndex = 7; break;
            }
            
            Key.Close();
        }

        /// <summary>
        /// Rebuilds both read-only boxes from scratch; the Clear calls keep a repeated call from
        /// appending the text twice.
        /// </summary>
        private void bor_write_rtb()
        {
            rtb_about.Clear();
            rtb_about.AppendText("# Name: 'MU WindowMode'\n");
            rtb_about.AppendText("# Version: '"+bor_FileVersion+"'\n");
            rtb_about.AppendText("# Developed by: 'DevOne[Crew]'\n");
            rtb_about.AppendText("# Creation date: '16.04.2008'\n");
            rtb_about.AppendText("\n");
            rtb_about.AppendText("# License: 'Freeware'\n");
            rtb_about.AppendText("# Language: 'English'\n");
            rtb_about.AppendText("# Operation System: 'Windows'\n");
            rtb_about.AppendText("\n");
            rtb_about.AppendText("# Web Site: \n- 'http://forum.example/'\n");
            rtb_about.AppendText("# Head forum: \n- 'http://forum.example/forums/'\n");
            rtb_about.AppendText("# Web Site(Crew): \n- 'http://crew.example/'\n");
            rtb_about.AppendText("\n\n");
            rtb_about.AppendText("# The contact information:\n");
            rtb_about.AppendText("- Email: 'devone@crew.example'\n");
            rtb_about.AppendText("- ICQ: '000000000'\n");
            rtb_about.AppendText("- MSN: 'contact@forum.example'\n");

            rtb_help.Clear();
            rtb_help.AppendText("# The information on application:\n");
            rtb_help.AppendText("\n");
            rtb_help.AppendText(" - 'Mode': Toggles between 'FullScreen' and 'Window' modes.\n");
            rtb_help.AppendText(" - 'Visible': Show/Hide game window.\n");
            rtb_help.AppendText("\n");
            rtb_help.AppendText(" - 'Desktop Settings' - if active, program uses your desktop resolution, otherwise - from registry.\n");
            rtb_help.AppendText(" - 'Hide window after start' - if active, on start program hides its window.\n");
        }

        /// <summary>
        /// Runs for both the tray Close item and the window's close box. Hiding first keeps the
        /// form off screen during the one-second wait below.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            if (LibraryFile != null)
            {
                try { bor_uninstall(23); }
                catch (Exception) { };
            }
            WLog("bye-bye!");
            // Gives the farewell balloon a moment to show before the tray icon is removed.
            // Pending messages go first, so that a balloon the program draws itself (Mono) is
            // painted before the pause.
            Application.DoEvents();
            Thread.Sleep(1000);
            ni_tray.Visible = false;
            Dispose();
        }

        /// <summary>
        /// Toggles on the button caption and is shared by the button and the tray Start item. The
        /// library file is checked again on each click, so a file removed after load is reported
        /// instead of called. The Config key is opened or created and then closed at once, only so
        /// that the writable OpenSubKey below finds it.
        /// </summary>
        private void b_start_Click(object sender, EventArgs e)
        {
            int iResol;

            if (File.Exists("fentazo.dll"))
            {
                RegistryKey Config = Registry.CurrentUser.OpenSubKey(@"Software\WebZen\Mu\Config");
                if (Config == null)
                {
                    Config = Registry.CurrentUser.CreateSubKey(@"Software\WebZen\Mu\Config");
                }
                Config.Close();

                if (b_start.Text == "Start")
                {
                    // These settings stay locked until Stop, so the displayed values match what
                    // the library was given.
                    cb_res.Enabled = false;
                    cb_status.Enabled = false;
                    _ToolTip.Active = false;

                    // The "DISPLAY" driver name returns a device context for the screen. It is
                    // needed in both branches, because colour depth and refresh rate are read from
                    // it afterwards.
                    IntPtr hdc = CreateDC("DISPLAY", null, null, IntPtr.Zero);

                    // Desktop mode example: a 1920 by 1080 desktop gives CorX 1920 and CorY 1080.
                    if (cb_res.Checked)
                    {
                        CorX = GetDeviceCaps(hdc, HORZRES);
                        CorY = GetDeviceCaps(hdc, VERTRES);
                    }
                    else
                    {
                        // A missing Resolution value is seeded with 3, so the first run uses
                        // 1280x1024. Stored values outside 0..3 give 1024x768.
                        RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"Software\WebZen\Mu\Config", true);
                        if (Key.GetValue("Resolution") == null)
                        {
                            Key.SetValue("Resolution", 3, RegistryValueKind.DWord);
                        }

                        iResol = Convert.ToInt32(Key.GetValue("Resolution"));
                        Key.Close();

                        switch (iResol)
                        {
                            case 0: CorX = 640; CorY = 480; break;
                            case 1: CorX = 800; CorY = 600; break;
                            case 2: CorX = 1024; CorY = 768; break;
                            case 3: CorX = 1280; CorY = 1024; break;
                            default: CorX = 1024; CorY = 768; break;
                        }
                    }

                    CD = GetDeviceCaps(hdc, BITSPIXEL);
                    RR = GetDeviceCaps(hdc, VREFRESH);
                    DeleteDC(hdc);

                    tb_cd.Text = string.Format("{0}", CD);
                    tb_rr.Text = string.Format("{0}", RR);
                    tb_res.Text = string.Format("{0}x{1}", CorX, CorY);

                    // Library errors are swallowed, so the caption still turns to "Stop" and the
                    // keys are still sent even if the install call threw.
                    try { bor_install(22, CorX, CorY); }
                    catch (Exception) { };
                    bor_Send_WM_Keys();

                    b_start.Text = "Stop";
                    WLog("Started.\n\n" +
                         cb_Key1.Text + ": FullScreen <> WindowMode\n" +
                         cb_Key2.Text + ": Show/Hide");
                    // Hiding changes Visible, and MU_FENTAZO_VisibleChanged relabels the tray
                    // menu item.
                    if (cb_status.Checked) { this.Hide(); }
                }
                else
                {
                    // Stop always shows and restores the form, whether the start option or the
                    // tray menu hid it.
                    WLog("Stopped.");
                    tb_cd.Clear();
                    tb_rr.Clear();
                    tb_res.Clear();
                    cb_res.Enabled = true;
                    cb_status.Enabled = true;
                    _ToolTip.Active = true;

                    try { bor_uninstall(23); }
                    catch (Exception) { };

                    b_start.Text = "Start";

                    Show();
                    this.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                SMB("The File 'fentazo.dll' is not found!");
            }
        }

        /// <summary>
        /// With the 40 ms interval, the label moves one pixel per tick from 230 to -220, which is
        /// 450 ticks or about 18 seconds per pass, and then jumps back. The equality test works
        /// because every step is exactly one pixel and both starting values, 200 and 230, lie above
        /// -220.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (labelTeam.Left != -220)
            {
                labelTeam.Left = labelTeam.Left - 1;
            }
            else
            {
                labelTeam.Left = 230;
            }
        }

        /// <summary>
        /// Index 2 is the About page, the third page added to tabControl1. The marquee runs only on
        /// that page, and leaving it resets the label to the right. Focus followed by Select(0,0)
        /// puts the caret at the start, so the box opens at the top.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 2)
            {
                timer1.Enabled = true;
                rtb_about.Focus();
                rtb_about.Select(0, 0);
            }
            else
            {
                timer1.Enabled = false;
                labelTeam.Left = 230;
            }
        }

        /// <summary>
        /// Runs the same toggle as the button, so the tray can start or stop the tool while the
        /// form is hidden.
        /// </summary>
        private void tsmi_start_Click(object sender, EventArgs e)
        {
            b_start_Click(sender, e);
        }

        /// <summary>
        /// Restoring WindowState after Show brings back a form that was minimized before it was
        /// hidden.
        /// </summary>
        private void tsmi_hide_Click(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                this.Hide();
            }
            else
            {
                Show();
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void tsmi_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only the left button toggles; the right button opens the context menu instead.
        /// </summary>
        private void ni_tray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                tsmi_hide_Click(sender, e);
            }
        }

        /// <summary>
        /// Each call replaces the balloon's text, icon and title and asks for a 1000 ms display.
        /// </summary>
        private void WLog(string Text)
        {
            ni_tray.BalloonTipText = Text;
            ni_tray.BalloonTipIcon = ToolTipIcon.Info;
            ni_tray.BalloonTipTitle = "MU WindowMode_v"+bor_FileVersion;
            ni_tray.ShowBalloonTip(1000);
        }

        /// <summary>
        /// Items[0] is tsmi_start, so the tray menu always offers the same action as the button.
        /// Change Keys is usable only while running, because it resends keys to an installed
        /// library.
        /// </summary>
        private void b_start_TextChanged(object sender, EventArgs e)
        {
            cms_tray.Items[0].Text = b_start.Text;
            if (b_start.Text == "Start") { b_keys.Enabled = false; }
            else { b_keys.Enabled = true; }
        }

        /// <summary>
        /// Saves the new state at once, so the choice persists without a separate save step.
        /// </summary>
        private void cb_res_CheckedChanged(object sender, EventArgs e)
        {
            RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"Software\WebZen\Mu\Config", true);
            Key.SetValue("bor_wm_display", cb_res.Checked, RegistryValueKind.DWord);
            Key.Close();
        }

        private void cb_status_CheckedChanged(object sender, EventArgs e)
        {
            RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"Software\WebZen\Mu\Config", true);
            Key.SetValue("bor_wm_status", cb_status.Checked, RegistryValueKind.DWord);
            Key.Close();
        }

        /// <summary>
        /// Items[1] is tsmi_hide; its label offers the opposite of the form's current visibility.
        /// </summary>
        private void MU_FENTAZO_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                cms_tray.Items[1].Text = "Hide";
            }
            else
            {
                cms_tray.Items[1].Text = "Show";
            }
        }

        private void SMB(string Text)
        {
            MessageBox.Show(this, Text, "[FentaZo] Message!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The two keys may not be the same. On a clash both combos are reset to 6 and 7, and the
        /// nested SelectedIndexChanged calls from those assignments store the new pair. A combo
        /// that is already at its reset index fires no event.
        /// </summary>
        private void cb_Key1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Key1.SelectedIndex == cb_Key2.SelectedIndex)
            {
                cb_Key1.SelectedIndex = 6;
                cb_Key2.SelectedIndex = 7;
            }
            else
            {
                RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"Software\WebZen\Mu\Config", true);
                Key.SetValue("bor_wm_mode", cb_Key1.SelectedIndex, RegistryValueKind.DWord);
                Key.Close();
            }
        }

        /// <summary>
        /// Mirrors cb_Key1's handler. Choosing F11 for Visible while Mode is F11 leaves Mode at F11
        /// with no event, and sets Visible to F12, which its nested call saves.
        /// </summary>
        private void cb_Key2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Key2.SelectedIndex == cb_Key1.SelectedIndex)
            {
                cb_Key1.SelectedIndex = 6;
                cb_Key2.SelectedIndex = 7;
            }
            else
            {
                RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"Software\WebZen\Mu\Config", true);
                Key.SetValue("bor_wm_visible", cb_Key2.SelectedIndex, RegistryValueKind.DWord);
                Key.Close();
            }
        }

        /// <summary>
        /// Enabled only while running, so keys changed in the combos reach the library without a
        /// restart.
        /// </summary>
        private void b_keys_Click(object sender, EventArgs e)
        {
            bor_Send_WM_Keys();
        }

        /// <summary>
        /// Reads the combos, not the registry. Any index outside 0..7, such as -1 when nothing is
        /// selected, leaves the defaults 122 and 123, which are F11 and F12.
        /// </summary>
        private void bor_Send_WM_Keys()
        {
            byte Key1 = 122;
            byte Key2 = 123;

            // Combo index i maps to virtual-key code 116 + i. For example, index 0 gives 116 (F5)
            // and index 7 gives 123 (F12).
            switch (cb_Key1.SelectedIndex)
            {
                case 0: Key1 = 116; break;//F5
                case 1: Key1 = 117; break;//F6
                case 2: Key1 = 118; break;//F7
                case 3: Key1 = 119; break;//F8
                case 4: Key1 = 120; break;//F9
                case 5: Key1 = 121; break;//F10
                case 6: Key1 = 122; break;//F11
                case 7: Key1 = 123; break;//F12
            }

            switch (cb_Key2.SelectedIndex)
            {
                case 0: Key2 = 116; break;//F5
                case 1: Key2 = 117; break;//F6
                case 2: Key2 = 118; break;//F7
                case 3: Key2 = 119; break;//F8
                case 4: Key2 = 120; break;//F9
                case 5: Key2 = 121; break;//F10
                case 6: Key2 = 122; break;//F11
                case 7: Key2 = 123; break;//F12
            }

            try { bor_Set_Keys(24, Key1, Key2); }
            catch (Exception) { };
        }

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Disposes the timer, tray icon and context menu that InitializeComponent registered in
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Other code relies on the order set up here. The tray items Start, Hide and Close are
        /// read as Items[0] and Items[1], About is tab index 2, and the combo items F5 to F12 match
        /// the index-to-key mapping in bor_Send_WM_Keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MU_FENTAZO));
            this.b_start = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_status = new System.Windows.Forms.CheckBox();
            this.tb_cd = new System.Windows.Forms.TextBox();
            this.cb_res = new System.Windows.Forms.CheckBox();
            this.tb_res = new System.Windows.Forms.TextBox();
            this.lab_res = new System.Windows.Forms.Label();
            this.lab_cd = new System.Windows.Forms.Label();
            this.tb_rr = new System.Windows.Forms.TextBox();
            this.lab_rr = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rtb_help = new System.Windows.Forms.RichTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.rtb_about = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelTeam = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ni_tray = new System.Windows.Forms.NotifyIcon(this.components);
            this.cms_tray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_start = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_hide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_close = new System.Windows.Forms.ToolStripMenuItem();
            this.cb_Key1 = new System.Windows.Forms.ComboBox();
            this.cb_Key2 = new System.Windows.Forms.ComboBox();
            this.lab_Key1 = new System.Windows.Forms.Label();
            this.lab_Key2 = new System.Windows.Forms.Label();
            this.b_keys = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cms_tray.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_start
            // 
            this.b_start.Location = new System.Drawing.Point(5, 155);
            this.b_start.Name = "b_start";
            this.b_start.Size = new System.Drawing.Size(265, 23);
            this.b_start.TabIndex = 0;
            this.b_start.Text = "Start";
            this.b_start.UseVisualStyleBackColor = true;
            this.b_start.TextChanged += new System.EventHandler(this.b_start_TextChanged);
            this.b_start.Click += new System.EventHandler(this.b_start_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(5, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(285, 210);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.b_start);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(277, 184);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.b_keys);
            this.panel1.Controls.Add(this.lab_Key2);
            this.panel1.Controls.Add(this.lab_Key1);
            this.panel1.Controls.Add(this.cb_Key2);
            this.panel1.Controls.Add(this.cb_Key1);
            this.panel1.Controls.Add(this.cb_status);
            this.panel1.Controls.Add(this.tb_cd);
            this.panel1.Controls.Add(this.cb_res);
            this.panel1.Controls.Add(this.tb_res);
            this.panel1.Controls.Add(this.lab_res);
            this.panel1.Controls.Add(this.lab_cd);
            this.panel1.Controls.Add(this.tb_rr);
            this.panel1.Controls.Add(this.lab_rr);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(265, 145);
            this.panel1.TabIndex = 13;
            // 
            // cb_status
            // 
            this.cb_status.AutoSize = true;
            this.cb_status.Location = new System.Drawing.Point(10, 113);
            this.cb_status.Name = "cb_status";
            this.cb_status.Size = new System.Drawing.Size(139, 17);
            this.cb_status.TabIndex = 13;
            this.cb_status.Text = "Hide window after start";
            this.cb_status.UseVisualStyleBackColor = true;
            this.cb_status.CheckedChanged += new System.EventHandler(this.cb_status_CheckedChanged);
            // 
            // tb_cd
            // 
            this.tb_cd.Location = new System.Drawing.Point(80, 5);
            this.tb_cd.Name = "tb_cd";
            this.tb_cd.ReadOnly = true;
            this.tb_cd.Size = new System.Drawing.Size(60, 21);
            this.tb_cd.TabIndex = 8;
            this.tb_cd.WordWrap = false;
            // 
            // cb_res
            // 
            this.cb_res.AutoSize = true;
            this.cb_res.Location = new System.Drawing.Point(10, 88);
            this.cb_res.Name = "cb_res";
            this.cb_res.Size = new System.Drawing.Size(107, 17);
            this.cb_res.TabIndex = 10;
            this.cb_res.Text = "Desktop Settings";
            this.cb_res.UseVisualStyleBackColor = true;
            this.cb_res.CheckedChanged += new System.EventHandler(this.cb_res_CheckedChanged);
            // 
            // tb_res
            // 
            this.tb_res.BackColor = System.Drawing.SystemColors.Control;
            this.tb_res.Location = new System.Drawing.Point(80, 55);
            this.tb_res.Name = "tb_res";
            this.tb_res.ReadOnly = true;
            this.tb_res.Size = new System.Drawing.Size(60, 21);
            this.tb_res.TabIndex = 11;
            // 
            // lab_res
            // 
            this.lab_res.AutoSize = true;
            this.lab_res.Location = new System.Drawing.Point(5, 58);
            this.lab_res.Name = "lab_res";
            this.lab_res.Size = new System.Drawing.Size(61, 13);
            this.lab_res.TabIndex = 12;
            this.lab_res.Text = "Resolution:";
            // 
            // lab_cd
            // 
            this.lab_cd.AutoSize = true;
            this.lab_cd.Location = new System.Drawing.Point(5, 8);
            this.lab_cd.Name = "lab_cd";
            this.lab_cd.Size = new System.Drawing.Size(68, 13);
            this.lab_cd.TabIndex = 5;
            this.lab_cd.Text = "Color Depth:";
            // 
            // tb_rr
            // 
            this.tb_rr.Location = new System.Drawing.Point(80, 30);
            this.tb_rr.Name = "tb_rr";
            this.tb_rr.ReadOnly = true;
            this.tb_rr.Size = new System.Drawing.Size(60, 21);
            this.tb_rr.TabIndex = 9;
            this.tb_rr.WordWrap = false;
            // 
            // lab_rr
            // 
            this.lab_rr.AutoSize = true;
            this.lab_rr.Location = new System.Drawing.Point(5, 33);
            this.lab_rr.Name = "lab_rr";
            this.lab_rr.Size = new System.Drawing.Size(75, 13);
            this.lab_rr.TabIndex = 6;
            this.lab_rr.Text = "Refresh Rate:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.rtb_help);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(277, 184);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "Help";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // rtb_help
            // 
            this.rtb_help.Location = new System.Drawing.Point(5, 5);
            this.rtb_help.Name = "rtb_help";
            this.rtb_help.ReadOnly = true;
            this.rtb_help.Size = new System.Drawing.Size(265, 170);
            this.rtb_help.TabIndex = 0;
            this.rtb_help.Text = "";
            this.rtb_help.WordWrap = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.rtb_about);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(277, 184);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "About";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // rtb_about
            // 
            this.rtb_about.Location = new System.Drawing.Point(5, 5);
            this.rtb_about.Name = "rtb_about";
            this.rtb_about.ReadOnly = true;
            this.rtb_about.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtb_about.Size = new System.Drawing.Size(265, 145);
            this.rtb_about.TabIndex = 5;
            this.rtb_about.Text = "";
            this.rtb_about.WordWrap = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.labelTeam);
            this.panel2.Location = new System.Drawing.Point(5, 155);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(265, 20);
            this.panel2.TabIndex = 4;
            // 
            // labelTeam
            // 
            this.labelTeam.AutoSize = true;
            this.labelTeam.Location = new System.Drawing.Point(30, 2);
            this.labelTeam.Name = "labelTeam";
            this.labelTeam.Size = new System.Drawing.Size(213, 13);
            this.labelTeam.TabIndex = 0;
            this.labelTeam.Text = "DevOne, DevTwo, DevThree, DevFour, DevFive.";
            // 
            // timer1
            // 
            this.timer1.Interval = 40;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ni_tray
            // 
            this.ni_tray.ContextMenuStrip = this.cms_tray;
            this.ni_tray.Icon = ((System.Drawing.Icon)(resources.GetObject("ni_tray.Icon")));
            this.ni_tray.Text = "MU WindowMode[Crew]";
            this.ni_tray.Visible = true;
            this.ni_tray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ni_tray_MouseDoubleClick);
            // 
            // cms_tray
            // 
            this.cms_tray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_start,
            this.tsmi_hide,
            this.tsmi_close});
            this.cms_tray.Name = "cms_tray";
            this.cms_tray.Size = new System.Drawing.Size(112, 70);
            // 
            // tsmi_start
            // 
            this.tsmi_start.Name = "tsmi_start";
            this.tsmi_start.Size = new System.Drawing.Size(111, 22);
            this.tsmi_start.Text = "Start";
            this.tsmi_start.Click += new System.EventHandler(this.tsmi_start_Click);
            // 
            // tsmi_hide
            // 
            this.tsmi_hide.Name = "tsmi_hide";
            this.tsmi_hide.Size = new System.Drawing.Size(111, 22);
            this.tsmi_hide.Text = "Hide";
            this.tsmi_hide.Click += new System.EventHandler(this.tsmi_hide_Click);
            // 
            // tsmi_close
            // 
            this.tsmi_close.Name = "tsmi_close";
            this.tsmi_close.Size = new System.Drawing.Size(111, 22);
            this.tsmi_close.Text = "Close";
            this.tsmi_close.Click += new System.EventHandler(this.tsmi_close_Click);
            // 
            // cb_Key1
            // 
            this.cb_Key1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Key1.FormattingEnabled = true;
            this.cb_Key1.Items.AddRange(new object[] {
            "F5",
            "F6",
            "F7",
            "F8",
            "F9",
            "F10",
            "F11",
            "F12"});
            this.cb_Key1.Location = new System.Drawing.Point(195, 5);
            this.cb_Key1.Name = "cb_Key1";
            this.cb_Key1.Size = new System.Drawing.Size(60, 21);
            this.cb_Key1.TabIndex = 14;
            this.cb_Key1.SelectedIndexChanged += new System.EventHandler(this.cb_Key1_SelectedIndexChanged);
            // 
            // cb_Key2
            // 
            this.cb_Key2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Key2.FormattingEnabled = true;
            this.cb_Key2.Items.AddRange(new object[] {
            "F5",
            "F6",
            "F7",
            "F8",
            "F9",
            "F10",
            "F11",
            "F12"});
            this.cb_Key2.Location = new System.Drawing.Point(195, 30);
            this.cb_Key2.Name = "cb_Key2";
            this.cb_Key2.Size = new System.Drawing.Size(60, 21);
            this.cb_Key2.TabIndex = 15;
            this.cb_Key2.SelectedIndexChanged += new System.EventHandler(this.cb_Key2_SelectedIndexChanged);
            // 
            // lab_Key1
            // 
            this.lab_Key1.AutoSize = true;
            this.lab_Key1.Location = new System.Drawing.Point(150, 8);
            this.lab_Key1.Name = "lab_Key1";
            this.lab_Key1.Size = new System.Drawing.Size(37, 13);
            this.lab_Key1.TabIndex = 16;
            this.lab_Key1.Text = "Mode:";
            // 
            // lab_Key2
            // 
            this.lab_Key2.AutoSize = true;
            this.lab_Key2.Location = new System.Drawing.Point(150, 33);
            this.lab_Key2.Name = "lab_Key2";
            this.lab_Key2.Size = new System.Drawing.Size(40, 13);
            this.lab_Key2.TabIndex = 17;
            this.lab_Key2.Text = "Visible:";
            // 
            // b_keys
            // 
            this.b_keys.Location = new System.Drawing.Point(150, 55);
            this.b_keys.Name = "b_keys";
            this.b_keys.Size = new System.Drawing.Size(105, 23);
            this.b_keys.TabIndex = 18;
            this.b_keys.Text = "Change Keys";
            this.b_keys.UseVisualStyleBackColor = true;
            this.b_keys.Click += new System.EventHandler(this.b_keys_Click);
            // 
            // MU_FENTAZO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 218);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MU_FENTAZO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MU WindowMode[Crew]";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.VisibleChanged += new System.EventHandler(this.MU_FENTAZO_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cms_tray.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
