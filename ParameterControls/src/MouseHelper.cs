/*
 * Static helpers that move the cursor, send synthetic clicks and wheel turns, and read or set the
 * system pointer speed. Cursor positions are screen pixels, read and written through the WinForms
 * Cursor class. Clicks and wheel turns go through the user32 mouse_event function. The pointer
 * speed is written through SystemParametersInfo.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows;

namespace ParameterControls
{
    public class MouseHelper
    {
        /// <summary>
        /// Flag values for mouse_event. Each click helper sends a down flag and then the matching
        /// up flag.
        /// </summary>
        private const int MOUSEEVENTF_LEFTDOWN = 0x02;
        private const int MOUSEEVENTF_LEFTUP = 0x04;
        private const int MOUSEEVENTF_RIGHTDOWN = 0x08;
        private const int MOUSEEVENTF_RIGHTUP = 0x10;
        private const int MIDDLEDOWN = 0x20; //32 = MMB down
        private const int MIDDLEUP = 0x40; //64 = MMB released
        private const int WHEEL = 0x800; //2048 = wheel button (clicked)
        public const uint SPI_SETMOUSESPEED = 0x0071;

        [DllImport("user32.dll",CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

        [DllImport("User32.dll")]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, uint pvParam, uint fWinIni);

        /// <summary>
        /// Convert.ToInt32 rounds halves to even, so 2.5 becomes pixel 2 and 3.5 becomes pixel 4.
        /// </summary>
        public static void MoveMouseToPosition(double X, double Y)
        {
            MoveMouseToPosition(Convert.ToInt32(X), Convert.ToInt32(Y));
        }

        public static void MoveMouseToPosition(System.Drawing.Point newPosition)
        {
            MoveMouseToPosition(newPosition.X, newPosition.Y);
        }

        public static void MoveMouseToPosition(int X, int Y)
        {
            System.Windows.Forms.Cursor.Position = new System.Drawing.Point(X, Y);
        }

        /// <summary>
        /// Sends a press and then a release. No move flag is passed, so the click lands at the
        /// current cursor position.
        /// </summary>
        public static void MouseClickLeft()
        {
            int X = System.Windows.Forms.Cursor.Position.X;
            int Y = System.Windows.Forms.Cursor.Position.Y;

            mouse_event(MOUSEEVENTF_LEFTDOWN, X, Y, 0, 0);
            mouse_event(MOUSEEVENTF_LEFTUP, X, Y, 0, 0);
        }

        public static void MouseClickRight()
        {
            int X = System.Windows.Forms.Cursor.Position.X;
            int Y = System.Windows.Forms.Cursor.Position.Y;

            mouse_event(MOUSEEVENTF_RIGHTDOWN, X, Y, 0, 0);
            mouse_event(MOUSEEVENTF_RIGHTUP, X, Y, 0, 0);
        }

        public static void MouseClickCenter()
        {
            int X = System.Windows.Forms.Cursor.Position.X;
            int Y = System.Windows.Forms.Cursor.Position.Y;

            mouse_event(MIDDLEDOWN,X,Y,0,0);
            mouse_event(MIDDLEUP, X, Y, 0, 0);
        }
        /// <summary>
        /// delta counts wheel notches, each sent as 120 units: delta 2 sends 240, and a negative
        /// delta turns the wheel the other way.
        /// </summary>
        public static void MouseWheel(int delta)
        {
            int wheelDelta = 120;
            mouse_event(WHEEL, 0, 0, delta * wheelDelta, 0);
        }

        public static System.Drawing.Point GetMousePosition()
        {
            return System.Windows.Forms.Cursor.Position;
        }
        /// <summary>
        /// The speed goes in the pvParam slot. fWinIni of 0 applies the change without saving it to
        /// the user profile.
        /// </summary>
        public static void SetMouseSpeed(int inSpeed)
        {
            SystemParametersInfo(SPI_SETMOUSESPEED, 0, Convert.ToUInt32(inSpeed), 0);
        }

        /// <summary>
        /// Reads the current pointer speed through WinForms SystemInformation.
        /// </summary>
        public static int GetMouseSpeed()
        {
            return System.Windows.Forms.SystemInformation.MouseSpeed;
        }
    }
}
