using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Playback direction -- forward, reverse, or toggle.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Condition used on animation-activated tweens to decide whether the tween should be disabled or not.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The tween will be disabled after the reverse animation finishes playing.
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// The tween is never disabled.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// The tween will be disabled after the forward animation finishes
		/// </summary>

		DisableAfterForward = 1,
	}

	/// <summary>
	/// Condition used on animation-activated tweens to decide what to do when the tween is disabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Nothing will happen -- the object will continue to animate.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// The object will be re-enabled
		/// </summary>

		EnableThenPlay = 1,

		/// <summary>
		/// The animated objects will be enabled regardless of whether they are active or not.
		/// </summary>

		IgnoreDisabledState = 2,
	}
    /// <summary>
	/// Tween -- trigger info -- whether it's triggered via via OnClick, OnHover or anything else.
	/// </summary>

	public enum Trigger
	{
		OnClick = 0,
		OnHover = 1,
		OnPress = 2,
		OnHoverTrue = 3,
		OnHoverFalse = 4,
		OnPressTrue = 5,
		OnPressFalse = 6,
		OnActivate = 7,
		OnActivateTrue = 8,
		OnActivateFalse = 9,
		OnDoubleClick = 10,
		OnSelect = 11,
		OnSelectTrue = 12,
		OnSelectFalse = 13,
	}
}
