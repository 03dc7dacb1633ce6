/*
 * Holds a snapshot of one XInput controller's buttons, triggers, d-pad and sticks, refreshed only
 * when Update is called. Update polls XInputDotNetPure for the player index and copies each input
 * into the properties, so readers see the values from the latest call. Before the first successful
 * poll every property keeps its default of false or zero.
 */
namespace PC_Launcher
{
    using System.Numerics;
    using XInputDotNetPure;

    public class GamepadState
    {
        /// <summary>
        /// Controller slot polled by Update; it is public and writable, so changing it redirects
        /// later polls.
        /// </summary>
        public PlayerIndex UserIndex;
        
        public GamepadState(PlayerIndex userIndex)
        {
            this.UserIndex = userIndex;
        }

        public DPadState DPad { get; private set; }

        public ThumbstickState LeftStick { get; private set; }
        public ThumbstickState RightStick { get; private set; }

        public bool A { get; private set; }
        public bool B { get; private set; }
        public bool X { get; private set; }
        public bool Y { get; private set; }

        public bool RightShoulder { get; private set; }
        public bool LeftShoulder { get; private set; }

        public bool Start { get; private set; }
        public bool Back { get; private set; }

        public float RightTrigger { get; private set; }
        public float LeftTrigger { get; private set; }

        /// <summary>
        /// Immutable d-pad snapshot; Update builds a new one whenever a new packet arrives.
        /// </summary>
        public struct DPadState
        {
            public readonly bool Up;
            public readonly bool Down;
            public readonly bool Left;
            public readonly bool Right;

            public DPadState(bool up, bool down, bool left, bool right)
            {
                this.Up = up;
                this.Down = down;
                this.Left = left;
                this.Right = right;
            }
        }

        public struct ThumbstickState
        {
            public readonly Vector2 Position;
            public readonly bool Clicked;

            public ThumbstickState(Vector2 position, bool clicked)
            {
                this.Clicked = clicked;
                this.Position = position;
            }
        }

        /// <summary>
        /// Packet number of the last copied poll; XInput advances it when the input changes, so an
        /// equal number means nothing new.
        /// </summary>
        private uint lastPacket = 0;

        public void Update()
        {
            var state = GamePad.GetState(this.UserIndex);
            // While disconnected, the properties keep their last values instead of resetting.
            if (!state.IsConnected)
                return;

            if (lastPacket == state.PacketNumber)
                return;

            lastPacket = state.PacketNumber;
            
            this.LeftShoulder = (state.Buttons.LeftShoulder == ButtonState.Pressed);
            this.RightShoulder = (state.Buttons.RightShoulder == ButtonState.Pressed);

            // Trigger values are copied as the library reports them, with no threshold applied.
            this.LeftTrigger = state.Triggers.Left;
            this.RightTrigger = state.Triggers.Right; 

            this.Start = state.Buttons.Start == ButtonState.Pressed;
            this.Back = state.Buttons.Back == ButtonState.Pressed;

            this.A = state.Buttons.A == ButtonState.Pressed;
            this.B = (state.Buttons.B == ButtonState.Pressed);
            this.X = (state.Buttons.X == ButtonState.Pressed);
            this.Y = state.Buttons.Y == ButtonState.Pressed;

            
            this.DPad = new DPadState(
                state.DPad.Up == ButtonState.Pressed,
                state.DPad.Down == ButtonState.Pressed,
                state.DPad.Left == ButtonState.Pressed,
                state.DPad.Right == ButtonState.Pressed);

            // Each stick's axes go into a Vector2 together with that stick's click button.
            this.LeftStick = new ThumbstickState(new Vector2(state.ThumbSticks.Left.X, state.ThumbSticks.Left.Y), state.Buttons.LeftStick == ButtonState.Pressed);
            this.RightStick = new ThumbstickState(new Vector2(state.ThumbSticks.Right.X, state.ThumbSticks.Right.Y), state.Buttons.RightStick == ButtonState.Pressed);
        }
    }
}
