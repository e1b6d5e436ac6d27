namespace ChartboostSDK
{
	/// <summary>
	/// Reasons a click on an ad could not be handled.
	/// </summary>
	public enum CBClickError
	{
		// The uri to be opened was invalid.
		UriInvalid,
		//No application can handle the opening of the specified uri. Possibly the sdk user did not specify a UriRegex handle.
		UriUnrecognized,
		//The user has failed an age gate when trying to click on this interstitial. No links should be opened in this case.
		AgeGateFailure,
		//An internal error prevented the CTA from being handled
		Internal
	}
}
