/*
 * Drives the launcher's main form from end to end against a fresh copy of the game folder, with
 * both UDK ini files and launcher.pref under `l.Root`. An optional callback gets that root and can
 * edit or delete files before the form starts, so broken or altered inputs can be tested. The
 * tests check what the form shows at startup, what Save and Launch write back to UDKInput.ini and
 * UDKEngine.ini, and which messages appear in `l.Messages`. A missing pref file marks a first run;
 * the loaded settings are written there and later serve as the defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PC_Launcher.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Every expected value here comes from the fixture ini files. Language index 1 is simply
        /// the entry those files select.
        /// </summary>
        [Fact]
        public void Start_ShowsWhatBothIniFilesHold()
        {
            using (var l = new Launcher())
            {
                Assert.Equal("W", Launcher.Command("MoveForward").PrimaryBinding.AssignedKey);
                Assert.Equal("Up", Launcher.Command("MoveForward").SecondaryBinding.AssignedKey);
                Assert.Equal("", Launcher.Command("Use").SecondaryBinding.AssignedKey);
                Assert.Equal("Tilde", Launcher.Command("ConsoleKey").PrimaryBinding.AssignedKey);
                Assert.True(l.Get<CheckBox>("InvertRightStickAxisY").Checked);
                Assert.False(l.Get<CheckBox>("SwapLeftStickAxes").Checked);
                Assert.True(l.Get<RadioButton>("RB_1280x720").Checked);
                Assert.True(l.Get<RadioButton>("RB_High").Checked);
                Assert.True(l.Get<RadioButton>("RB_steam").Checked);
                Assert.Equal(1, l.Get<ComboBox>("cb_language").SelectedIndex);
            }
        }

        /// <summary>
        /// Each missing file is checked in its own launcher. This proves that each file has its own
        /// error text, and that the form is disposed instead of opening with half the settings.
        /// </summary>
        [Fact]
        public void Start_WithoutAnIniFile_ShowsItsErrorAndCloses()
        {
            using (var l = new Launcher(root => File.Delete(Path.Combine(root, "UDKGame/Config/UDKInput.ini"))))
            {
                Assert.Contains(Launcher.Text("InputIniError"), l.Messages);
                Assert.True(l.Form.IsDisposed);
            }
            using (var l = new Launcher(root => File.Delete(Path.Combine(root, "UDKGame/Config/UDKEngine.ini"))))
            {
                Assert.Contains(Launcher.Text("EngineIniError"), l.Messages);
                Assert.True(l.Form.IsDisposed);
            }
        }

        /// <summary>
        /// The pref file uses the same key=value and Bindings=(...) line formats as the ini files.
        /// For example, quality 2 is what the High preset selected at startup writes.
        /// </summary>
        [Fact]
        public void FirstRun_WritesTheLoadedSettingsIntoThePrefFile()
        {
            using (var l = new Launcher())
            {
                string[] pref = File.ReadAllLines(l.Pref);
                Assert.Contains("Bindings=(Name=\"W\",Command=\"MoveForward\")", pref);
                Assert.Contains("ConsoleKey=Tilde", pref);
                Assert.Contains("ResX=1280", pref);
                Assert.Contains("GraphicsQualityMode=2", pref);
                Assert.Contains("InvertRightStickAxisY=True", pref);
            }
        }

        /// <summary>
        /// The UI culture is changed on the test thread before the launcher starts, because the
        /// AZERTY swap is decided during the first-run load.
        /// </summary>
        [Fact]
        public void FirstRun_WithAFrenchCulture_SwitchesToAzertyKeysOnce()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            try
            {
                using (var l = new Launcher())
                {
                    // The swap is written into UDKInput.ini itself, not only into the form: W
                    // becomes Z and A becomes Q.
                    string input = File.ReadAllText(l.InputIni);
                    Assert.Contains("Bindings=(Name=\"Z\",Command=\"MoveForward\")", input);
                    Assert.Contains("Bindings=(Name=\"Q\",Command=\"StrafeLeft\")", input);
                    Assert.Equal("Z", Launcher.Command("MoveForward").PrimaryBinding.AssignedKey);
                    // The pref file is written after the swap, so the swapped keys become the
                    // restore defaults.
                    Assert.Contains("Bindings=(Name=\"Q\",Command=\"StrafeLeft\")", File.ReadAllLines(l.Pref));
                }
                // A later run leaves the keys alone.
                using (var l = new Launcher(root => File.WriteAllText(Path.Combine(root, "launcher.pref"), "")))
                {
                    // An existing pref file, even an empty one, means this is not a first run, so
                    // the fixture's W stays in place.
                    Assert.Equal("W", Launcher.Command("MoveForward").PrimaryBinding.AssignedKey);
                }
                // A command whose lines hold no key keeps them, and the other swap is still written.
                using (var l = new Launcher(root =>
                {
                    string ini = Path.Combine(root, "UDKGame/Config/UDKInput.ini");
                    File.WriteAllText(ini, File.ReadAllText(ini).Replace("Name=\"A\",Command=\"StrafeLeft\"", "Name=\"\",Command=\"StrafeLeft\"").Replace("Name=\"Left\",Command=\"StrafeLeft\"", "Name=\"\",Command=\"StrafeLeft\""));
                }))
                {
                    // Empty binding names are not a load error. The StrafeLeft lines are left
                    // untouched while MoveForward still gets its W-to-Z swap.
                    Assert.DoesNotContain(Launcher.Text("InputIniError"), l.Messages);
                    string[] input = File.ReadAllLines(l.InputIni);
                    Assert.Contains("Bindings=(Name=\"Z\",Command=\"MoveForward\")", input);
                    Assert.Equal(2, input.Count(line => line == "Bindings=(Name=\"\",Command=\"StrafeLeft\")"));
                }
            }
            finally
            {
                // Restoring the culture in the finally keeps fr-FR from reaching tests that run
                // afterwards on this thread.
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void PageButtons_ShowOnePageEach_AndCloseClosesTheLauncher()
        {
            using (var l = new Launcher())
            {
                string[] pages = { "ControlsTabPage", "GraphicsSoundPage", "TotalConversionsPage" };
                string[] buttons = { "btn_Controls", "btn_GraphicsSound", "btn_Conversions" };
                foreach (string page in pages)
                    Assert.Equal(page == "ControlsTabPage", l.Get<Panel>(page).Visible);
                // Clicking the buttons from last to first checks that each button hides the other
                // two pages. It also ends back on the Controls page that was visible at startup.
                for (int i = 2; i >= 0; i--)
                {
                    l.Click(buttons[i]);
                    foreach (string page in pages)
                        Assert.Equal(page == pages[i], l.Get<Panel>(page).Visible);
                }
                l.Click("btn_Close");
                Assert.True(l.Form.IsDisposed);
            }
        }

        [Fact]
        public void GamepadOptions_AreSavedUnderTheirNames()
        {
            using (var l = new Launcher())
            {
                // Only two checkboxes change, but InvertLeftStickAxisX must still be written with
                // its unchanged False value.
                l.Get<CheckBox>("SwapLeftStickAxes").Checked = true;
                l.Get<CheckBox>("InvertRightStickAxisY").Checked = false;
                l.Click("btn_Save");
                string[] input = File.ReadAllLines(l.InputIni);
                Assert.Contains("SwapLeftStickAxes=True", input);
                Assert.Contains("InvertRightStickAxisY=False", input);
                Assert.Contains("InvertLeftStickAxisX=False", input);
            }
        }

        [Fact]
        public void GraphicsSoundLanguageAndPlatform_AreSavedIntoTheEngineIni()
        {
            using (var l = new Launcher())
            {
                // With the custom resolution option checked, the size comes from the two text
                // boxes and not from a preset name.
                l.Get<RadioButton>("RB_Cust").Checked = true;
                l.Get<TextBox>("TB_Resx").Text = "1600";
                l.Get<TextBox>("TB_Resy").Text = "900";
                l.Get<CheckBox>("CB_FullScreen").Checked = false;
                l.Get<CheckBox>("CB_Sound").Checked = false;
                l.Get<RadioButton>("RB_Medium").Checked = true;
                l.Get<ComboBox>("cb_language").SelectedIndex = 2;
                l.Get<RadioButton>("RB_GameSpy").Checked = true;
                l.Click("btn_Save");
                string[] engine = File.ReadAllLines(l.EngineIni);
                // Medium quality is expected to write GraphicsQualityMode=1 together with its
                // fixed Bloom, shadow and anisotropy values. Language index 2 maps to FRA, and the
                // GameSpy option maps to platform type 1.
                foreach (string line in new[] { "ResX=1600", "ResY=900", "Fullscreen=False", "bUseSound=False", "Bloom=True",
                    "DynamicShadows=False", "MaxAnisotropy=1", "GraphicsQualityMode=1", "GameLanguageOverride=FRA", "OnlinePlatformType=1" })
                    Assert.Contains(line, engine);

                // A preset's size comes from its name.
                l.Get<RadioButton>("RB_1920x1080").Checked = true;
                l.Click("btn_Save");
                engine = File.ReadAllLines(l.EngineIni);
                Assert.Contains("ResX=1920", engine);
                Assert.Contains("ResY=1080", engine);
            }
        }

        [Fact]
        public void CustomResolutionBoxes_AcceptIntegersOnly()
        {
            using (var l = new Launcher())
            {
                TextBox resX = l.Get<TextBox>("TB_Resx");
                // The same CancelEventArgs is reused, so the second check depends on validation
                // setting Cancel to true, not merely leaving it alone.
                var e = new CancelEventArgs();
                resX.Text = "1600";
                Launcher.Raise(resX, "OnValidating", e);
                Assert.False(e.Cancel);
                // "16OO" uses letter O's in place of zeros, so the value is not an integer and is
                // rejected with the validation message.
                resX.Text = "16OO";
                Launcher.Raise(resX, "OnValidating", e);
                Assert.True(e.Cancel);
                Assert.Contains(Launcher.Text("ValidationError"), l.Messages);
            }
        }

        [Fact]
        public void Save_WritesBothFiles()
        {
            using (var l = new Launcher())
            {
                Launcher.Command("Use").SecondaryBinding.AssignedKey = "F";
                // TypeKey is written as a plain TypeKey=T line, while Use's new secondary key
                // becomes a Bindings line.
                Launcher.Command("TypeKey").PrimaryBinding.AssignedKey = "T";
                l.Get<RadioButton>("RB_Low").Checked = true;
                l.Click("btn_Save");
                Assert.Contains(Launcher.Text("SaveSuccess"), l.Messages);
                string[] input = File.ReadAllLines(l.InputIni);
                Assert.Contains("Bindings=(Name=\"F\",Command=\"Use\")", input);
                Assert.Contains("TypeKey=T", input);
                Assert.Contains("GraphicsQualityMode=0", File.ReadAllLines(l.EngineIni));
            }
        }

        [Fact]
        public void Save_RefusesWhileACommandHasNoKey()
        {
            using (var l = new Launcher())
            {
                Command jump = Launcher.Command("Jump");
                // One empty slot is allowed as long as the other slot still holds a key.
                jump.PrimaryBinding.AssignedKey = "";
                l.Click("btn_Save");
                Assert.Contains(Launcher.Text("SaveSuccess"), l.Messages);

                jump.SecondaryBinding.AssignedKey = "";
                l.Click("btn_Save");
                Assert.Contains(Launcher.Text("UnAssignedActionError"), l.Messages);

                jump.PrimaryBinding.AssignedKey = "J";
                Launcher.Command("ConsoleKey").PrimaryBinding.AssignedKey = "";
                // Clearing the messages lets the next assertion check that the refusal is the only
                // message shown, with no success text after it.
                l.Messages.Clear();
                l.Click("btn_Save");
                Assert.Equal(new[] { Launcher.Text("UnAssignedActionError") }, l.Messages);
                // The refused save writes nothing, so Jump's new key J never reaches the file.
                Assert.DoesNotContain("Bindings=(Name=\"J\",Command=\"Jump\")", File.ReadAllLines(l.InputIni));
            }
        }

        [Fact]
        public void TotalConversions_AreListedByFolderName_AndDeleteRemovesTheSelectedFolder()
        {
            using (var l = new Launcher())
            {
                ListBox list = l.Get<ListBox>("LB_TotalConv");
                // The list must hold the game's own entry plus one entry per folder. Sorting puts
                // the game first (false orders before true) and the folders by name, so the list's
                // own order of folders does not matter.
                Assert.Equal(new[] { Launcher.Text("GameName"), "ArenaMod", "CastleSiege" }, list.Items.Cast<string>().OrderBy(name => name != Launcher.Text("GameName")).ThenBy(name => name));
                Assert.Equal(Launcher.Text("GameName"), list.Items[0]);

                // Index 0 is the game itself; deleting it must do nothing, so all three entries
                // remain.
                list.SelectedIndex = 0;
                l.Click("btn_Delete_TotalConv");
                Assert.Equal(3, list.Items.Count);

                list.SelectedItem = "CastleSiege";
                l.Click("btn_Delete_TotalConv");
                Assert.Equal(2, list.Items.Count);
                Assert.DoesNotContain("CastleSiege", list.Items.Cast<string>());
                // Deleting a conversion removes its folder from disk and leaves the other
                // conversion folder in place.
                Assert.False(Directory.Exists(Path.Combine(l.Root, "UDKGame/TotalConversion/CastleSiege")));
                Assert.True(Directory.Exists(Path.Combine(l.Root, "UDKGame/TotalConversion/ArenaMod")));
            }
        }

        /// <summary>
        /// Polls for launched.txt up to 100 times, 100 ms apart (about 10 seconds). It then waits
        /// 200 ms more before reading, so a file still being written is not read half-finished. It
        /// returns null when the file never appears, which is how tests show that nothing was
        /// launched.
        /// </summary>
        static string Launched(Launcher l)
        {
            string log = Path.Combine(l.Root, "Binaries/Win32/launched.txt");
            for (int wait = 0; wait < 100 && !File.Exists(log); wait++)
                Thread.Sleep(100);
            Thread.Sleep(200);
            return File.Exists(log) ? File.ReadAllText(log).TrimEnd() : null;
        }

        /// <summary>
        /// Copies the game executable from the test output folder into Binaries/Win32, where Launch
        /// expects to find it.
        /// </summary>
        static void AddGame(string root)
        {
            Directory.CreateDirectory(Path.Combine(root, "Binaries/Win32"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DungeonDefenders.exe"), Path.Combine(root, "Binaries/Win32/DungeonDefenders.exe"));
        }

        [Fact]
        public void Launch_SavesAndStartsTheGameWithTheCommandLineAndConversion()
        {
            using (var l = new Launcher(AddGame))
            {
                l.Get<TextBox>("TB_Command").Text = "-windowed";
                l.Get<ListBox>("LB_TotalConv").SelectedItem = "ArenaMod";
                l.Get<RadioButton>("RB_Low").Checked = true;
                // Launch saves first (quality 0 lands in the engine ini) and closes the form
                // before the game starts.
                l.Click("btn_Launch");
                Assert.True(l.Form.IsDisposed);
                Assert.Contains("GraphicsQualityMode=0", File.ReadAllLines(l.EngineIni));
                // The expected command line is the user's text, then -DirectLaunch, then
                // -TotalConversion with the selected folder name.
                Assert.Equal("-windowed -DirectLaunch -TotalConversion=ArenaMod", Launched(l));
            }
            using (var l = new Launcher(AddGame))
            {
                // Picking the game's own entry leaves out the TotalConversion switch.
                l.Get<ListBox>("LB_TotalConv").SelectedIndex = 0;
                l.Click("btn_Launch");
                Assert.Equal("-DirectLaunch", Launched(l));
            }
        }

        [Fact]
        public void AFailedSave_ReportsOnlyTheError_AndLaunchStartsNothing()
        {
            using (var l = new Launcher(AddGame))
            {
                // Removing the whole Config folder makes every ini write fail.
                Directory.Delete(Path.Combine(l.Root, "UDKGame/Config"), true);
                l.Click("btn_Save");
                Assert.Contains(Launcher.Text("SaveError"), l.Messages);
                Assert.DoesNotContain(Launcher.Text("SaveSuccess"), l.Messages);

                // A launch whose save fails keeps the form open. The Launched check then waits its
                // full timeout and finds no log file.
                l.Click("btn_Launch");
                Assert.False(l.Form.IsDisposed);
                Assert.Null(Launched(l));
            }
        }

        [Fact]
        public void AddedKeys_AreWrittenInSlotOrderInsideThePlayerInputSection()
        {
            // The section header in the middle of the file, then as its first line.
            foreach (bool headerFirst in new[] { false, true })
            {
                using (var l = new Launcher(root =>
                {
                    string ini = Path.Combine(root, "UDKGame/Config/UDKInput.ini");
                    // Removing every ShowMap line means both of its bindings must be added as new
                    // lines, not replaced in place.
                    var lines = File.ReadAllLines(ini).Where(line => !line.Contains("Command=\"ShowMap\"")).ToList();
                    if (headerFirst)
                        lines = lines.SkipWhile(line => line != "[Engine.PlayerInput]").ToList();
                    File.WriteAllLines(ini, lines);
                }))
                {
                    Launcher.Command("Use").SecondaryBinding.AssignedKey = "F";
                    Launcher.Command("ShowMap").PrimaryBinding.AssignedKey = "M";
                    Launcher.Command("ShowMap").SecondaryBinding.AssignedKey = "N";
                    l.Click("btn_Save");
                    List<string> input = File.ReadAllLines(l.InputIni).ToList();
                    int section = input.IndexOf("[Engine.PlayerInput]"), next = input.IndexOf("[Engine.Console]");
                    int e = input.IndexOf("Bindings=(Name=\"E\",Command=\"Use\")"), f = input.IndexOf("Bindings=(Name=\"F\",Command=\"Use\")");
                    int m = input.IndexOf("Bindings=(Name=\"M\",Command=\"ShowMap\")"), n = input.IndexOf("Bindings=(Name=\"N\",Command=\"ShowMap\")");
                    // Use already had E, so F must follow it. Added lines must stay after the
                    // header and before the next section header. The joined file is the assertion
                    // message, so a failure shows where the lines ended up.
                    Assert.True(section < e && e < f && f < next, string.Join("\n", input));
                    Assert.True(section < m && m < n && n < next, string.Join("\n", input));
                }
            }
        }

        [Fact]
        public void AnUnknownLanguage_StartsOnAuto_AndSaves()
        {
            using (var l = new Launcher(root =>
            {
                string ini = Path.Combine(root, "UDKGame/Config/UDKEngine.ini");
                // With no GameLanguageOverride line at all, the launcher must fall back to index 0
                // (AUTO), store AUTO in the pref file, and still save.
                File.WriteAllLines(ini, File.ReadAllLines(ini).Where(line => !line.StartsWith("GameLanguageOverride")));
            }))
            {
                Assert.Equal(0, l.Get<ComboBox>("cb_language").SelectedIndex);
                Assert.Contains("GameLanguageOverride=AUTO", File.ReadAllLines(l.Pref));
                l.Click("btn_Save");
                Assert.Contains(Launcher.Text("SaveSuccess"), l.Messages);
                Assert.Contains("GameLanguageOverride=AUTO", File.ReadAllLines(l.EngineIni));
            }
        }

        [Fact]
        public void RestoreDefaults_LoadsTheFirstRunSettingsWithoutWriting()
        {
            using (var l = new Launcher())
            {
                Launcher.Command("MoveForward").PrimaryBinding.AssignedKey = "K";
                l.Get<CheckBox>("SwapLeftStickAxes").Checked = true;
                l.Get<RadioButton>("RB_Low").Checked = true;
                l.Get<RadioButton>("RB_1024x768").Checked = true;
                // The changed settings are saved first, so the restore cannot simply be reading
                // back what is in the ini files.
                l.Click("btn_Save");
                string input = File.ReadAllText(l.InputIni);

                // Restore Defaults reloads the first-run values kept in the pref file, such as W,
                // High and 1280x720.
                l.Click("RestoreDefaults");
                Assert.Equal("W", Launcher.Command("MoveForward").PrimaryBinding.AssignedKey);
                Assert.False(l.Get<CheckBox>("SwapLeftStickAxes").Checked);
                Assert.True(l.Get<RadioButton>("RB_High").Checked);
                Assert.True(l.Get<RadioButton>("RB_1280x720").Checked);
                // Comparing the whole file text proves that restoring only changes the form and
                // writes nothing until the next save.
                Assert.Equal(input, File.ReadAllText(l.InputIni));
            }
        }
    }
}
