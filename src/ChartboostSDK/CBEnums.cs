namespace ChartboostSDK
{
	/// <summary>
	/// Enumerable representing eligible levels for Chartboost level impressions.
	/// </summary>
	public enum CBLevelType
	{
        /// <summary>
        /// Indicates the highest level reached by a user.
        /// </summary>
		HIGHEST_LEVEL_REACHED = 1,

        /// <summary>
        /// Indicates the current area or zone that a user is in.
        /// </summary>
        CURRENT_AREA = 2,

        /// <summary>
        /// Indicates the character's current level.
        /// </summary>
        CHARACTER_LEVEL = 3,

        /// <summary>
        /// Indicates some other sequential level (i.e. level 32 in a chain of levels).
        /// </summary>
        OTHER_SEQUENTIAL = 4,

        /// <summary>
        /// Indicates a non-sequential level (i.e. combat level 24).
        /// </summary>
        OTHER_NONSEQUENTIAL = 5
	}

	/// <summary>
	/// Enumerable representing eligible ways for Chartboost impression clicked error.
	/// </summary>
	public enum CBClickError
	{
        /// <summary>
        /// Indicates that a URI is invalid.
        /// </summary>
		UriInvalid = 0,

        /// <summary>
        /// Indicates that a URI is unrecognized or unsupported.
        /// </summary>
        UriUnrecognized = 1,

        /// <summary>
        /// Indicates that a user has failed to pass an age gate.
        /// </summary>
        AgeGateFailure = 2,

        /// <summary>
        /// Indicates an internal problem with the Chartboost SDK.
        /// </summary>
        Internal = 3
	}

    /// <summary>
    /// Enumerable representing different ways to interact with the iPhone X SafeArea (applicable only to iPhone X).
    /// </summary>
    /// <remarks>
    /// Gives clients the control to adjust how the CB UI respects the iPhoneX SafeArea — ignoring any buttons on the side of the notch,
    /// respecting the buttons but not the curved edges, or respecting the entirety of the curved edges.
    /// </remarks>
    public enum CBStatusBarBehavior
    {
        /// <summary>
        /// Indicates to not ignore anything and render the ad content under the statu bar and other iPhoneX elements.
        /// </summary>
        Ignore = 0,

        /// <summary>
        /// Indicates to respect the iPhone X safe area for the horizontal buttons on either side of the notch.
        /// </summary>
        RespectButtons = 1,

        /// <summary>
        /// Indicates to respect the iPhone X safe area and not render the content under any part.
        /// </summary>
        Respect = 2
    }
}
