// Stand-in for UnityEngine.Input: the mouse (or one touch) and keys, set by the host each step.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        /// <summary>
        /// These values run 0, 1, 2… in the order listed, unlike Unity, where Backspace is 8, Space
        /// 32 and A 97, so casts between ints and keys give other keys here.
        /// </summary>
        None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9
    }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch { public Vector2 position; public Vector2 deltaPosition; public TouchPhase phase; public int fingerId; }

    public static class Input
    {
        public static Vector3 mousePosition;
        static Vector3 lastMouse;
        static bool held, down, up;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly List<Touch> touchList = new List<Touch>();

        /// <summary>
        /// Only button 0 ever reports here; Unity also reports the right and middle buttons (1 and
        /// 2).
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static float GetAxis(string axis)
        {
            if (axis == "Mouse X") return (mousePosition.x - lastMouse.x) * 0.1f;
            if (axis == "Mouse Y") return (mousePosition.y - lastMouse.y) * 0.1f;
            return 0f;
        }
        public static Touch[] touches { get { return touchList.ToArray(); } }
        public static int touchCount { get { return touchList.Count; } }

        /// <summary>The host moves the mouse (and one touch) to a screen point: "down", "move" or "up".</summary>
        public static void SetMouse(float x, float y, string action)
        {
            var p = new Vector3(x, y, 0f);
            var touch = new Touch { position = p, deltaPosition = p - mousePosition, fingerId = 0 };
            mousePosition = p;
            if (action == "down") { held = down = true; touch.phase = TouchPhase.Began; }
            else if (action == "up") { held = false; up = true; touch.phase = TouchPhase.Ended; }
            else touch.phase = TouchPhase.Moved;
            touchList.Clear();
            touchList.Add(touch);
        }
        /// <summary>The host presses a key for one frame.</summary>
        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        internal static void EndFrame()
        {
            down = up = false;
            keysDown.Clear();
            lastMouse = mousePosition;
            if (!held) touchList.Clear();
            else for (int i = 0; i < touchList.Count; i++) { Touch t = touchList[i]; t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; touchList[i] = t; }
        }
    }
}
