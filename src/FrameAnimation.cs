/*
 * Animates a sprite sheet: the main texture is scaled to one cell of a rowCount by colCount grid,
 * and its offset steps through columns, then rows, at fps cells per second.
 */
using System;
using UnityEngine;

[Serializable]
public partial class FrameAnimation : MonoBehaviour
{
	public int rowCount;
	public int colCount;
	public float fps;
	public bool isLoop;
	bool isEnd;
	float curTime;
	float lastTime;
	int curCol;
	int curRow;

	public FrameAnimation()
	{
		rowCount = 1;
		colCount = 3;
		fps = 2;
		isLoop = true;
	}

	public virtual void Start()
	{
		this.renderer.material.SetTextureScale("_MainTex", new Vector2(1f / colCount, 1f / rowCount));

		this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0));
	}

	public virtual void Update()
	{
		if (isEnd)
			return;
		// Time accumulates only on frames that don't advance, so with fps 2 each cell shows for at
		// least half a second.
		if (curTime >= lastTime + 1f / fps)
		{
			curCol++;
			if (curCol >= colCount)
			{
				curCol = 0;
				curRow++;
				if (curRow >= rowCount)
				{
					if (!isLoop)
					{
						isEnd = true;
						return;
					}
					curRow = 0;
				}
			}

			this.renderer.material.SetTextureOffset("_MainTex", new Vector2(curCol * 1f / colCount, curRow * 1f / rowCount));

			lastTime = curTime;
		}
		else
			curTime += Time.deltaTime;
	}

	public virtual void Main()
	{
	}
}
