namespace PC_Launcher
{
	partial class ControlInputForm
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlInputForm));
			this.PressKeyLabel = new System.Windows.Forms.Label();
			this.PressEscLabel = new System.Windows.Forms.Label();
			this.Pad_timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// PressKeyLabel
			// 
			this.PressKeyLabel.AccessibleDescription = null;
			this.PressKeyLabel.AccessibleName = null;
			resources.ApplyResources(this.PressKeyLabel, "PressKeyLabel");
			this.PressKeyLabel.BackColor = System.Drawing.Color.Transparent;
			this.PressKeyLabel.Name = "PressKeyLabel";
			// 
			// PressEscLabel
			// 
			this.PressEscLabel.AccessibleDescription = null;
			this.PressEscLabel.AccessibleName = null;
			resources.ApplyResources(this.PressEscLabel, "PressEscLabel");
			this.PressEscLabel.BackColor = System.Drawing.Color.Transparent;
			this.PressEscLabel.Font = null;
			this.PressEscLabel.ForeColor = System.Drawing.Color.FromArgb(223, 223, 121);
			this.PressEscLabel.Name = "PressEscLabel";
			// 
			// Pad_timer
			// 
			this.Pad_timer.Enabled = true;
			this.Pad_timer.Interval = 30;
			this.Pad_timer.Tick += new System.EventHandler(this.Pad_timer_Tick);
			// 
			// ControlInputForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.BackgroundImage = global::PC_Launcher.Properties.Resources.generic_inset_panel_1024x512;
			this.ControlBox = false;
			this.Controls.Add(this.PressKeyLabel);
			this.Controls.Add(this.PressEscLabel);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.FromArgb(156, 214, 255);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = null;
			this.KeyPreview = true;
			this.Name = "ControlInputForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TransparencyKey = System.Drawing.Color.FromArgb(64, 64, 64);
			this.Load += new System.EventHandler(this.ControlInput_Load);
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Label PressKeyLabel;
		private System.Windows.Forms.Label PressEscLabel;
		private System.Windows.Forms.Timer Pad_timer;
	}
}
