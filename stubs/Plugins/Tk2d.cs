// Stand-in for 2D Toolkit's tk2dSpriteAnimator, tk2dSpriteAnimationClip and tk2dSpriteCollectionData: blank clips played at their fps.
using System;
using UnityEngine;

/// <summary>A clip of the blank art: frameCount frames, played once at fps frames a second.</summary>
[Serializable]
public class tk2dSpriteAnimationClip
{
	internal const int frameCount = 10;

	public float fps = 30f;
}

/// <summary>
/// Plays its clip (the blank art has one: DefaultClip) frame by frame in Update; at the end of the
/// clip it stops and calls AnimationCompleted. oldFPS is the studio's field for the clip's own fps.
/// </summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
	readonly tk2dSpriteAnimationClip mClip = new tk2dSpriteAnimationClip();
	float mClipTime;
	bool mPlaying;

	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public float oldFPS;

	public tk2dSpriteAnimationClip DefaultClip { get { return mClip; } }

	public void Play() { PlayFromFrame(0); }

	public void PlayFromFrame(int frame)
	{
		mClipTime = Mathf.Clamp(frame, 0, tk2dSpriteAnimationClip.frameCount - 1);
		mPlaying = true;
	}

	public void Stop() { mPlaying = false; }

	public void StopAndResetFrame()
	{
		mPlaying = false;
		mClipTime = 0f;
	}

	void Update()
	{
		if (!mPlaying) return;
		mClipTime += Time.deltaTime * mClip.fps;
		if (mClipTime < tk2dSpriteAnimationClip.frameCount) return;
		mClipTime = tk2dSpriteAnimationClip.frameCount - 1;
		mPlaying = false;
		if (AnimationCompleted != null) AnimationCompleted(this, mClip);
	}
}

/// <summary>A sprite collection; the blank art has nothing in it.</summary>
public class tk2dSpriteCollectionData : MonoBehaviour
{
}
