/*
 * Carries the error message of an ad that failed to load.
 */
namespace GoogleMobileAds.Api
{
	using System;

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}
}
