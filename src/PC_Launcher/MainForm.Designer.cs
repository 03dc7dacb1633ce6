using System.Windows.Forms;

namespace PC_Launcher
{
    partial class MainForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.TB_Command = new System.Windows.Forms.TextBox();
            this.lbl_Command = new System.Windows.Forms.Label();
            this.ControlsTabPage = new System.Windows.Forms.Panel();
            this.GB_GamepadSettings = new System.Windows.Forms.Panel();
            this.InvertRightStickAxisY = new System.Windows.Forms.CheckBox();
            this.InvertRightStickAxisX = new System.Windows.Forms.CheckBox();
            this.InvertLeftStickAxisY = new System.Windows.Forms.CheckBox();
            this.InvertLeftStickAxisX = new System.Windows.Forms.CheckBox();
            this.SwapRightStickAxes = new System.Windows.Forms.CheckBox();
            this.SwapLeftStickAxes = new System.Windows.Forms.CheckBox();
            this.SwapLeftAndRightStick = new System.Windows.Forms.CheckBox();
            this.GraphicsSoundPage = new System.Windows.Forms.Panel();
            this.GB_Quality = new System.Windows.Forms.Panel();
            this.RB_Medium = new System.Windows.Forms.RadioButton();
            this.RB_Low = new System.Windows.Forms.RadioButton();
            this.RB_High = new System.Windows.Forms.RadioButton();
            this.lbl_GraphicsQuality = new System.Windows.Forms.Label();
            this.GB_Res = new System.Windows.Forms.Panel();
            this.lbl_Resolution = new System.Windows.Forms.Label();
            this.lbl_X = new System.Windows.Forms.Label();
            this.TB_Resy = new System.Windows.Forms.TextBox();
            this.TB_Resx = new System.Windows.Forms.TextBox();
            this.RB_1280x720 = new System.Windows.Forms.RadioButton();
            this.RB_Cust = new System.Windows.Forms.RadioButton();
            this.RB_1024x768 = new System.Windows.Forms.RadioButton();
            this.RB_1920x1080 = new System.Windows.Forms.RadioButton();
            this.CB_Sound = new System.Windows.Forms.CheckBox();
            this.CB_FullScreen = new System.Windows.Forms.CheckBox();
            this.TotalConversionsPage = new System.Windows.Forms.Panel();
            this.btn_Delete_TotalConv = new PC_Launcher.ImgButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LB_TotalConv = new System.Windows.Forms.ListBox();
            this.lbl_TotalConv = new System.Windows.Forms.Label();
            this.lbl_onlinePlatform = new System.Windows.Forms.Label();
            this.RB_GameSpy = new System.Windows.Forms.RadioButton();
            this.RB_steam = new System.Windows.Forms.RadioButton();
            this.lbl_language = new System.Windows.Forms.Label();
            this.cb_language = new System.Windows.Forms.ComboBox();
            this.RestoreDefaults = new PC_Launcher.ImgButton();
            this.btn_Launch = new PC_Launcher.ImgButton();
            this.btn_Save = new PC_Launcher.ImgButton();
            this.btn_Close = new PC_Launcher.ImgButton();
            this.btn_Conversions = new PC_Launcher.ImgButton();
            this.btn_GraphicsSound = new PC_Launcher.ImgButton();
            this.btn_Controls = new PC_Launcher.ImgButton();
            this.ControlsTabPage.SuspendLayout();
            this.GB_GamepadSettings.SuspendLayout();
            this.GraphicsSoundPage.SuspendLayout();
            this.GB_Quality.SuspendLayout();
            this.GB_Res.SuspendLayout();
            this.TotalConversionsPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TB_Command
            // 
            this.TB_Command.AccessibleDescription = null;
            this.TB_Command.AccessibleName = null;
            resources.ApplyResources(this.TB_Command, "TB_Command");
            this.TB_Command.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(79)))), ((int)(((byte)(65)))));
            this.TB_Command.BackgroundImage = null;
            this.TB_Command.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_Command.Font = null;
            this.TB_Command.Name = "TB_Command";
            // 
            // lbl_Command
            // 
            this.lbl_Command.AccessibleDescription = null;
            this.lbl_Command.AccessibleName = null;
            resources.ApplyResources(this.lbl_Command, "lbl_Command");
            this.lbl_Command.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Command.ForeColor = System.Drawing.Color.Black;
            this.lbl_Command.Name = "lbl_Command";
            // 
            // ControlsTabPage
            // 
            this.ControlsTabPage.AccessibleDescription = null;
            this.ControlsTabPage.AccessibleName = null;
            resources.ApplyResources(this.ControlsTabPage, "ControlsTabPage");
            this.ControlsTabPage.BackColor = System.Drawing.Color.Transparent;
            this.ControlsTabPage.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_inset_panel_1024x512;
            this.ControlsTabPage.Controls.Add(this.GB_GamepadSettings);
            this.ControlsTabPage.Font = null;
            this.ControlsTabPage.Name = "ControlsTabPage";
            // 
            // GB_GamepadSettings
            // 
            this.GB_GamepadSettings.AccessibleDescription = null;
            this.GB_GamepadSettings.AccessibleName = null;
            resources.ApplyResources(this.GB_GamepadSettings, "GB_GamepadSettings");
            this.GB_GamepadSettings.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_inset_panel_1024x512;
            this.GB_GamepadSettings.Controls.Add(this.InvertRightStickAxisY);
            this.GB_GamepadSettings.Controls.Add(this.InvertRightStickAxisX);
            this.GB_GamepadSettings.Controls.Add(this.InvertLeftStickAxisY);
            this.GB_GamepadSettings.Controls.Add(this.InvertLeftStickAxisX);
            this.GB_GamepadSettings.Controls.Add(this.SwapRightStickAxes);
            this.GB_GamepadSettings.Controls.Add(this.SwapLeftStickAxes);
            this.GB_GamepadSettings.Controls.Add(this.SwapLeftAndRightStick);
            this.GB_GamepadSettings.Font = null;
            this.GB_GamepadSettings.Name = "GB_GamepadSettings";
            // 
            // InvertRightStickAxisY
            // 
            this.InvertRightStickAxisY.AccessibleDescription = null;
            this.InvertRightStickAxisY.AccessibleName = null;
            resources.ApplyResources(this.InvertRightStickAxisY, "InvertRightStickAxisY");
            this.InvertRightStickAxisY.BackgroundImage = null;
            this.InvertRightStickAxisY.Font = null;
            this.InvertRightStickAxisY.Name = "InvertRightStickAxisY";
            this.InvertRightStickAxisY.UseVisualStyleBackColor = true;
            // 
            // InvertRightStickAxisX
            // 
            this.InvertRightStickAxisX.AccessibleDescription = null;
            this.InvertRightStickAxisX.AccessibleName = null;
            resources.ApplyResources(this.InvertRightStickAxisX, "InvertRightStickAxisX");
            this.InvertRightStickAxisX.BackgroundImage = null;
            this.InvertRightStickAxisX.Font = null;
            this.InvertRightStickAxisX.Name = "InvertRightStickAxisX";
            this.InvertRightStickAxisX.UseVisualStyleBackColor = true;
            // 
            // InvertLeftStickAxisY
            // 
            this.InvertLeftStickAxisY.AccessibleDescription = null;
            this.InvertLeftStickAxisY.AccessibleName = null;
            resources.ApplyResources(this.InvertLeftStickAxisY, "InvertLeftStickAxisY");
            this.InvertLeftStickAxisY.BackgroundImage = null;
            this.InvertLeftStickAxisY.Font = null;
            this.InvertLeftStickAxisY.Name = "InvertLeftStickAxisY";
            this.InvertLeftStickAxisY.UseVisualStyleBackColor = true;
            // 
            // InvertLeftStickAxisX
            // 
            this.InvertLeftStickAxisX.AccessibleDescription = null;
            this.InvertLeftStickAxisX.AccessibleName = null;
            resources.ApplyResources(this.InvertLeftStickAxisX, "InvertLeftStickAxisX");
            this.InvertLeftStickAxisX.BackgroundImage = null;
            this.InvertLeftStickAxisX.Font = null;
            this.InvertLeftStickAxisX.Name = "InvertLeftStickAxisX";
            this.InvertLeftStickAxisX.UseVisualStyleBackColor = true;
            // 
            // SwapRightStickAxes
            // 
            this.SwapRightStickAxes.AccessibleDescription = null;
            this.SwapRightStickAxes.AccessibleName = null;
            resources.ApplyResources(this.SwapRightStickAxes, "SwapRightStickAxes");
            this.SwapRightStickAxes.BackgroundImage = null;
            this.SwapRightStickAxes.Font = null;
            this.SwapRightStickAxes.Name = "SwapRightStickAxes";
            this.SwapRightStickAxes.UseVisualStyleBackColor = true;
            // 
            // SwapLeftStickAxes
            // 
            this.SwapLeftStickAxes.AccessibleDescription = null;
            this.SwapLeftStickAxes.AccessibleName = null;
            resources.ApplyResources(this.SwapLeftStickAxes, "SwapLeftStickAxes");
            this.SwapLeftStickAxes.BackgroundImage = null;
            this.SwapLeftStickAxes.Font = null;
            this.SwapLeftStickAxes.Name = "SwapLeftStickAxes";
            this.SwapLeftStickAxes.UseVisualStyleBackColor = true;
            // 
            // SwapLeftAndRightStick
            // 
            this.SwapLeftAndRightStick.AccessibleDescription = null;
            this.SwapLeftAndRightStick.AccessibleName = null;
            resources.ApplyResources(this.SwapLeftAndRightStick, "SwapLeftAndRightStick");
            this.SwapLeftAndRightStick.BackgroundImage = null;
            this.SwapLeftAndRightStick.Font = null;
            this.SwapLeftAndRightStick.Name = "SwapLeftAndRightStick";
            this.SwapLeftAndRightStick.UseVisualStyleBackColor = true;
            // 
            // GraphicsSoundPage
            // 
            this.GraphicsSoundPage.AccessibleDescription = null;
            this.GraphicsSoundPage.AccessibleName = null;
            resources.ApplyResources(this.GraphicsSoundPage, "GraphicsSoundPage");
            this.GraphicsSoundPage.BackColor = System.Drawing.Color.Transparent;
            this.GraphicsSoundPage.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_inset_panel_1024x512;
            this.GraphicsSoundPage.Controls.Add(this.GB_Quality);
            this.GraphicsSoundPage.Controls.Add(this.GB_Res);
            this.GraphicsSoundPage.Controls.Add(this.CB_Sound);
            this.GraphicsSoundPage.Controls.Add(this.CB_FullScreen);
            this.GraphicsSoundPage.Font = null;
            this.GraphicsSoundPage.Name = "GraphicsSoundPage";
            // 
            // GB_Quality
            // 
            this.GB_Quality.AccessibleDescription = null;
            this.GB_Quality.AccessibleName = null;
            resources.ApplyResources(this.GB_Quality, "GB_Quality");
            this.GB_Quality.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_inset_panel_1024x512;
            this.GB_Quality.Controls.Add(this.RB_Medium);
            this.GB_Quality.Controls.Add(this.RB_Low);
            this.GB_Quality.Controls.Add(this.RB_High);
            this.GB_Quality.Controls.Add(this.lbl_GraphicsQuality);
            this.GB_Quality.Font = null;
            this.GB_Quality.Name = "GB_Quality";
            // 
            // RB_Medium
            // 
            this.RB_Medium.AccessibleDescription = null;
            this.RB_Medium.AccessibleName = null;
            resources.ApplyResources(this.RB_Medium, "RB_Medium");
            this.RB_Medium.BackgroundImage = null;
            this.RB_Medium.Font = null;
            this.RB_Medium.Name = "RB_Medium";
            this.RB_Medium.TabStop = true;
            this.RB_Medium.UseVisualStyleBackColor = true;
            // 
            // RB_Low
            // 
            this.RB_Low.AccessibleDescription = null;
            this.RB_Low.AccessibleName = null;
            resources.ApplyResources(this.RB_Low, "RB_Low");
            this.RB_Low.BackgroundImage = null;
            this.RB_Low.Font = null;
            this.RB_Low.Name = "RB_Low";
            this.RB_Low.TabStop = true;
            this.RB_Low.UseVisualStyleBackColor = true;
            // 
            // RB_High
            // 
            this.RB_High.AccessibleDescription = null;
            this.RB_High.AccessibleName = null;
            resources.ApplyResources(this.RB_High, "RB_High");
            this.RB_High.BackgroundImage = null;
            this.RB_High.Font = null;
            this.RB_High.Name = "RB_High";
            this.RB_High.TabStop = true;
            this.RB_High.UseVisualStyleBackColor = true;
            // 
            // lbl_GraphicsQuality
            // 
            this.lbl_GraphicsQuality.AccessibleDescription = null;
            this.lbl_GraphicsQuality.AccessibleName = null;
            resources.ApplyResources(this.lbl_GraphicsQuality, "lbl_GraphicsQuality");
            this.lbl_GraphicsQuality.Name = "lbl_GraphicsQuality";
            // 
            // GB_Res
            // 
            this.GB_Res.AccessibleDescription = null;
            this.GB_Res.AccessibleName = null;
            resources.ApplyResources(this.GB_Res, "GB_Res");
            this.GB_Res.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_inset_panel_1024x512;
            this.GB_Res.Controls.Add(this.lbl_Resolution);
            this.GB_Res.Controls.Add(this.lbl_X);
            this.GB_Res.Controls.Add(this.TB_Resy);
            this.GB_Res.Controls.Add(this.TB_Resx);
            this.GB_Res.Controls.Add(this.RB_1280x720);
            this.GB_Res.Controls.Add(this.RB_Cust);
            this.GB_Res.Controls.Add(this.RB_1024x768);
            this.GB_Res.Controls.Add(this.RB_1920x1080);
            this.GB_Res.Font = null;
            this.GB_Res.Name = "GB_Res";
            // 
            // lbl_Resolution
            // 
            this.lbl_Resolution.AccessibleDescription = null;
            this.lbl_Resolution.AccessibleName = null;
            resources.ApplyResources(this.lbl_Resolution, "lbl_Resolution");
            this.lbl_Resolution.Name = "lbl_Resolution";
            // 
            // lbl_X
            // 
            this.lbl_X.AccessibleDescription = null;
            this.lbl_X.AccessibleName = null;
            resources.ApplyResources(this.lbl_X, "lbl_X");
            this.lbl_X.Font = null;
            this.lbl_X.Name = "lbl_X";
            // 
            // TB_Resy
            // 
            this.TB_Resy.AccessibleDescription = null;
            this.TB_Resy.AccessibleName = null;
            resources.ApplyResources(this.TB_Resy, "TB_Resy");
            this.TB_Resy.BackgroundImage = null;
            this.TB_Resy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_Resy.Font = null;
            this.TB_Resy.Name = "TB_Resy";
            this.TB_Resy.Validating += new System.ComponentModel.CancelEventHandler(this.TB_Res_Validating);
            // 
            // TB_Resx
            // 
            this.TB_Resx.AccessibleDescription = null;
            this.TB_Resx.AccessibleName = null;
            resources.ApplyResources(this.TB_Resx, "TB_Resx");
            this.TB_Resx.BackgroundImage = null;
            this.TB_Resx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_Resx.Font = null;
            this.TB_Resx.Name = "TB_Resx";
            this.TB_Resx.Validating += new System.ComponentModel.CancelEventHandler(this.TB_Res_Validating);
            // 
            // RB_1280x720
            // 
            this.RB_1280x720.AccessibleDescription = null;
            this.RB_1280x720.AccessibleName = null;
            resources.ApplyResources(this.RB_1280x720, "RB_1280x720");
            this.RB_1280x720.BackgroundImage = null;
            this.RB_1280x720.Font = null;
            this.RB_1280x720.Name = "RB_1280x720";
            this.RB_1280x720.TabStop = true;
            this.RB_1280x720.UseVisualStyleBackColor = true;
            // 
            // RB_Cust
            // 
            this.RB_Cust.AccessibleDescription = null;
            this.RB_Cust.AccessibleName = null;
            resources.ApplyResources(this.RB_Cust, "RB_Cust");
            this.RB_Cust.BackgroundImage = null;
            this.RB_Cust.Font = null;
            this.RB_Cust.Name = "RB_Cust";
            this.RB_Cust.TabStop = true;
            this.RB_Cust.UseVisualStyleBackColor = true;
            this.RB_Cust.CheckedChanged += new System.EventHandler(this.RB_Cust_CheckedChanged);
            // 
            // RB_1024x768
            // 
            this.RB_1024x768.AccessibleDescription = null;
            this.RB_1024x768.AccessibleName = null;
            resources.ApplyResources(this.RB_1024x768, "RB_1024x768");
            this.RB_1024x768.BackgroundImage = null;
            this.RB_1024x768.Font = null;
            this.RB_1024x768.Name = "RB_1024x768";
            this.RB_1024x768.TabStop = true;
            this.RB_1024x768.UseVisualStyleBackColor = true;
            // 
            // RB_1920x1080
            // 
            this.RB_1920x1080.AccessibleDescription = null;
            this.RB_1920x1080.AccessibleName = null;
            resources.ApplyResources(this.RB_1920x1080, "RB_1920x1080");
            this.RB_1920x1080.BackgroundImage = null;
            this.RB_1920x1080.Font = null;
            this.RB_1920x1080.Name = "RB_1920x1080";
            this.RB_1920x1080.TabStop = true;
            this.RB_1920x1080.UseVisualStyleBackColor = true;
            // 
            // CB_Sound
            // 
            this.CB_Sound.AccessibleDescription = null;
            this.CB_Sound.AccessibleName = null;
            resources.ApplyResources(this.CB_Sound, "CB_Sound");
            this.CB_Sound.BackgroundImage = null;
            this.CB_Sound.Font = null;
            this.CB_Sound.Name = "CB_Sound";
            this.CB_Sound.UseVisualStyleBackColor = true;
            // 
            // CB_FullScreen
            // 
            this.CB_FullScreen.AccessibleDescription = null;
            this.CB_FullScreen.AccessibleName = null;
            resources.ApplyResources(this.CB_FullScreen, "CB_FullScreen");
            this.CB_FullScreen.BackgroundImage = null;
            this.CB_FullScreen.Font = null;
            this.CB_FullScreen.Name = "CB_FullScreen";
            this.CB_FullScreen.UseVisualStyleBackColor = true;
            // 
            // TotalConversionsPage
            // 
            this.TotalConversionsPage.AccessibleDescription = null;
            this.TotalConversionsPage.AccessibleName = null;
            resources.ApplyResources(this.TotalConversionsPage, "TotalConversionsPage");
            this.TotalConversionsPage.BackColor = System.Drawing.Color.Transparent;
            this.TotalConversionsPage.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_inset_panel_1024x512;
            this.TotalConversionsPage.Controls.Add(this.btn_Delete_TotalConv);
            this.TotalConversionsPage.Controls.Add(this.panel1);
            this.TotalConversionsPage.Controls.Add(this.lbl_TotalConv);
            this.TotalConversionsPage.Font = null;
            this.TotalConversionsPage.Name = "TotalConversionsPage";
            // 
            // btn_Delete_TotalConv
            // 
            this.btn_Delete_TotalConv.AccessibleDescription = null;
            this.btn_Delete_TotalConv.AccessibleName = null;
            resources.ApplyResources(this.btn_Delete_TotalConv, "btn_Delete_TotalConv");
            this.btn_Delete_TotalConv.BackColor = System.Drawing.Color.Transparent;
            this.btn_Delete_TotalConv.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_Delete_TotalConv.Font = null;
            this.btn_Delete_TotalConv.HoveImage = global::PC_Launcher.Properties.Resources.generic_small_button_blue;
            this.btn_Delete_TotalConv.Name = "btn_Delete_TotalConv";
            this.btn_Delete_TotalConv.NormalImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_Delete_TotalConv.Click += new System.EventHandler(this.btn_Delete_TotalConv_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_inset_panel_1024x512;
            this.panel1.Controls.Add(this.LB_TotalConv);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // LB_TotalConv
            // 
            this.LB_TotalConv.AccessibleDescription = null;
            this.LB_TotalConv.AccessibleName = null;
            resources.ApplyResources(this.LB_TotalConv, "LB_TotalConv");
            this.LB_TotalConv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(60)))), ((int)(((byte)(50)))));
            this.LB_TotalConv.BackgroundImage = null;
            this.LB_TotalConv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB_TotalConv.FormattingEnabled = true;
            this.LB_TotalConv.Name = "LB_TotalConv";
            // 
            // lbl_TotalConv
            // 
            this.lbl_TotalConv.AccessibleDescription = null;
            this.lbl_TotalConv.AccessibleName = null;
            resources.ApplyResources(this.lbl_TotalConv, "lbl_TotalConv");
            this.lbl_TotalConv.Font = null;
            this.lbl_TotalConv.Name = "lbl_TotalConv";
            // 
            // lbl_onlinePlatform
            // 
            this.lbl_onlinePlatform.AccessibleDescription = null;
            this.lbl_onlinePlatform.AccessibleName = null;
            resources.ApplyResources(this.lbl_onlinePlatform, "lbl_onlinePlatform");
            this.lbl_onlinePlatform.BackColor = System.Drawing.Color.Transparent;
            this.lbl_onlinePlatform.ForeColor = System.Drawing.Color.Black;
            this.lbl_onlinePlatform.Name = "lbl_onlinePlatform";
            // 
            // RB_GameSpy
            // 
            this.RB_GameSpy.AccessibleDescription = null;
            this.RB_GameSpy.AccessibleName = null;
            resources.ApplyResources(this.RB_GameSpy, "RB_GameSpy");
            this.RB_GameSpy.BackColor = System.Drawing.Color.Transparent;
            this.RB_GameSpy.BackgroundImage = null;
            this.RB_GameSpy.Font = null;
            this.RB_GameSpy.Name = "RB_GameSpy";
            this.RB_GameSpy.TabStop = true;
            this.RB_GameSpy.Tag = "1";
            this.RB_GameSpy.UseVisualStyleBackColor = false;
            // 
            // RB_steam
            // 
            this.RB_steam.AccessibleDescription = null;
            this.RB_steam.AccessibleName = null;
            resources.ApplyResources(this.RB_steam, "RB_steam");
            this.RB_steam.BackColor = System.Drawing.Color.Transparent;
            this.RB_steam.BackgroundImage = null;
            this.RB_steam.Font = null;
            this.RB_steam.Name = "RB_steam";
            this.RB_steam.TabStop = true;
            this.RB_steam.Tag = "0";
            this.RB_steam.UseVisualStyleBackColor = false;
            // 
            // lbl_language
            // 
            this.lbl_language.AccessibleDescription = null;
            this.lbl_language.AccessibleName = null;
            resources.ApplyResources(this.lbl_language, "lbl_language");
            this.lbl_language.BackColor = System.Drawing.Color.Transparent;
            this.lbl_language.ForeColor = System.Drawing.Color.Black;
            this.lbl_language.Name = "lbl_language";
            // 
            // cb_language
            // 
            this.cb_language.AccessibleDescription = null;
            this.cb_language.AccessibleName = null;
            resources.ApplyResources(this.cb_language, "cb_language");
            this.cb_language.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(79)))), ((int)(((byte)(65)))));
            this.cb_language.BackgroundImage = null;
            this.cb_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_language.Font = null;
            this.cb_language.FormattingEnabled = true;
            this.cb_language.Items.AddRange(new object[] {
            resources.GetString("cb_language.Items"),
            resources.GetString("cb_language.Items1"),
            resources.GetString("cb_language.Items2"),
            resources.GetString("cb_language.Items3"),
            resources.GetString("cb_language.Items4"),
            resources.GetString("cb_language.Items5")});
            this.cb_language.Name = "cb_language";
            // 
            // RestoreDefaults
            // 
            this.RestoreDefaults.AccessibleDescription = null;
            this.RestoreDefaults.AccessibleName = null;
            resources.ApplyResources(this.RestoreDefaults, "RestoreDefaults");
            this.RestoreDefaults.BackColor = System.Drawing.Color.Transparent;
            this.RestoreDefaults.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.RestoreDefaults.Font = null;
            this.RestoreDefaults.ForeColor = System.Drawing.Color.Silver;
            this.RestoreDefaults.HoveImage = global::PC_Launcher.Properties.Resources.generic_small_button_blue;
            this.RestoreDefaults.Name = "RestoreDefaults";
            this.RestoreDefaults.NormalImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.RestoreDefaults.Load += new System.EventHandler(this.RestoreDefaults_Load);
            this.RestoreDefaults.Click += new System.EventHandler(this.RestoreDefaults_Click);
            // 
            // btn_Launch
            // 
            this.btn_Launch.AccessibleDescription = null;
            this.btn_Launch.AccessibleName = null;
            resources.ApplyResources(this.btn_Launch, "btn_Launch");
            this.btn_Launch.BackColor = System.Drawing.Color.Transparent;
            this.btn_Launch.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_large_button;
            this.btn_Launch.Font = null;
            this.btn_Launch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(174)))), ((int)(((byte)(50)))));
            this.btn_Launch.HoveImage = global::PC_Launcher.Properties.Resources.generic_large_button_blue;
            this.btn_Launch.Name = "btn_Launch";
            this.btn_Launch.NormalImage = global::PC_Launcher.Properties.Resources.generic_large_button;
            this.btn_Launch.Click += new System.EventHandler(this.btn_Launch_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.AccessibleDescription = null;
            this.btn_Save.AccessibleName = null;
            resources.ApplyResources(this.btn_Save, "btn_Save");
            this.btn_Save.BackColor = System.Drawing.Color.Transparent;
            this.btn_Save.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_large_button;
            this.btn_Save.Font = null;
            this.btn_Save.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(230)))), ((int)(((byte)(24)))));
            this.btn_Save.HoveImage = global::PC_Launcher.Properties.Resources.generic_large_button_blue;
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.NormalImage = global::PC_Launcher.Properties.Resources.generic_large_button;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.AccessibleDescription = null;
            this.btn_Close.AccessibleName = null;
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_Close.Font = null;
            this.btn_Close.ForeColor = System.Drawing.Color.Tomato;
            this.btn_Close.HoveImage = global::PC_Launcher.Properties.Resources.generic_small_button_blue;
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.NormalImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Conversions
            // 
            this.btn_Conversions.AccessibleDescription = null;
            this.btn_Conversions.AccessibleName = null;
            resources.ApplyResources(this.btn_Conversions, "btn_Conversions");
            this.btn_Conversions.BackColor = System.Drawing.Color.Transparent;
            this.btn_Conversions.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_Conversions.Font = null;
            this.btn_Conversions.ForeColor = System.Drawing.Color.White;
            this.btn_Conversions.HoveImage = global::PC_Launcher.Properties.Resources.generic_small_button_blue;
            this.btn_Conversions.Name = "btn_Conversions";
            this.btn_Conversions.NormalImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_Conversions.Click += new System.EventHandler(this.btn_Conversions_Click);
            // 
            // btn_GraphicsSound
            // 
            this.btn_GraphicsSound.AccessibleDescription = null;
            this.btn_GraphicsSound.AccessibleName = null;
            resources.ApplyResources(this.btn_GraphicsSound, "btn_GraphicsSound");
            this.btn_GraphicsSound.BackColor = System.Drawing.Color.Transparent;
            this.btn_GraphicsSound.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_GraphicsSound.Font = null;
            this.btn_GraphicsSound.ForeColor = System.Drawing.Color.White;
            this.btn_GraphicsSound.HoveImage = global::PC_Launcher.Properties.Resources.generic_small_button_blue;
            this.btn_GraphicsSound.Name = "btn_GraphicsSound";
            this.btn_GraphicsSound.NormalImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_GraphicsSound.Click += new System.EventHandler(this.btn_GraphicsSound_Click);
            // 
            // btn_Controls
            // 
            this.btn_Controls.AccessibleDescription = null;
            this.btn_Controls.AccessibleName = null;
            resources.ApplyResources(this.btn_Controls, "btn_Controls");
            this.btn_Controls.BackColor = System.Drawing.Color.Transparent;
            this.btn_Controls.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_Controls.Font = null;
            this.btn_Controls.ForeColor = System.Drawing.Color.White;
            this.btn_Controls.HoveImage = global::PC_Launcher.Properties.Resources.generic_small_button_blue;
            this.btn_Controls.Name = "btn_Controls";
            this.btn_Controls.NormalImage = global::PC_Launcher.Properties.Resources.generic_small_button;
            this.btn_Controls.Click += new System.EventHandler(this.btn_Controls_Click);
            // 
            // MainForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_paper__large_background;
            this.Controls.Add(this.RestoreDefaults);
            this.Controls.Add(this.cb_language);
            this.Controls.Add(this.lbl_language);
            this.Controls.Add(this.RB_steam);
            this.Controls.Add(this.RB_GameSpy);
            this.Controls.Add(this.lbl_onlinePlatform);
            this.Controls.Add(this.btn_Launch);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Conversions);
            this.Controls.Add(this.btn_GraphicsSound);
            this.Controls.Add(this.btn_Controls);
            this.Controls.Add(this.lbl_Command);
            this.Controls.Add(this.TB_Command);
            this.Controls.Add(this.GraphicsSoundPage);
            this.Controls.Add(this.TotalConversionsPage);
            this.Controls.Add(this.ControlsTabPage);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ControlsTabPage.ResumeLayout(false);
            this.GB_GamepadSettings.ResumeLayout(false);
            this.GB_GamepadSettings.PerformLayout();
            this.GraphicsSoundPage.ResumeLayout(false);
            this.GraphicsSoundPage.PerformLayout();
            this.GB_Quality.ResumeLayout(false);
            this.GB_Quality.PerformLayout();
            this.GB_Res.ResumeLayout(false);
            this.GB_Res.PerformLayout();
            this.TotalConversionsPage.ResumeLayout(false);
            this.TotalConversionsPage.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    
        private ImgButton btn_Controls;
        private ImgButton btn_GraphicsSound;
        private ImgButton btn_Conversions;
        private ImgButton btn_Close;
        private ImgButton btn_Delete_TotalConv;
        private ImgButton btn_Save;
        private ImgButton btn_Launch;
        private Label lbl_onlinePlatform;
        private RadioButton RB_GameSpy;
        private RadioButton RB_steam;
        private Label lbl_language;
        private ComboBox cb_language;
        private ImgButton RestoreDefaults;
    }
}
