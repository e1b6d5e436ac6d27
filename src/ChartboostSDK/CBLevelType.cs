namespace ChartboostSDK
{
	/**
	 *  Report the type of level achieved with Level events.
	 */
	
	public enum CBLevelType
	{
		// The user has passed more levels (not just repeated a past level).
		HIGHEST_LEVEL_REACHED = 1,
		// The user has moved progress from one area to the next. May not refer to any particular numbering scheme if there isn't one.
		CURRENT_AREA,
		// The user has increased the level or rank of their in-game character. This does not have to be an integer.
		CHARACTER_LEVEL,
		// Any other level-type progress that has a linear advancement.
		OTHER_SEQUENTIAL,
		// Any other level-type progress that doesn't exactly fit in the list above or that doesn't have a linear advancement.
		OTHER_NONSEQUENTIAL,
	}
}
