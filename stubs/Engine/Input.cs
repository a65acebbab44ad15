// Stand-in for the Unity engine (part: Input and KeyCode), written for this project; it draws nothing.
// The host sets the pointer and keys; "down" and "up" last for the frame that follows.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27, Space = 32, A = 97
    }

    public static class Input
    {
        internal static Vector3 mousePos;
        internal static bool held, down, up;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition => mousePos;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetMouseButton(int button) => button == 0 && (held || down);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        internal static void SetMouse(Vector3 pos, bool pressed)
        {
            mousePos = pos;
            if (pressed) { down = true; held = true; }
            else { up = true; held = false; }
        }

        internal static void EndFrame()
        {
            down = up = false;
            keysDown.Clear();
        }

        internal static void Clear()
        {
            EndFrame();
            held = false;
            mousePos = Vector3.zero;
        }
    }
}
