namespace QuaneniaSoftware.Windows {
	using System;

	/// <summary>Provides facts about the platform the program runs on.</summary>
	public static class FrameworkHelper {

		/// <summary>Gets whether the operating system is Windows Vista (version 6) or later.</summary>
		public static bool IsVistaOrLater {
			get { return (Environment.OSVersion.Platform == PlatformID.Win32NT) && (Environment.OSVersion.Version.Major >= 6); }
		}
	}
}
