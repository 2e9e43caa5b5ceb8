/*
 * Coroutine helpers that wait until a legacy Animation stops playing, optionally after
 * cross-fading to a named clip first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class AnimationExtensions
{
	public static IEnumerator WhilePlaying(this Animation animation)
	{
		do
		{
			yield return null;
		} while (animation.isPlaying);
	}
	public static IEnumerator WhilePlaying(this Animation animation,string animationName)
	{
		animation.CrossFade(animationName);
		yield return WhilePlaying(animation);
	}
}
