/*
 * One-shot NGUI sprite animation for an answer bubble, run at 10 frames per second. After the last
 * frame it stops, jumps off screen to x −2072 and shows its first frame again, ready for the next
 * Play.
 */
using UnityEngine;

public class BubbleAnimation : UISpriteAnimation {

	// Use this for initialization
	void Start () {

		mPrefix = "s_3_paopao_000";
		mLoop = false;
		mSnap = true;
		mFPS = 10;
		base.Start();
	}
	

	// Update is called once per frame
	void Update () {

		if (mActive && mSpriteNames.Count > 1 && Application.isPlaying && mFPS > 0)
		{
			mDelta += Time.deltaTime;
			float rate = 1f / mFPS;

			// At 10 fps the rate is 0.1 s, and leftover time carries over, so at most one frame
			// advances per Update.
			if (rate < mDelta)
			{
				mDelta = (rate > 0f) ? mDelta - rate : 0f;
				
				if (++mIndex >= mSpriteNames.Count)
				{
					mIndex = 0;
					mActive = mLoop;
					AnimationEndCall();
				}

				if (mActive)
				{
					mSprite.spriteName = mSpriteNames[mIndex];
					if (mSnap) mSprite.MakePixelPerfect();
				}
			}
		}
	
	}

	void AnimationEndCall()
	{
		transform.localPosition = new Vector3(-2072, 0, 0);
		mSprite.spriteName = mSpriteNames[0];
		mSprite.MakePixelPerfect();
	}
}
