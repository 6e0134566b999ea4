// Stand-in for 2D Toolkit's sprite animator: Play, Play(clip) and Stop keep the current clip and
// whether it plays, so they can be shown. There is no art or frame timing here.
using UnityEngine;

public class tk2dSpriteAnimationClip
{
	public string name;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string defaultClipName;
	tk2dSpriteAnimationClip mCurrent;
	bool mPlaying;

	public tk2dSpriteAnimationClip CurrentClip { get { return mCurrent; } }
	public bool Playing { get { return mPlaying; } }

	public void Play() { Play(mCurrent != null ? mCurrent.name : defaultClipName); }

	public void Play(string name)
	{
		mCurrent = new tk2dSpriteAnimationClip { name = name };
		mPlaying = true;
	}

	public void Stop() { mPlaying = false; }

	public override string Show()
	{
		return "animator clip " + (mCurrent == null ? "-" : mCurrent.name) + (mPlaying ? " playing" : " stopped");
	}
}
