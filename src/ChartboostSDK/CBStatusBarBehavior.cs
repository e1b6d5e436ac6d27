namespace ChartboostSDK
{
	/// <summary>
	/// Controls whether the status bar is hidden while an ad is showing.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		// The status bar will under no circumstances be hidden.
		Ignore = 0,
		// The status bar will be shown when any UI component is accessible by the user.
		RespectButtons = 1,
		// The status bar will hide whenever a Chartboost UI is onscreen
		Respect = 2
	}
}
