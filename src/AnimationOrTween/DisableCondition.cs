namespace AnimationOrTween
{
	/// <summary>
	/// Condition on which to disable when a Disable Action is performed.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
