namespace AnimationOrTween
{
	/// <summary>
	/// Direction to play the animation in.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		/// <summary>
		/// Toggle reverses whatever direction played last.
		/// </summary>
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What to do if the target game object is disabled when the event occurs:
	/// either ignore it and carry on, or enable it first and then carry on.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		/// <summary>
		/// Enables a disabled target before playing it.
		/// </summary>
		EnableThenPlay = 1,
	}

	/// <summary>
	/// What to do with the target game object after the animation completes.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches the Direction values it pairs with.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Which UI event starts the animation or tween.
	/// </summary>
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		/// <summary>
		/// True and False variants fire on one edge only.
		/// </summary>
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse
	}
}
