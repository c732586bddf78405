namespace PrilaTro
{
	/// <summary>
	/// The layout value kept with the game text: how far the pause menu's restart and quit
	/// buttons move down to make room for the full screen button (one button row).
	/// </summary>
	static partial class AllGameText
	{
		internal static int ShiftDownForFullScreenButton = 100;
	}
}
