// Stand-in for the XInputDotNetPure gamepad library (a device library that wraps the Windows
// XInput driver and is not served by NuGet). It holds only the members the launcher reads. No
// pad is attached on these machines, so every player reads as not connected until a test or a
// try hands GamePad.SetState a state to report.
using System.Collections.Generic;

namespace XInputDotNetPure
{
    public enum PlayerIndex { One, Two, Three, Four }

    public enum ButtonState { Released, Pressed }

    public struct GamePadButtons
    {
        public ButtonState Start, Back, LeftStick, RightStick, LeftShoulder, RightShoulder, A, B, X, Y;
    }

    public struct GamePadDPad
    {
        public ButtonState Up, Down, Left, Right;
    }

    public struct GamePadTriggers
    {
        public float Left, Right;
    }

    public struct GamePadThumbSticks
    {
        public struct StickValue
        {
            public float X, Y;
        }

        public StickValue Left, Right;
    }

    public struct GamePadState
    {
        public bool IsConnected;
        public uint PacketNumber;
        public GamePadButtons Buttons;
        public GamePadDPad DPad;
        public GamePadTriggers Triggers;
        public GamePadThumbSticks ThumbSticks;
    }

    public static class GamePad
    {
        private static readonly Dictionary<PlayerIndex, GamePadState> States = new Dictionary<PlayerIndex, GamePadState>();

        /// <summary>
        /// Returns the state last handed in for this player, or a disconnected pad.
        /// </summary>
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            GamePadState state;
            States.TryGetValue(playerIndex, out state);
            return state;
        }

        public static void SetState(PlayerIndex playerIndex, GamePadState state)
        {
            States[playerIndex] = state;
        }
    }
}
