/*
 * Declares the Win32 touch structure and the user32 calls that register a window for touch and
 * read the inputs of each WM_TOUCH message into an array.
 */
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.Interop
{
	public struct TOUCHINPUT
	{
		public int x;

		public int y;

		public IntPtr hSource;

		public int dwID;

		public int dwFlags;

		public int dwMask;

		public int dwTime;

		public IntPtr dwExtraInfo;

		public int cxContact;

		public int cyContact;
	}
	public static class User32
	{
		public const int WM_TOUCH = 576;

		/// <summary>
		/// Bit flags, tested against the dwFlags of each TOUCHINPUT.
		/// </summary>
		public const int TOUCHEVENTF_MOVE = 1;

		public const int TOUCHEVENTF_DOWN = 2;

		public const int TOUCHEVENTF_UP = 4;

		[DllImport("user32", EntryPoint = "RegisterTouchWindow")]
		public static extern bool RegisterTouchWindow(IntPtr _hWnd, uint _flags);

		[DllImport("user32", EntryPoint = "GetTouchInputInfo")]
		public static extern bool GetTouchInputInfo(IntPtr _hTouchInput, int _cInputs, [In][Out] TOUCHINPUT[] _pInputs, int _cbSize);
	}
}
