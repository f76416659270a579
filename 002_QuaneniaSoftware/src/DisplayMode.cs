/// <summary>
/// Five display states; an unassigned field of this type defaults to Hidden.
/// </summary>
internal enum DisplayMode {
	Hidden = 0,
	Shown = 1,
	Docked = 2,
	Floating = 3,
	Minimized = 4,
}
