using System;
using System.Drawing;
using IrisGui.ConfigSettings;

namespace IrisGui.WindowManager
{
	/// <summary>
	/// Stores information on a program to be captured
	/// </summary>
	internal class ProgramCaptureInfo
	{
        /// <summary>
        /// The start of the hwnd's title
        /// </summary>
        private string titleStart;

        /// <summary>
        /// Whether the found window should be shown and restored
        /// </summary>
        private bool showWindow;

        /// <summary>
        /// The icon of the hwnd
        /// </summary>
        private Bitmap icon;

        /// <summary>
        /// The textual to display in the list to represent the app
        /// </summary>
        private string displayTitle;

		/// <summary>
		/// Creates a new ProgramCaptureInfo instance
		/// </summary>
		/// <param name="titleStart">The start of the hwnd's title</param>
		/// <param name="showWindow">Whether found windows should be shown and restored</param>
		/// <param name="displayTitle">The textual to display in the list to represent the app</param>
		/// <param name="icon">The icon of the hwnd</param>
		public ProgramCaptureInfo(string titleStart, bool showWindow, String displayTitle, Bitmap icon)
		{
			// Values are stored as given; nothing is checked for null.
			this.titleStart = titleStart;
			this.showWindow = showWindow;
			// The bitmap is kept by reference, not copied.
			this.icon = icon;
			this.displayTitle = displayTitle;
		}

		/// <summary>
		/// Retrieves the textual display title
		/// </summary>
		public string GetDisplayTitle()
		{
			return displayTitle;
		}

		/// <summary>
		/// Retrieves the start of the title of the window
		/// </summary>
		public string GetTitleStart()
		{
			return titleStart;
		}

		/// <summary>
		/// Retrieves the icon of the window
		/// </summary>
		public Bitmap GetIcon()
		{
			return icon;
		}

		/// <summary>
		/// Determines whether the window should be shown and restored
		/// </summary>
		public bool IsShowWindow()
		{
			// Only reports the flag; the showing and restoring happen elsewhere.
			return showWindow;
		}
	}
}
