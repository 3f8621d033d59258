/*
 * Drives the MU_FENTAZO window through its controls, tray menu and private members to check what
 * it shows, what it writes to the per-user registry key and which calls it logs. Each test starts
 * from an empty key and no log file. It opens the form with Open, locates controls by name with
 * Find, and reads private fields with Field. Saved reads the stored choices back and Log reads the
 * recorded calls. The form's start, stop, key-change and close actions are checked as ordered
 * lines in that log.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WindowMode.Tests
{
    // Shows the real MU_FENTAZO under Xvfb, with fentazo.dll and gdi32.so from stubs/ beside it;
    // the hook stand-in writes each call it gets to fentazo.log in the working folder.
    public class FormTests
    {
        private const string ConfigKey = @"Software\WebZen\Mu\Config";

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; neither call
        /// throws when the key or file is already absent.
        /// </summary>
        public FormTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree(ConfigKey, false);
            File.Delete("fentazo.log");
        }

        /// <summary>
        /// Show followed by DoEvents lets Load and pending messages run, so controls, stored
        /// choices and the tray icon are set up before a test reads them.
        /// </summary>
        private static MU_FENTAZO Open()
        {
            MU_FENTAZO form = new MU_FENTAZO();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches nested containers too; with no match, indexing [0] throws instead of returning
        /// null.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Reads a private instance field by reflection; a wrong name leaves GetField null and the
        /// call throws.
        /// </summary>
        private static T Field<T>(Form form, string name)
        {
            return (T)typeof(MU_FENTAZO).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static string Keys(Form form)
        {
            return Find<ComboBox>(form, "cb_Key1").Text + "," + Find<ComboBox>(form, "cb_Key2").Text;
        }

        /// <summary>
        /// Values come back in the listed order, so the arrays the tests compare against line up as
        /// cb_res, cb_status, cb_Key1 index, cb_Key2 index, which matches defaults {0,0,6,7}
        /// against "F11,F12".
        /// </summary>
        private static object[] Saved()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ConfigKey))
            {
                return new[] { "bor_wm_display", "bor_wm_status", "bor_wm_mode", "bor_wm_visible" }.Select(name => key.GetValue(name)).ToArray();
            }
        }

        private static string[] Log()
        {
            return File.ReadAllLines("fentazo.log");
        }

        [Fact]
        public void MainOpensTheFormWithTabsTrayIconAndWelcome()
        {
            string tabs = null, balloon = null;
            bool tray = false;
            EventHandler idle = null;
            // The handler unsubscribes first, so it runs once on the first idle after Main shows
            // the form; closing the form there lets the blocking entry-point call return.
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                Form form = Application.OpenForms[0];
                tabs = string.Join(",", Find<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
                NotifyIcon icon = Field<NotifyIcon>(form, "ni_tray");
                tray = icon.Visible;
                balloon = icon.BalloonTipText;
                form.Close();
            };
            Application.Idle += idle;
            typeof(MU_FENTAZO).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal("General,Help,About", tabs);
            Assert.True(tray);
            Assert.StartsWith("Welcome", balloon);
            Assert.Empty(Application.OpenForms);

            // A second start, while another holds the mutex, exits quietly and opens no form.
            using (new System.Threading.Mutex(false, "MU WindowMode_v2.0.0.0"))
            {
                typeof(MU_FENTAZO).Assembly.EntryPoint.Invoke(null, null);
            }
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void FoundLibraryIsHeldOpenAndStartIsOn()
        {
            using (MU_FENTAZO form = Open())
            {
                Assert.True(Find<Button>(form, "b_start").Enabled);
                Assert.False(Find<Button>(form, "b_keys").Enabled);
                // Opening for write only fails if the form's process still holds the library open,
                // which is what this assertion checks.
                Assert.Throws<IOException>(() => new FileStream("fentazo.dll", FileMode.Open, FileAccess.Write));
            }
        }

        [Fact]
        public void ChoicesStartAtTheDefaultsAndComeBackOnTheNextStart()
        {
            using (MU_FENTAZO form = Open())
            {
                // The defaults are already in the registry right after opening, before any change
                // is made.
                Assert.Equal(new object[] { 0, 0, 6, 7 }, Saved());
                Assert.Equal("F11,F12", Keys(form));
                Find<CheckBox>(form, "cb_res").Checked = true;
                Find<CheckBox>(form, "cb_status").Checked = true;
                Find<ComboBox>(form, "cb_Key1").SelectedIndex = 2;
                Find<ComboBox>(form, "cb_Key2").SelectedIndex = 4;
            }
            // Leaving the first using disposes the form, and the second form must read back what
            // was chosen: indexes 2 and 4 show as F7 and F9 and are stored as 2 and 4.
            using (MU_FENTAZO form = Open())
            {
                Assert.True(Find<CheckBox>(form, "cb_res").Checked);
                Assert.True(Find<CheckBox>(form, "cb_status").Checked);
                Assert.Equal("F7,F9", Keys(form));
                Assert.Equal(new object[] { 1, 1, 2, 4 }, Saved());
            }
        }

        /// <summary>
        /// The key lists hold eight entries, indexes 0 to 7, so 9 and a large 40000 are both out of
        /// range and must give the defaults.
        /// </summary>
        [Theory]
        [InlineData(9)]
        [InlineData(40000)]
        public void StoredKeysOutOfRangeFallBackToF11AndF12(int stored)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ConfigKey))
            {
                key.SetValue("bor_wm_mode", stored, RegistryValueKind.DWord);
                key.SetValue("bor_wm_visible", stored, RegistryValueKind.DWord);
            }
            using (MU_FENTAZO form = Open())
            {
                Assert.Equal("F11,F12", Keys(form));
            }
        }

        [Fact]
        public void StartWithDesktopSettingsInstallsTheDesktopSizeAndHides()
        {
            using (MU_FENTAZO form = Open())
            {
                Find<CheckBox>(form, "cb_res").Checked = true;
                Find<CheckBox>(form, "cb_status").Checked = true;
                Find<Button>(form, "b_start").PerformClick();

                System.Drawing.Rectangle screen = Screen.PrimaryScreen.Bounds;
                Assert.Equal(screen.Width + "x" + screen.Height, Find<TextBox>(form, "tb_res").Text);
                Assert.Equal("24", Find<TextBox>(form, "tb_cd").Text);
                Assert.Equal("0", Find<TextBox>(form, "tb_rr").Text);
                // Exactly two calls in order: install with the primary screen size, then the
                // default keys 122 and 123, which are Keys.F11 and Keys.F12.
                Assert.Equal(new[] { "bor_install 22 " + screen.Width + " " + screen.Height, "bor_Set_Keys 24 122 123" }, Log());
                Assert.Equal("Stop", Find<Button>(form, "b_start").Text);
                Assert.Equal("Stop", Field<ContextMenuStrip>(form, "cms_tray").Items[0].Text);
                Assert.True(Find<Button>(form, "b_keys").Enabled);
                Assert.False(Find<CheckBox>(form, "cb_res").Enabled);
                Assert.False(Find<CheckBox>(form, "cb_status").Enabled);
                // A successful start hides the window, leaving the tray icon as the way back.
                Assert.False(form.Visible);
            }
        }

        [Theory]
        [InlineData(null, "1280x1024")]
        [InlineData(1, "800x600")]
        [InlineData(9, "1024x768")]
        public void StartWithoutDesktopSettingsMapsTheStoredResolution(object stored, string shown)
        {
            // The value is written after the form opens but before Start, so it must be read at
            // Start time; with no value, Start stores 3 and shows 1280x1024.
            using (MU_FENTAZO form = Open())
            {
                if (stored != null)
                {
                    Registry.CurrentUser.CreateSubKey(ConfigKey).SetValue("Resolution", stored, RegistryValueKind.DWord);
                }
                Find<Button>(form, "b_start").PerformClick();

                Assert.Equal(shown, Find<TextBox>(form, "tb_res").Text);
                Assert.Equal(stored ?? 3, Registry.CurrentUser.OpenSubKey(ConfigKey).GetValue("Resolution"));
            }
        }

        [Fact]
        public void StopClearsTheFieldsUninstallsAndShowsTheWindow()
        {
            using (MU_FENTAZO form = Open())
            {
                Find<CheckBox>(form, "cb_status").Checked = true;
                Button start = Find<Button>(form, "b_start");
                start.PerformClick();
                // Tray item 0 toggles like b_start, so this second press stops what the button
                // started.
                Field<ContextMenuStrip>(form, "cms_tray").Items[0].PerformClick();

                Assert.Equal("", Find<TextBox>(form, "tb_res").Text + Find<TextBox>(form, "tb_cd").Text + Find<TextBox>(form, "tb_rr").Text);
                Assert.True(Find<CheckBox>(form, "cb_res").Enabled);
                Assert.True(Find<CheckBox>(form, "cb_status").Enabled);
                // Only the last line is checked, because the earlier lines come from the start.
                Assert.Equal("bor_uninstall 23", Log().Last());
                Assert.Equal("Start", start.Text);
                Assert.False(Find<Button>(form, "b_keys").Enabled);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void ChangeKeysSendsTheKeyCodeOfEachComboIndex()
        {
            using (MU_FENTAZO form = Open())
            {
                Find<Button>(form, "b_start").PerformClick();
                // Index i is sent as key code 116 + i. Key2 takes (i + 4) % 8, which never equals
                // i, so the same-key reset never fires; for example, i = 5 gives 121 and 117.
                for (int i = 0; i < 8; i++)
                {
                    Find<ComboBox>(form, "cb_Key1").SelectedIndex = i;
                    Find<ComboBox>(form, "cb_Key2").SelectedIndex = (i + 4) % 8;
                    Find<Button>(form, "b_keys").PerformClick();
                    Assert.Equal("bor_Set_Keys 24 " + (116 + i) + " " + (116 + (i + 4) % 8), Log().Last());
                }
            }
        }

        [Fact]
        public void TheSameKeyForBothPutsThemBackToF11AndF12()
        {
            using (MU_FENTAZO form = Open())
            {
                // The reset happens whichever combo is changed second, as the two halves of this
                // test show in both orders.
                Find<ComboBox>(form, "cb_Key1").SelectedIndex = 2;
                Find<ComboBox>(form, "cb_Key2").SelectedIndex = 2;
                Assert.Equal("F11,F12", Keys(form));

                Find<ComboBox>(form, "cb_Key2").SelectedIndex = 3;
                Find<ComboBox>(form, "cb_Key1").SelectedIndex = 3;
                Assert.Equal("F11,F12", Keys(form));
            }
        }

        [Fact]
        public void TrayMenuStartsHidesAndShows()
        {
            using (MU_FENTAZO form = Open())
            {
                // Items by position: 0 is start/stop, 1 is hide/show, 2 is close.
                ToolStripItemCollection items = Field<ContextMenuStrip>(form, "cms_tray").Items;
                items[0].PerformClick();
                Assert.StartsWith("bor_install 22", Log()[0]);
                Assert.Equal("Stop", items[0].Text);

                items[1].PerformClick();
                Assert.False(form.Visible);
                Assert.Equal("Show", items[1].Text);
                items[1].PerformClick();
                Assert.True(form.Visible);
                Assert.Equal("Hide", items[1].Text);

                MethodInfo doubleClick = typeof(MU_FENTAZO).GetMethod("ni_tray_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // The handler is called directly with a null sender; a right-button double-click
                // must leave the window alone, and a left one toggles it.
                doubleClick.Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Right, 2, 0, 0, 0) });
                Assert.True(form.Visible);
                doubleClick.Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void AboutTickerRunsOnlyOnItsTab()
        {
            using (MU_FENTAZO form = Open())
            {
                Assert.Contains("'Mode': Toggles", Find<RichTextBox>(form, "rtb_help").Text);
                Assert.Contains("# Version: '3.0.2.1'", Find<RichTextBox>(form, "rtb_about").Text);
                TabControl tabs = Find<TabControl>(form, "tabControl1");
                Label credits = Find<Label>(form, "labelTeam");

                // The About tab is index 2; pumping messages for one second lets the credits label
                // move from its resting Left of 230 into the checked range.
                tabs.SelectedIndex = 2;
                DateTime until = DateTime.Now.AddSeconds(1);
                while (DateTime.Now < until)
                {
                    Application.DoEvents();
                }
                Assert.InRange(credits.Left, -220, 195);

                tabs.SelectedIndex = 0;
                // Leaving the tab puts the label back at once, and after 100 ms of pumping it has
                // not moved, so the ticker is stopped too.
                Assert.Equal(230, credits.Left);
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                Assert.Equal(230, credits.Left);
            }
        }

        [Fact]
        public void TrayCloseUninstallsSaysByeAndRemovesTheIcon()
        {
            // No using here, since the close item disposes the form itself and the test checks
            // IsDisposed.
            MU_FENTAZO form = Open();
            NotifyIcon icon = Field<NotifyIcon>(form, "ni_tray");
            Field<ContextMenuStrip>(form, "cms_tray").Items[2].PerformClick();

            // The uninstall call is made even though nothing was started, and it is the only
            // logged line.
            Assert.Equal(new[] { "bor_uninstall 23" }, Log());
            Assert.Equal("bye-bye!", icon.BalloonTipText);
            Assert.False(icon.Visible);
            Assert.True(form.IsDisposed);
        }
    }
}
