namespace AnimationOrTween
{
	/// <summary>
	/// The method of enabling which triggers the tween.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	}
}
