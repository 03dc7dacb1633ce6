/*
 * Tests the dialog that records one key, mouse wheel step or gamepad button for a binding slot.
 * Each test opens the launcher, captures into a slot while feeding the dialog one input, then
 * checks the name stored in the slot. Inputs are delivered by passing the dialog's handler name
 * and event arguments to `Launcher.Raise`, or by setting the gamepad state during the capture.
 */
using System.Windows.Forms;
using XInputDotNetPure;
using Xunit;

namespace PC_Launcher.Tests
{
    public class ControlInputFormTests
    {
        /// <summary>
        /// Sends a single key-down to the capture dialog, the same way a real key press reaches its
        /// OnKeyDown handler.
        /// </summary>
        static void Press(Form dialog, Keys key)
        {
            Launcher.Raise(dialog, "OnKeyDown", new KeyEventArgs(key));
        }

        [Fact]
        public void KeysTheWheelAndGamepadButtons_GiveTheirBindingNames()
        {
            using (var l = new Launcher())
            {
                // Letter keys keep their letter as the binding name, while the digit key D1 is
                // expected to become "One".
                l.Capture(Launcher.Command("Use").PrimaryBinding, dialog => Press(dialog, Keys.G));
                Assert.Equal("G", Launcher.Command("Use").PrimaryBinding.AssignedKey);

                l.Capture(Launcher.Command("Use").SecondaryBinding, dialog => Press(dialog, Keys.D1));
                Assert.Equal("One", Launcher.Command("Use").SecondaryBinding.AssignedKey);

                // No left-hand Shift is down in X's keymap, so the Shift key is the right one.
                l.Capture(Launcher.Command("Dodge").SecondaryBinding, dialog => Press(dialog, Keys.ShiftKey));
                Assert.Equal("RightShift", Launcher.Command("Dodge").SecondaryBinding.AssignedKey);

                // A negative wheel delta of -120 (one notch toward the user) is expected to bind
                // as a scroll down.
                l.Capture(Launcher.Command("ZoomIn").SecondaryBinding, dialog => Launcher.Raise(dialog, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120)));
                Assert.Equal("MouseScrollDown", Launcher.Command("ZoomIn").SecondaryBinding.AssignedKey);

                var pad = new GamePadState { IsConnected = true, PacketNumber = 7 };
                pad.Buttons.Y = XInputDotNetPure.ButtonState.Pressed;
                try
                {
                    // The pressed Y state is set only while the dialog is open, so the capture
                    // sees it as a button press.
                    l.Capture(Launcher.Command("ShowMap").SecondaryBinding, dialog => GamePad.SetState(PlayerIndex.One, pad));
                }
                finally
                {
                    // Putting a fresh default state back in the finally keeps a held Y from
                    // reaching later tests, even when the capture throws.
                    GamePad.SetState(PlayerIndex.One, new GamePadState());
                }
                Assert.Equal("XboxTypeS_Y", Launcher.Command("ShowMap").SecondaryBinding.AssignedKey);
            }
        }

        [Fact]
        public void Escape_GivesNoBindingAndChangesNothing()
        {
            using (var l = new Launcher())
            {
                // Escape cancels the capture, so both MoveForward slots keep their startup keys W
                // and Up.
                l.Capture(Launcher.Command("MoveForward").PrimaryBinding, dialog => Press(dialog, Keys.Escape));
                Assert.Equal("W", Launcher.Command("MoveForward").PrimaryBinding.AssignedKey);
                Assert.Equal("Up", Launcher.Command("MoveForward").SecondaryBinding.AssignedKey);
            }
        }

        [Fact]
        public void AKeyIsTakenFromTheSlotThatHeldIt()
        {
            using (var l = new Launcher())
            {
                // MoveForward's secondary key moves up to primary.
                l.Capture(Launcher.Command("Jump").PrimaryBinding, dialog => Press(dialog, Keys.W));
                // Jump's secondary slot keeps its gamepad button; only the slot being captured
                // changes.
                Assert.Equal("W", Launcher.Command("Jump").PrimaryBinding.AssignedKey);
                Assert.Equal("XboxTypeS_A", Launcher.Command("Jump").SecondaryBinding.AssignedKey);
                Assert.Equal("Up", Launcher.Command("MoveForward").PrimaryBinding.AssignedKey);
                Assert.Equal("", Launcher.Command("MoveForward").SecondaryBinding.AssignedKey);

                // A secondary slot loses its key, and so does a console command.
                l.Capture(Launcher.Command("Use").SecondaryBinding, dialog => Press(dialog, Keys.Left));
                // Left was StrafeLeft's secondary key at startup, so binding it to Use empties
                // that slot.
                Assert.Equal("", Launcher.Command("StrafeLeft").SecondaryBinding.AssignedKey);
                l.Capture(Launcher.Command("Attack").SecondaryBinding, dialog => Press(dialog, Keys.Tab));
                // TypeKey is a console command with a single primary slot, and Tab is taken from
                // it the same way.
                Assert.Equal("", Launcher.Command("TypeKey").PrimaryBinding.AssignedKey);
                Assert.Equal("Tab", Launcher.Command("Attack").SecondaryBinding.AssignedKey);
            }
        }
    }
}
