using System.Collections.Generic;
using System.Windows.Forms;

namespace PC_Launcher
{
    /// <summary>
    /// The game's bindable commands, in the order they are shown, and the text boxes made for them.
    /// </summary>
    public static class ControlBindings
    {
        public static Command[] Commands = new Command[]
        {
            new Command("MoveForward", "Move Forward"),
            new Command("MoveBackward", "Move Backward"),
            new Command("StrafeLeft", "Strafe Left"),
            new Command("StrafeRight", "Strafe Right"),
            new Command("Jump", "Jump"),
            new Command("Attack", "Attack"),
            new Command("AltAttack", "Alternate Attack"),
            new Command("Use", "Use"),
            new Command("Dodge", "Dodge"),
            new Command("ZoomIn", "Zoom In"),
            new Command("ZoomOut", "Zoom Out"),
            new Command("ShowMap", "Show Map"),
            // Console commands are stored as Key=Value lines, under the command text.
            new Command("ConsoleKey", "Console", true),
            new Command("TypeKey", "Chat", true),
        };

        public static List<TextBoxBinding> TextBoxBindings = new List<TextBoxBinding>();
    }

    public class Command
    {
        public string CommandText;
        public bool bConsoleCommand;
        public TextBoxBinding PrimaryBinding;
        public TextBoxBinding SecondaryBinding;
        private string FriendlyName;

        public Command(string commandText, string friendlyName, bool consoleCommand = false)
        {
            this.CommandText = commandText;
            this.FriendlyName = friendlyName;
            this.bConsoleCommand = consoleCommand;
        }

        public string GetUserFriendlyName()
        {
            return FriendlyName;
        }
    }

    /// <summary>
    /// One binding slot of a command; the assigned key is what its text box shows.
    /// </summary>
    public class TextBoxBinding
    {
        public Command MyCommand;
        public TextBox MyTextBox;

        public TextBoxBinding(Command command, bool secondary, TextBox textBox)
        {
            this.MyCommand = command;
            this.MyTextBox = textBox;
        }

        public string AssignedKey
        {
            get { return MyTextBox.Text; }
            set { MyTextBox.Text = value; }
        }
    }
}
