/*
 * Loads game settings from the engine's input and engine INI files into the form's controls, lets
 * the user edit them, and writes them back before saving or launching the game. The constructor
 * builds one row of key boxes per command in ControlBindings.Commands, and links each TextBox to
 * its TextBoxBinding through Tag. Form1_Load then loads the embedded font, handles the first run,
 * reads the INI files (closing the form if any read fails) and lists the total-conversion folders.
 * InputFile and EngineFile are shared by the read and save paths, so DoSave writes to the same
 * objects that were read at load. On first run the loaded values are copied into launcher.pref,
 * which RestoreDefaults_Click later reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace PC_Launcher
{
    public partial class MainForm : Form
    {
        // These are in here to promote dragging form by clicking anywhere.
        private const Int32 WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// WndProc rewrites HTCLIENT answers to this hit-test message into HTCAPTION, so Windows
        /// treats a press anywhere on the borderless form as a press on a title bar and drags the
        /// window.
        /// </summary>
        private const Int32 WM_NCHITTEST = 0x84;
        /// <summary>
        /// WndProc swallows this message, so double-clicking what is now reported as caption does
        /// not trigger the caption's double-click behaviour.
        /// </summary>
        private const Int32 WM_NCLBUTTONDBLCLK = 0xA3;
        private const Int32 HTCLIENT = 0x1;
        private const Int32 HTCAPTION = 0x2;
        /// <summary>
        /// Used with SendMessage by pictureBox1_MouseMove to start a window move by sending a
        /// caption button-down to this form's own handle.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Values written to GameLanguageOverride, indexed in step with cb_language's six items:
        /// SelectedIndex i is stored as languages[i], so index 2 writes "FRA". The combo's item
        /// order must stay in step with this array.
        /// </summary>
        string[] languages = new string[6] { "AUTO", "INT", "FRA", "DEU", "ITA", "ESN" };

        /// <summary>
        /// Filled by Form1_Load once the embedded font has loaded; public and static so other forms
        /// can use the same fonts.
        /// </summary>
        public static LoadedFonts Fonts;
        /// <summary>
        /// In the launcher's own folder, whatever the working directory.
        /// </summary>
        private String PrefFile = Path.Combine(Application.StartupPath, "launcher.pref");
        /// <summary>
        /// Read at load by ReadInputFile and written back by DoSave; if the read fails the form
        /// closes before it is used.
        /// </summary>
        private ConfigFile InputFile;
        /// <summary>
        /// Assigned by ReadEngineFile and then again by ReadDungeonDefFile from the same path, so
        /// the object from the second read is the one DoSave updates and saves.
        /// </summary>
        private ConfigFile EngineFile;

        /// <summary>
        /// Folder above the launcher's own folder; game paths are built by string concatenation
        /// onto it, some with and some without a leading separator.
        /// </summary>
        private String RootPath;
        /// <summary>
        /// Environment.TickCount of the last accepted key assignment; TextBox_Click ignores clicks
        /// within 250 ms of it. Starts at zero.
        /// </summary>
        int LastKeyChangeTime;

        public MainForm()
        {
            // Must run first, because everything below uses the designer-created controls.
            InitializeComponent();
            // Defaults to the first language entry ("AUTO" in languages);
            // ReadEngineIniConfiguration replaces it only when the INI holds an exact match.
            this.cb_language.SelectedIndex = 0;
            // The trailing separator matters, because paths such as "UDKGame\\Config\\..." are
            // appended to RootPath without one.
            RootPath = Path.Combine(Application.StartupPath, "..//");

            // Set background color for textboxes that dont inherit it
            this.cb_language.ForeColor = this.TB_Command.ForeColor = this.ForeColor;

            // Only the TextBoxes directly inside GB_Res, the two custom-resolution fields, are
            // recoloured here; the key boxes created below set their colours one by one.
            foreach (Control con in this.GB_Res.Controls)
            {
                if (con is TextBox)
                {
                    ((TextBox)con).BackColor = TextBoxBackColor;
                    ((TextBox)con).ForeColor = this.ForeColor;
                }
            }

            LB_TotalConv.ForeColor = this.ForeColor;
            
            // dynamically create controls for keybindings
            int xStart = 15;
            // Rows are 25 pixels apart from y = 20. Row k sits at 20 + 25(k-1), so the 14th row
            // lands at 345 and pushes yStart to 370, and the 15th command starts a new column.
            int yStart = 20;
            // Each command gets a label, a primary key box and, unless it is a console command, a
            // secondary key box.
            foreach (Command command in ControlBindings.Commands)
            {
                Label commandLabel = new Label();
                commandLabel.Text = command.GetUserFriendlyName();
                commandLabel.Top = yStart;
                commandLabel.Left = xStart;
                commandLabel.Width = 180;
                commandLabel.Height = 20;
                commandLabel.AutoSize = false;
                this.ControlsTabPage.Controls.Add(commandLabel);

                // The box is read-only, so typing does nothing; clicking it opens the key-capture
                // dialog through TextBox_Click.
                TextBox tb = new TextBox();
                tb.BackColor = TextBoxBackColor;                
                tb.TextAlign = HorizontalAlignment.Center;
                tb.BorderStyle = BorderStyle.None;
                tb.Top = yStart;
                tb.Left = commandLabel.Right;
                tb.Width = 110;
                tb.ReadOnly = true;
                tb.ForeColor = Color.FromArgb(255, 233, 142); //FFE98E
                // An empty ContextMenu replaces the default edit menu, so right-clicking shows
                // nothing.
                tb.ContextMenu = new ContextMenu();
                this.ControlsTabPage.Controls.Add(tb);
                tb.Click += TextBox_Click;

                // The binding can be reached from the box through Tag and from the command through
                // PrimaryBinding; GetTextBoxBinding and GetTextBoxCommand rely on this Tag.
                TextBoxBinding binding = new TextBoxBinding(command, false, tb);
                tb.Tag = binding;
                ControlBindings.TextBoxBindings.Add(binding);
                command.PrimaryBinding = binding;

                // Console commands get only one box, so their SecondaryBinding is not set here;
                // the code reading it checks bConsoleCommand or null first.
                if (!command.bConsoleCommand)
                {
                    secondaryTB = new TextBox();
                    secondaryTB.BackColor = TextBoxBackColor;
                    secondaryTB.BorderStyle = BorderStyle.None;
                    secondaryTB.TextAlign = HorizontalAlignment.Center;
                    secondaryTB.Top = yStart;
                    secondaryTB.Left = tb.Right + 10;
                    secondaryTB.Width = 110;
                    secondaryTB.ReadOnly = true;
                    secondaryTB.ForeColor = Color.FromArgb(255, 233, 142); //FFE98E
                    secondaryTB.ContextMenu = new ContextMenu();
                    this.ControlsTabPage.Controls.Add(secondaryTB);
                    secondaryTB.Click += TextBox_Click;

                    TextBoxBinding secondaryBinding = new TextBoxBinding(command, true, secondaryTB);
                    secondaryTB.Tag = secondaryBinding;
                    ControlBindings.TextBoxBindings.Add(secondaryBinding);
                    command.SecondaryBinding = secondaryBinding;
                }

                yStart = yStart + 25;

                if (yStart > 350)
                {
                    yStart = 20;
                    // The new column starts 20 pixels to the right of the secondary box created
                    // most recently, which the secondaryTB field keeps across iterations.
                    xStart = secondaryTB.Right + 20;
                }
            }
        }

        /// <summary>
        /// Holds only the most recently created secondary key box; it is used for column placement
        /// in the constructor.
        /// </summary>
        private TextBox secondaryTB;
        private IContainer components;
        private TextBox TB_Command;
        private Label lbl_Command;
        private Panel ControlsTabPage;
        private Panel GraphicsSoundPage;
        private Panel GB_Res;
        private Label lbl_X;
        private TextBox TB_Resy;
        private TextBox TB_Resx;
        private RadioButton RB_1280x720;
        private RadioButton RB_Cust;
        private RadioButton RB_1024x768;
        private RadioButton RB_1920x1080;
        private CheckBox CB_Sound;
        private CheckBox CB_FullScreen;
        private Label lbl_Resolution;
        private Panel GB_Quality;
        private RadioButton RB_Medium;
        private RadioButton RB_Low;
        private RadioButton RB_High;
        private Label lbl_GraphicsQuality;
        private Panel TotalConversionsPage;
        private Label lbl_TotalConv;
        private ListBox LB_TotalConv;
        private Panel panel1;
        private Panel GB_GamepadSettings;
        private CheckBox InvertRightStickAxisY;
        private CheckBox InvertRightStickAxisX;
        private CheckBox InvertLeftStickAxisY;
        private CheckBox InvertLeftStickAxisX;
        private CheckBox SwapRightStickAxes;
        private CheckBox SwapLeftStickAxes;
        private CheckBox SwapLeftAndRightStick;
        /// <summary>
        /// Shared with the key boxes built at run time; it is the same colour the designer gives
        /// TB_Command.
        /// </summary>
        public static Color TextBoxBackColor = Color.FromArgb(88, 79, 65);
        /// <summary>
        /// Static, so the collection and the unmanaged font memory it points into stay alive for
        /// the whole process.
        /// </summary>
        private static System.Drawing.Text.PrivateFontCollection fontCollection = new System.Drawing.Text.PrivateFontCollection();

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // A font failure only shows a warning, and the form carries on with its designer
                // fonts.
                FontFamily font = LoadFont();
                
                Fonts.NormalFont = new Font(font, 9.4f, FontStyle.Bold);
                Fonts.LargeFont = new Font(font, 14, FontStyle.Bold);
                this.Font = this.TB_Command.Font = Fonts.NormalFont;
                // Large font
                this.lbl_GraphicsQuality.Font = this.lbl_Resolution.Font = this.btn_Save.Font = this.btn_Launch.Font = this.LB_TotalConv.Font = Fonts.LargeFont;
            }
            catch
            {
                MessageBox.Show(this, LocalizationRes.FontLoadError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Must run before the INI reads: on a first run it may rewrite the input INI with
            // AZERTY keys, and ReadInputFile should then pick those up.
            bool firstRun = CheckFirstRun();
          
            // Can't continue launcher without these files.
            if (!ReadInputFile() || !ReadEngineFile() || !ReadDungeonDefFile())
            {
                // The || chain stops at the first failed read, which has already shown its own
                // error box; the launcher cannot work without these files, so it closes.
                Close();
                return;
            }

            if (firstRun)
            {
                // On first run the controls now hold the values just read, and writing them into
                // launcher.pref makes that file the defaults source for RestoreDefaults_Click.
                ConfigFile new_Local_Pref = new ConfigFile(PrefFile);
                UpdateInputIniConfiguration(new_Local_Pref);
                UpdateEngineIniConfiguration(new_Local_Pref);
                UpdateDunDefIniConfiguration(new_Local_Pref);
                new_Local_Pref.Save();
            }

            LoadTotalConversions();
        }

        private void LoadTotalConversions()
        {
            try
            {
                // The first entry is the game name itself and stands for "no total conversion";
                // the launch and delete handlers compare the selection against this text.
                LB_TotalConv.Items.Add(LocalizationRes.GameName);

                // Each subfolder's name is taken as the last path segment, split on either
                // separator. If the folder is missing, GetDirectories throws and only a warning is
                // shown, leaving just the first entry.
                foreach (String tc in Directory.GetDirectories(RootPath + "\\UDKGame\\TotalConversion\\"))
                {
                    String[] brokenTC = tc.Split('\\', '/');
                    if(brokenTC.Length > 0)
                        LB_TotalConv.Items.Add(brokenTC[brokenTC.Length - 1]);
                }
            }
            catch
            {
                MessageBox.Show(this, LocalizationRes.TotalConversionError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private bool ReadInputFile()
        {
            try
            {
                // Both a missing or unreadable file and any exception while filling the controls
                // end up in the catch, which shows InputIniError and returns false.
                InputFile = new ConfigFile(RootPath + "UDKGame\\Config\\UDKInput.ini");
                ReadInputIniConfigurations(InputFile);
            }
            catch
            {
                MessageBox.Show(this, LocalizationRes.InputIniError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool ReadEngineFile()
        {
            try
            {
                EngineFile = new ConfigFile(RootPath + "UDKGame\\Config\\UDKEngine.ini");
                ReadEngineIniConfiguration(EngineFile);
            }
            catch
            {
                MessageBox.Show(this, LocalizationRes.EngineIniError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private bool ReadDungeonDefFile()
        {
            try
            {
                // Loads the engine INI again and replaces the EngineFile object assigned by
                // ReadEngineFile, then reads the quality mode from it.
                EngineFile = new ConfigFile(RootPath + "UDKGame\\Config\\UDKEngine.ini");
                ReadDungeonDefIniConfiguration(EngineFile);
            }
            catch
            {
                MessageBox.Show(this, LocalizationRes.DunDefIniError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            

            return true;
        }
        private void ReadDungeonDefIniConfiguration(ConfigFile configFile)
        {
            // The mode 2/1/0 selects High/Medium/Low, and a missing key defaults to 2 (High). Any
            // other number leaves the radio buttons as they were.
            int ddGraphicsQuality = configFile.GetConfigValueInt("GraphicsQualityMode", 2);
            if (ddGraphicsQuality == 2)
                this.RB_High.Checked = true;
            else if (ddGraphicsQuality == 1)
                this.RB_Medium.Checked = true;
            else if (ddGraphicsQuality == 0)
                this.RB_Low.Checked = true;
        }

        private void UpdateResControls(int resX, int resY)
        {
            // An exact preset checks its radio button and leaves the text boxes alone. Anything
            // else selects custom and fills the boxes, so 1600 by 900 gives RB_Cust with "1600"
            // and "900".
            if (resX == 1024 && resY == 768)
                this.RB_1024x768.Checked = true;
            else if (resX == 1280 && resY == 720)
                this.RB_1280x720.Checked = true;
            else if (resX == 1920 && resY == 1080)
                this.RB_1920x1080.Checked = true;
            else
            {
                this.RB_Cust.Checked = true;
                TB_Resx.Text = resX.ToString();
                TB_Resy.Text = resY.ToString();
            }
        }

        private void ReadEngineIniConfiguration(ConfigFile configFile)
        {
            // Missing keys default to 1280 by 720, which selects that preset.
            UpdateResControls(configFile.GetConfigValueInt("ResX", 1280), configFile.GetConfigValueInt("ResY", 720));

            CB_FullScreen.Checked = configFile.GetConfigValueBool("Fullscreen", true);
            CB_Sound.Checked = configFile.GetConfigValueBool("bUseSound", true);

            bool bStaticDecals = configFile.GetConfigValueBool("StaticDecals", true);
            bool bDynamicDecals = configFile.GetConfigValueBool("DynamicDecals", true);
            bool bDynamicLights = configFile.GetConfigValueBool("DynamicLights", true);
            bool bDynamicShadows = configFile.GetConfigValueBool("DynamicShadows", true);
            bool bSHSecondaryLighting = configFile.GetConfigValueBool("SHSecondaryLighting", true);
            bool bDepthOfField = configFile.GetConfigValueBool("DepthOfField", true);
            bool bAmbientOcclusion = configFile.GetConfigValueBool("AmbientOcclusion", true);
            bool bBloom = configFile.GetConfigValueBool("Bloom", true);
            bool bUseHighQualityBloom = configFile.GetConfigValueBool("UseHighQualityBloom", true);
            int maxAnisotropy = configFile.GetConfigValueInt("MaxAnisotropy", 1);

            // Only an exact, case-sensitive match against languages changes the selection; an
            // unknown or missing value keeps the current index.
            string language = configFile.GetConfigValue("GameLanguageOverride");
            for (int i = 0; i < languages.Length; i++)
            {
                if (languages[i] == language)
                {
                    cb_language.SelectedIndex = i;
                    break;
                }
            }

            // Set GameSpy or Steam radiobutton
            if (configFile.GetConfigValue("OnlinePlatformType") == RB_GameSpy.Tag.ToString())
            {
                // The stored value is compared with the GameSpy button's Tag string; any other
                // value, including a missing key, selects RB_steam.
                RB_GameSpy.Checked = true;
            }
            else
            {
                RB_steam.Checked = true;
            }
        }

        /// <summary>
        /// Each CheckBox in GB_GamepadSettings is stored under a key equal to its control Name, so
        /// renaming a checkbox changes its INI key. Missing keys default to checked.
        /// </summary>
        private void ReadInputIniConfigurations(ConfigFile configFile)
        {
            // Read Checkboxes
            foreach (Control con in this.GB_GamepadSettings.Controls)
            {
                if (con is CheckBox)
                {
                    CheckBox cb = con as CheckBox;
                    cb.Checked = configFile.GetConfigValueBool(cb.Name, true);
                }
            }

            // Read Keybindings
            foreach (Command command in ControlBindings.Commands)
            {
                if (command.bConsoleCommand)
                {
                    // Console commands are stored as a single key/value pair; the others are
                    // binding entries that can hold several keys, of which only the first two are
                    // shown.
                    String assignedKey = configFile.GetConfigValue(command.CommandText);
                    command.PrimaryBinding.AssignedKey = assignedKey;
                }
                else
                {
                    String[] assignedKeys = configFile.GetBindingValue(command.CommandText);
                    if (assignedKeys.Length > 0)
                    {
                        command.PrimaryBinding.AssignedKey = assignedKeys[0];
                        if (assignedKeys.Length > 1)
                        {
                            command.SecondaryBinding.AssignedKey = assignedKeys[1];
                        }
                    }

                }
            }
        }

        private void RB_Cust_CheckedChanged(object sender, EventArgs e)
        {
            // The custom width and height boxes are editable only while the custom option is
            // checked.
            if (((RadioButton)sender).Checked)
            {
                this.TB_Resx.Enabled = true;
                this.TB_Resy.Enabled = true;
            }
            else
            {
                this.TB_Resx.Enabled = false;
                this.TB_Resy.Enabled = false;
            }
        }

        private bool DoSave()
        {
            try
            {
                // Sanity check for any unassigned actions
                foreach (Command command in ControlBindings.Commands)
                {
                    // Saving is refused while any command has no key in either slot, for example a
                    // console command whose only key was taken by another command.
                    if (command.PrimaryBinding.AssignedKey == "" && (command.SecondaryBinding == null || command.SecondaryBinding.AssignedKey == ""))
                    {
                        MessageBox.Show(this, LocalizationRes.UnAssignedActionError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                UpdateInputIniConfiguration(InputFile);
                UpdateEngineIniConfiguration(EngineFile);
                // The quality mode is written into the same engine object, so EngineFile.Save
                // below writes both engine updates together.
                UpdateDunDefIniConfiguration(EngineFile);

                // Write out the new values.
                InputFile.Save();
                EngineFile.Save();
            }
            catch
            {
                // Any exception while updating or writing shows SaveError and returns false, which
                // also stops btn_Launch_Click from starting the game.
                MessageBox.Show(this, LocalizationRes.SaveError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void UpdateEngineIniConfiguration(ConfigFile configFile)
        {
            foreach (Control con in this.GB_Res.Controls)
            {
                if (con is RadioButton)
                {
                    RadioButton rb = con as RadioButton;
                    if (rb.Checked)
                    {
                        // Only the first checked radio button is used; break stops the loop once
                        // its values are written.
                        if (rb.Name == "RB_Cust")
                        {
                            // The custom text is written as typed; TB_Res_Validating only stops
                            // focus leaving a box that does not parse as an integer.
                            configFile.SetConfigValue("ResX", this.TB_Resx.Text);
                            configFile.SetConfigValue("ResY", this.TB_Resy.Text);
                        }
                        else
                        {
                            // RB_XXyyy
                            string[] res = rb.Name.Split('_');
                            // Preset names carry the resolution: "RB_1920x1080" splits on '_' into
                            // "1920x1080", then on 'x' into "1920" and "1080". A renamed preset
                            // button must keep this pattern.
                            string[] Vals = res[1].Split('x');
                            configFile.SetConfigValue("ResX", Vals[0]);
                            configFile.SetConfigValue("ResY", Vals[1]);
                        }
                        break;
                    }
                }
            }

            configFile.SetConfigValue("Fullscreen", this.CB_FullScreen.Checked);
            configFile.SetConfigValue("bUseSound", this.CB_Sound.Checked);

            // Medium and High both turn this group on; Low writes false for all of them.
            bool Medium_High = this.RB_High.Checked || this.RB_Medium.Checked;
            configFile.SetConfigValue("StaticDecals", Medium_High);
            configFile.SetConfigValue("SHSecondaryLighting", Medium_High);
            configFile.SetConfigValue("DepthOfField", Medium_High);
            configFile.SetConfigValue("Bloom", Medium_High);
            configFile.SetConfigValue("UseHighQualityBloom", Medium_High);

            // Only High turns these on and raises MaxAnisotropy from 1 to 8.
            bool High = this.RB_High.Checked;
            configFile.SetConfigValue("DynamicDecals", High);
            configFile.SetConfigValue("DynamicLights", High);
            configFile.SetConfigValue("DynamicShadows", High);
            configFile.SetConfigValue("AmbientOcclusion", High);
            configFile.SetConfigValue("MaxAnisotropy", High ? 8 : 1);

            // Relies on SelectedIndex being valid; the constructor sets it to 0 and the combo is a
            // drop-down list.
            configFile.SetConfigValue("GameLanguageOverride", this.languages[this.cb_language.SelectedIndex]);

            // Stores the Tag string of the checked platform button, the same value
            // ReadEngineIniConfiguration compares against.
            configFile.SetConfigValue("OnlinePlatformType", RB_GameSpy.Checked ? RB_GameSpy.Tag.ToString() : RB_steam.Tag.ToString());
        }

        private void UpdateDunDefIniConfiguration(ConfigFile configFile)
        {
            // Uses the same 2/1/0 scale that ReadDungeonDefIniConfiguration reads.
            int gmode = RB_High.Checked ? 2 : RB_Medium.Checked ? 1 : 0;
            configFile.SetConfigValue("GraphicsQualityMode", gmode);
        }

        private void UpdateInputIniConfiguration(ConfigFile configFile)
        {
            // Mirrors ReadInputIniConfigurations: checkboxes by control Name, console commands as
            // one value, and other commands as two SetBindingValue calls, primary then secondary.
            foreach (Control con in this.GB_GamepadSettings.Controls)
            {
                if (con is CheckBox)
                {
                    CheckBox cb = con as CheckBox;
                    configFile.SetConfigValue(cb.Name, cb.Checked);
                }
            }

            foreach (Command command in ControlBindings.Commands)
            {
                if (command.bConsoleCommand)
                {
                    configFile.SetConfigValue(command.CommandText, command.PrimaryBinding.AssignedKey);
                }
                else
                {
                    configFile.SetBindingValue(command.CommandText, command.PrimaryBinding.AssignedKey);
                    configFile.SetBindingValue(command.CommandText, command.SecondaryBinding.AssignedKey);
                }
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (DoSave())
            {
                // The success message appears only when DoSave returns true; DoSave shows its own
                // error otherwise.
                MessageBox.Show(this, LocalizationRes.SaveSuccess, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void TextBox_Click(object sender, EventArgs e)
        {
            // Drops a click that arrives within 250 ms of the last assignment.
            if (Environment.TickCount - LastKeyChangeTime < 250)
                return;

            ControlInputForm cif = new ControlInputForm();

            // The capture dialog is placed and sized to cover GB_GamepadSettings, converted to
            // screen coordinates.
            cif.Location = GB_GamepadSettings.Parent.PointToScreen(GB_GamepadSettings.Location);
            cif.Size = GB_GamepadSettings.Size;

            // The colour is restored after the dialog whatever its result, while the box shows a
            // highlight colour as long as the dialog is open.
            Color prevBackColor = ((TextBox)(sender)).BackColor;

            ((TextBox)(sender)).BackColor = Color.FromArgb(35, 38, 46);
            if (cif.ShowDialog(this) == DialogResult.OK)
            {
                LastKeyChangeTime = Environment.TickCount;
                // An empty input name leaves every binding unchanged.
                if (cif.InputName != "")
                {
                    Command selectedControlsCommand = GetTextBoxCommand((TextBox)(sender));

                    foreach (Command command in ControlBindings.Commands)
                    {
                        // Keys stay unique: another box holding the same key gives it up. A
                        // primary slot takes the command's secondary key and the secondary is
                        // cleared, so a command with A and B whose A is taken ends up with B and
                        // an empty secondary.
                        if (command.PrimaryBinding.AssignedKey == cif.InputName && command.PrimaryBinding.MyTextBox != ((TextBox)(sender)))
                        {
                            if (command.SecondaryBinding != null)
                            {
                                command.PrimaryBinding.AssignedKey = command.SecondaryBinding.AssignedKey;
                                command.SecondaryBinding.AssignedKey = "";

                            }
                            else
                            {
                                command.PrimaryBinding.AssignedKey = "";
                            }

                        }
                        else if (!command.bConsoleCommand && command.SecondaryBinding.AssignedKey == cif.InputName)
                            command.SecondaryBinding.AssignedKey = "";
                    }
                    // The clicked box's own binding gets the key only after every other holder has
                    // been cleared.
                    GetTextBoxBinding((TextBox)(sender)).AssignedKey = cif.InputName;
                }
            }
            ((TextBox)(sender)).BackColor = prevBackColor;
            cif.Dispose();
        }

        private void btn_Launch_Click(object sender, EventArgs e)
        {
            // Launching happens only after a successful save. Arguments are the command-line text,
            // then -DirectLaunch, then -TotalConversion=<folder> when an entry other than the
            // game-name one is selected. For example "-log" with "MyMod" gives "-log -DirectLaunch
            // -TotalConversion=MyMod".
            if (DoSave())
            {
                try
                {
                    String args = TB_Command.Text + " -DirectLaunch";

                    if (LB_TotalConv.SelectedItem != null && LocalizationRes.GameName != LB_TotalConv.SelectedItem.ToString())
                    {
                        args += " -TotalConversion=" + LB_TotalConv.SelectedItem.ToString();
                    }

                    System.Diagnostics.Process.Start(RootPath + "\\Binaries\\Win32\\DungeonDefenders.exe", args);
                    // The launcher closes only if Process.Start did not throw; on failure it stays
                    // open and shows LaunchGameError.
                    Close();
                }
                catch
                {
                    MessageBox.Show(this, LocalizationRes.LaunchGameError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public static bool DeleteDirectory(string target_dir)
        {
            // Files are set to Normal attributes first so that read-only files can be deleted,
            // then subfolders are handled recursively and the folder itself is removed. Exceptions
            // propagate to the caller.
            bool result = false;

            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);

            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }

            Directory.Delete(target_dir, true);

            return result;
        }

        private void btn_Delete_TotalConv_Click(object sender, EventArgs e)
        {
            try
            {
                // The game-name entry can never be deleted. The list item is removed only after
                // the folder deletion succeeds.
                if (LB_TotalConv.SelectedItem != null && LocalizationRes.GameName != LB_TotalConv.SelectedItem.ToString())
                {
                    DeleteDirectory(RootPath + "\\UDKGame\\TotalConversion\\" + LB_TotalConv.SelectedItem.ToString());
                    LB_TotalConv.Items.Remove(LB_TotalConv.SelectedItem);
                }
            }
            catch
            {
                MessageBox.Show(this, LocalizationRes.DeleteTotalConvError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private Command GetTextBoxCommand(TextBox textbox)
        {
            // Both helpers rely on the Tag set in the constructor; a box without a TextBoxBinding
            // in its Tag would throw here.
            return ((TextBoxBinding)textbox.Tag).MyCommand;
        }

        private TextBoxBinding GetTextBoxBinding(TextBox textbox)
        {
            return (TextBoxBinding)textbox.Tag;
        }

        private void HideAllPanels()
        {
            // Each tab button first hides all three pages, so exactly one page is visible
            // afterwards.
            GraphicsSoundPage.Visible = false;
            ControlsTabPage.Visible = false;
            TotalConversionsPage.Visible = false;
        }

        private void btn_Controls_Click(object sender, EventArgs e)
        {
            HideAllPanels();
            ControlsTabPage.Visible = true;
        }

        private void btn_GraphicsSound_Click(object sender, EventArgs e)
        {
            HideAllPanels();
            GraphicsSoundPage.Visible = true;
        }

        private void btn_Conversions_Click(object sender, EventArgs e)
        {
            HideAllPanels();
            TotalConversionsPage.Visible = true;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TB_Res_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int val;
            if (!int.TryParse(((TextBox)sender).Text, out val))
            {
                // Cancelling keeps focus in the box until its text parses as an integer; zero and
                // negative numbers pass this check.
                e.Cancel = true;
                MessageBox.Show(this, LocalizationRes.ValidationError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
       

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    // The base hit test runs first, and only an HTCLIENT result is replaced; any
                    // other result passes through unchanged.
                    base.WndProc(ref m);

                    if ((Int32)m.Result == HTCLIENT)
                        m.Result = (IntPtr)HTCAPTION;

                    break;
                case WM_NCLBUTTONDBLCLK:
                    // double click handled here, so just break 
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // While the left button is held, releasing mouse capture and sending
                // WM_NCLBUTTONDOWN with HTCAPTION makes Windows run its own window-move loop.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
            
        }

        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);
        public static FontFamily LoadFont()
        {
            // The embedded font bytes are copied to unmanaged memory and registered twice: with
            // GDI through AddFontMemResourceEx, and with the private GDI+ collection. The first
            // family of that collection is returned.
            var fontData = PC_Launcher.Properties.Resources.BERLIN_SANS_FB_DEMI_BOLD;
            int dataLength = fontData.Length;

            IntPtr fontPtr = Marshal.AllocCoTaskMem(dataLength);
            Marshal.Copy(fontData, 0, fontPtr, dataLength);

            uint cFonts = 0;
            AddFontMemResourceEx(fontPtr, (uint)fontData.Length, IntPtr.Zero, ref cFonts);

            // GDI+ reads the font from this memory for as long as the collection lives, so it is not
            // freed.
            fontCollection.AddMemoryFont(fontPtr, dataLength);

            if (fontCollection.Families.Length < 0)
                throw new InvalidOperationException("No font familiy found when loading font");

            return fontCollection.Families[0];

        }


        bool IsFirstRun()
        {
            // Only the presence of launcher.pref is checked, not its contents.
            if (File.Exists(PrefFile))
                return false;
            else
                return true;
        }

        void CreatePrefFile()
        {
            try
            {
                // Make file to indicate that we are not first run
                File.Create(PrefFile).Dispose();
            }
            catch
            {
                MessageBox.Show(this, LocalizationRes.PrefError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool CheckFirstRun()
        {
            // The pref file is created and the AZERTY adjustment is attempted only when the file
            // does not yet exist.
            if (IsFirstRun())
            {
                UpdateFrenchInputFile();
                return true;
            }
            else
                return false;
        }

        void UpdateFrenchInputFile()
        {
            // Create pref file
            CreatePrefFile();
            
            // If system language is French
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == "fr" || System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr")
            {
                try
                {
                    // Assign AZERTY controls
                    ConfigFile new_Input_Config = new ConfigFile(RootPath + "UDKGame\\Config\\UDKInput.ini");
                    bool updateMade = false;
                    String[] bindings;

                    // Move Forward = Z
                    bindings = new_Input_Config.GetBindingValue("MoveForward");
                    // Only the first "W" among MoveForward's keys becomes "Z"; the same is done
                    // below for the first "A" in StrafeLeft, which becomes "Q".
                    int replaceIndex = Array.IndexOf(bindings, "W");
                    if (replaceIndex != -1)
                    {
                        bindings[replaceIndex] = "Z";
                        updateMade = true;
                    }
                    new_Input_Config.SetBindingValues("MoveForward", bindings.ToList());

                    // Strafe Left = Q
                    bindings = new_Input_Config.GetBindingValue("StrafeLeft");
                    replaceIndex = Array.IndexOf(bindings, "A");
                    if (replaceIndex != -1)
                    {
                        bindings[replaceIndex] = "Q";
                        updateMade = true;
                    }
                    new_Input_Config.SetBindingValues("StrafeLeft", bindings.ToList());

                    // French keyboard has been set.
                    if (updateMade)
                    {
                        // SetBindingValues writes the lists back even when nothing changed, but
                        // the file is saved only when at least one key was replaced.
                        new_Input_Config.Save();
                    }
                }
                catch
                {
                    MessageBox.Show(this, LocalizationRes.InputIniError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
  
        private void RestoreDefaults_Load(object sender, EventArgs e)
        {

        }

        private void RestoreDefaults_Click(object sender, EventArgs e)
        {
            // Read the Local.pref file
            try
            {
                // Reloads the controls from launcher.pref without writing anything; the INI files
                // change only on a later Save or Launch. Any failure shows the EngineIniError
                // message.
                ConfigFile defaultSettingsFile = new ConfigFile(PrefFile);
                ReadInputIniConfigurations(defaultSettingsFile);
                ReadEngineIniConfiguration(defaultSettingsFile);
                ReadDungeonDefIniConfiguration(defaultSettingsFile);
            }
            catch
            {
                MessageBox.Show(this, LocalizationRes.EngineIniError, LocalizationRes.GameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
