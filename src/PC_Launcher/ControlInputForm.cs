/*
 * A modal dialog that waits for the first input and records its name. Keyboard keys arrive through
 * OnKeyDown, since the designer sets KeyPreview. The mouse wheel is handled by an event handler
 * attached on Load. Mouse buttons and the player-one gamepad are polled by a 30 ms timer. Any
 * captured input sets InputName and closes with OK, while Escape closes with Cancel. The static
 * ControlsMap, built once in the static constructor, turns key codes into names.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PC_Launcher
{
	public partial class ControlInputForm : Form
	{
		/// <summary>
		/// If the high bit 0x8000 of the result is set, that key is currently held down.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("User32.dll")]
		public extern static ushort GetKeyState(int virtKey);
	
		/// <summary>
		/// Static, so every instance shares one table from Keys values to name strings.
		/// </summary>
		public static Hashtable ControlsMap = new Hashtable();
		
		/// <summary>
		/// Holds the captured input's name after an OK close. It stays empty when Escape cancels.
		/// </summary>
		public string InputName = "";
		
		public ControlInputForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// GetValues and GetNames return parallel arrays in the same order. Several Keys names
		/// share one value, for example Enter and Return are both 13. The Contains check keeps the
		/// first name met for each value and stops Add from throwing on a duplicate key.
		/// </summary>
		static ControlInputForm()
		{
			//get the enum values and names, once.
			Array values = Enum.GetValues(typeof(Keys));
			string[] names = Enum.GetNames(typeof(Keys));
			//Fill ControlsMap with enum name pairs.
			for (int i = 0; i < values.Length; i++) {
				if (!ControlsMap.Contains((Keys)values.GetValue(i))) ControlsMap.Add((Keys)values.GetValue(i), names[i]);
			}
			//except for these. Add them manually. . .
			ControlsMap[Keys.D0] = "Zero";
			ControlsMap[Keys.D1] = "One";
			ControlsMap[Keys.D2] = "Two";
			ControlsMap[Keys.D3] = "Three";
			ControlsMap[Keys.D4] = "Four";
			ControlsMap[Keys.D5] = "Five";
			ControlsMap[Keys.D6] = "Six";
			ControlsMap[Keys.D7] = "Seven";
			ControlsMap[Keys.D8] = "Eight";
			ControlsMap[Keys.D9] = "Nine";

			ControlsMap[Keys.NumPad0] = "NumPadZero";
			ControlsMap[Keys.NumPad1] = "NumPadOne";
			ControlsMap[Keys.NumPad2] = "NumPadTwo";
			ControlsMap[Keys.NumPad3] = "NumPadThree";
			ControlsMap[Keys.NumPad4] = "NumPadFour";
			ControlsMap[Keys.NumPad5] = "NumPadFive";
			ControlsMap[Keys.NumPad6] = "NumPadSix";
			ControlsMap[Keys.NumPad7] = "NumPadSeven";
			ControlsMap[Keys.NumPad8] = "NumPadEight";
			ControlsMap[Keys.NumPad9] = "NumPadNine";

			// These side-specific entries are the values OnKeyDown produces after resolving the
			// generic Shift, Control and Menu codes.
			ControlsMap[Keys.LShiftKey] = "LeftShift";
			ControlsMap[Keys.RShiftKey] = "RightShift";
			ControlsMap[Keys.LControlKey] = "LeftControl";
			ControlsMap[Keys.RControlKey] = "RightControl";
			ControlsMap[Keys.LMenu] = "LeftAlt";
			ControlsMap[Keys.RMenu] = "RightAlt";
			
			ControlsMap[Keys.OemSemicolon] = "Semicolon";
			ControlsMap[Keys.Oemplus] = "Equals";
			ControlsMap[Keys.Oemcomma] = "Comma";
			ControlsMap[Keys.OemMinus] = "Underscore";
			ControlsMap[Keys.OemPeriod] = "Period";
			ControlsMap[Keys.OemQuestion] = "Slash";
			ControlsMap[Keys.Oemtilde] = "Tilde";
			ControlsMap[Keys.OemOpenBrackets] = "LeftBracket";
			ControlsMap[Keys.OemPipe] = "Backslash";
			// OemPipe and OemBackslash both map to "Backslash", so either key yields the same
			// name.
			ControlsMap[Keys.OemBackslash] = "Backslash";
			ControlsMap[Keys.OemCloseBrackets] = "RightBracket";
			ControlsMap[Keys.OemQuotes] = "Quote";

			ControlsMap[Keys.Prior] = "PageUp";
			ControlsMap[Keys.Space] = "SpaceBar";
			ControlsMap[Keys.Scroll] = "ScrollLock";
			ControlsMap[Keys.Decimal] = "Decimal";
		}

		/// <summary>
		/// Escape returns before the lookup, so it can never be captured as a binding.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) {
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
				return;
			}
			
			//distinguish left and right control, shift and menu keys
			Keys r = e.KeyCode;
			// Windows reports only the generic ShiftKey here. Reading the left key's held bit
			// tells which side is down.
			if (e.KeyCode == Keys.ShiftKey)
			{
				// Anything not read as the left-hand key falls back to the right-hand key.
				if ((GetKeyState((int)Keys.LShiftKey) & 0x8000) == 0x8000)
				{
					r = Keys.LShiftKey;
				}
				else
				{
					r = Keys.RShiftKey;
				}
			}
			else if (e.KeyCode == Keys.ControlKey)
			{
				if ((GetKeyState((int)Keys.LControlKey) & 0x8000) == 0x8000)
				{
					r = Keys.LControlKey;
				}
				else
				{
					r = Keys.RControlKey;
				}
			}
			else if (e.KeyCode == Keys.Menu)
			{
				if ((GetKeyState((int)Keys.LMenu) & 0x8000) == 0x8000)
				{
					r = Keys.LMenu;
				}
				else
				{
					r = Keys.RMenu;
				}
			}
			
			//look up key in controlsMap
			InputName = ControlsMap[r] as string;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// If the fonts cannot be read, the exception is swallowed and the designer fonts remain.
		/// The Pad created here is what every timer tick polls.
		/// </summary>
		void ControlInput_Load(object sender, EventArgs e)
		{
			try {
				PressKeyLabel.Font = MainForm.Fonts.LargeFont;
				this.Font = MainForm.Fonts.NormalFont;
			} catch {}
			this.MouseWheel += ControlInputForm_MouseWheel;
			Pad = new GamepadState(XInputDotNetPure.PlayerIndex.One);
		}

		void ControlInputForm_MouseWheel(object sender, MouseEventArgs e)
		{
			// A delta of zero matches neither branch and leaves the dialog open.
			if (e.Delta > 0) {
				InputName = "MouseScrollUp";
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			} else if (e.Delta < 0) {
				InputName = "MouseScrollDown";
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
		}
		
		GamepadState Pad;
		
		/// <summary>
		/// Each tick checks inputs in a fixed priority order: left, right and middle mouse, then
		/// the face buttons, shoulders, Back, Start, stick clicks, triggers and D-pad. Only the
		/// first match in this order is reported. For example, holding A and B together records
		/// "XboxTypeS_A". Any exception is swallowed, so the poll simply runs again on the next
		/// tick.
		/// </summary>
		void Pad_timer_Tick(object sender, EventArgs e)
		{
			try {
				Pad.Update();
				if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left) {
					InputName = "LeftMouseButton";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if ((Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right) {
					InputName = "RightMouseButton";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if ((Control.MouseButtons & MouseButtons.Middle) == MouseButtons.Middle) {
					InputName = "MiddleMouseButton";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.A) {
					InputName = "XboxTypeS_A";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.B) {
					InputName = "XboxTypeS_B";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.X) {
					InputName = "XboxTypeS_X";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.Y) {
					InputName = "XboxTypeS_Y";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.LeftShoulder) {
					InputName = "XboxTypeS_LeftShoulder";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.RightShoulder) {
					InputName = "XboxTypeS_RightShoulder";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.Back) {
					InputName = "XboxTypeS_Back";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.Start) {
					InputName = "XboxTypeS_Start";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.RightStick.Clicked) {
					InputName = "XboxTypeS_RightThumbstick";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.LeftStick.Clicked) {
					InputName = "XboxTypeS_LeftThumbstick";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.RightTrigger > 0f) {
					InputName = "XboxTypeS_RightTrigger";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.LeftTrigger > 0f) {
					InputName = "XboxTypeS_LeftTrigger";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.DPad.Left) {
					InputName = "XboxTypeS_DPad_Left";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.DPad.Down) {
					InputName = "XboxTypeS_DPad_Down";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.DPad.Up) {
					InputName = "XboxTypeS_DPad_Up";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				} else if (Pad.DPad.Right) {
					InputName = "XboxTypeS_DPad_Right";
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				}
			} catch {}
		}
		
	}
}
