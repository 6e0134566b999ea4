// Stand-in for the NGUI user-interface library: a small working replacement of the parts the
// project's scripts call (widgets and their state, panels, sliders, sprite animation, the event
// camera and listener, drag and drop, position tweens, NGUITools), written from what they need.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class UIRect : MonoBehaviour
{
	/// <summary>The nearest UIRect above this one.</summary>
	public UIRect parent
	{
		get
		{
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				UIRect r = t.GetComponent<UIRect>();
				if (r != null) return r;
			}
			return null;
		}
	}
}

public class UIWidget : UIRect
{
	public int depth;
	public int width = 100;
	public int height = 100;

	public Vector2 localSize { get { return new Vector2(width, height); } }

	/// <summary>
	/// This stub's MakePixelPerfect does nothing; NGUI's own widget version snaps the widget to
	/// whole pixels.
	/// </summary>
	public virtual void MakePixelPerfect() { }

	public override string Show()
	{
		return GetType().Name + " depth " + depth + (enabled ? "" : " disabled");
	}
}

public class UIBasicSprite : UIWidget
{
	/// <summary>
	/// Only Simple exists here, while NGUI's sprites also offer Sliced, Tiled, Filled and Advanced
	/// types.
	/// </summary>
	public enum Type { Simple }

	public Type type = Type.Simple;
	float mFillAmount = 1f;

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }

	public override string Show()
	{
		return base.Show() + " fill " + fillAmount.ToString("0.###", CultureInfo.InvariantCulture);
	}
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	public override string Show()
	{
		return base.Show() + " sprite " + spriteName + (atlas == null ? "" : " atlas " + atlas.name);
	}
}

public class UITexture : UIBasicSprite { }

public class UILabel : UIWidget
{
	public string text = "";

	public override string Show() { return base.Show() + " text \"" + text + "\""; }
}

public class UIPanel : UIRect
{
	public Vector2 clipOffset;

	public override string Show() { return "UIPanel clipOffset " + clipOffset; }
}

/// <summary>A sprite atlas: the names of the sprites it holds.</summary>
public class UIAtlas : MonoBehaviour
{
	/// <summary>
	/// This stub atlas holds only sprite names. NGUI's atlas also carries each sprite's rectangle
	/// and a material.
	/// </summary>
	public List<string> spriteNames = new List<string>();
}

public class UISlider : MonoBehaviour
{
	float mValue;

	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }

	public override string Show() { return "UISlider value " + value.ToString("0.###", CultureInfo.InvariantCulture); }
}

/// <summary>Steps its sprite through the atlas's names that start with the prefix.</summary>
public class UISpriteAnimation : MonoBehaviour
{
	protected int mFPS = 30;
	protected string mPrefix = "";
	protected bool mLoop = true;
	protected bool mSnap = true;
	protected UISprite mSprite;
	protected float mDelta;
	protected int mIndex;
	protected bool mActive = true;
	protected List<string> mSpriteNames = new List<string>();

	public int framesPerSecond { get { return mFPS; } set { mFPS = value; } }
	public string namePrefix { get { return mPrefix; } set { mPrefix = value; RebuildSpriteList(); } }
	public bool loop { get { return mLoop; } set { mLoop = value; } }

	protected virtual void Start() { RebuildSpriteList(); }

	protected virtual void Update()
	{
		if (!mActive || mSpriteNames.Count < 2 || mFPS <= 0) return;
		mDelta += Time.deltaTime;
		float rate = 1f / mFPS;
		while (mActive && mDelta > rate)
		{
			mDelta -= rate;
			mIndex++;
			if (mIndex >= mSpriteNames.Count)
			{
				mIndex = 0;
				mActive = mLoop;
			}
			if (mActive) mSprite.spriteName = mSpriteNames[mIndex];
		}
	}

	void RebuildSpriteList()
	{
		if (mSprite == null) mSprite = GetComponent<UISprite>();
		mSpriteNames.Clear();
		if (mSprite == null || mSprite.atlas == null) return;
		foreach (string n in mSprite.atlas.spriteNames)
			if (string.IsNullOrEmpty(mPrefix) || n.StartsWith(mPrefix)) mSpriteNames.Add(n);
		mSpriteNames.Sort(System.StringComparer.Ordinal);
	}

	/// <summary>Restarts the animation from its first frame.</summary>
	public void Play()
	{
		mActive = true;
		mIndex = 0;
		mDelta = 0;
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

/// <summary>Turns the host's pointer into NGUI events on the top collider under it.</summary>
public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public GameObject pressed;
		public GameObject dragged;
		public Vector2 totalDelta;
		public bool dragStarted;
	}

	public static MouseOrTouch currentTouch;
	public static GameObject hoveredObject;
	const float dragThreshold = 5f;

	void OnEnable() { Engine.inputHandlers.Add(Process); }
	void OnDisable() { Engine.inputHandlers.Remove(Process); }

	void Process()
	{
		if (Engine.inputHandlers.IndexOf(Process) > 0) return;
		Vector2 pos = Input.mousePosition;
		if (Input.GetMouseButtonDown(0))
		{
			hoveredObject = ObjectAt(pos);
			currentTouch = new MouseOrTouch { pressed = hoveredObject };
			Notify(currentTouch.pressed, "OnPress", true);
			return;
		}
		if (currentTouch == null || !Input.GetMouseButton(0)) return;
		Touch touch = Input.GetTouch(0);
		currentTouch.totalDelta += touch.deltaPosition;
		if (touch.phase == TouchPhase.Moved)
		{
			hoveredObject = ObjectAt(pos);
			if (!currentTouch.dragStarted && currentTouch.totalDelta.magnitude > dragThreshold)
			{
				currentTouch.dragStarted = true;
				currentTouch.dragged = currentTouch.pressed;
				Notify(currentTouch.dragged, "OnDragStart", null);
			}
			if (currentTouch.dragStarted) Notify(currentTouch.dragged, "OnDrag", touch.deltaPosition);
		}
		if (Input.GetMouseButtonUp(0))
		{
			hoveredObject = ObjectAt(pos);
			MouseOrTouch touchDone = currentTouch;
			if (touchDone.dragStarted)
			{
				Notify(touchDone.dragged, "OnDragEnd", null);
				Notify(hoveredObject, "OnDrop", touchDone.dragged);
			}
			Notify(touchDone.pressed, "OnPress", false);
			if (!touchDone.dragStarted && hoveredObject == touchDone.pressed) Notify(touchDone.pressed, "OnClick", null);
			currentTouch = null;
		}
	}

	static void Notify(GameObject go, string message, object value)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>The object of the highest widget depth whose collider lies under the screen point.</summary>
	public GameObject ObjectAt(Vector2 screen)
	{
		Camera cam = GetComponent<Camera>();
		GameObject best = null;
		int bestDepth = int.MinValue;
		foreach (BoxCollider box in Engine.CollidersAt(cam.ScreenToWorldPoint(new Vector3(screen.x, screen.y, 0))))
		{
			int depth = 0;
			for (Transform t = box.transform; t != null; t = t.parent)
			{
				UIWidget w = t.GetComponent<UIWidget>();
				if (w != null) { depth = w.depth; break; }
			}
			if (best == null || depth >= bestDepth) { best = box.gameObject; bestDepth = depth; }
		}
		return best;
	}
}

/// <summary>Carries itself with the pointer while dragged and is told the surface under it on release.</summary>
public class UIDragDropItem : MonoBehaviour
{
	public enum Restriction { None, Vertical }

	public Restriction restriction = Restriction.None;
	protected int mTouchID = int.MinValue;

	/// <summary>Records the touch and turns the collider off, so the surface under the item is what it drops on.</summary>
	protected virtual void OnDragStart()
	{
		if (!enabled || mTouchID != int.MinValue) return;
		mTouchID = 0;
		collider.enabled = false;
	}

	protected virtual void OnDrag(Vector2 delta)
	{
		if (mTouchID == int.MinValue) return;
		Vector3 world = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
		transform.position = new Vector3(world.x, world.y, transform.position.z);
	}

	protected virtual void OnDragEnd()
	{
		if (mTouchID == int.MinValue) return;
		mTouchID = int.MinValue;
		OnDragDropRelease(UICamera.hoveredObject);
	}

	protected virtual void OnDragDropRelease(GameObject surface) { collider.enabled = true; }
}

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback mCallback;

	public EventDelegate(Callback callback) { mCallback = callback; }

	public static void Add(List<EventDelegate> list, Callback callback) { list.Add(new EventDelegate(callback)); }

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray()) d.mCallback();
	}
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float mFactor;

	protected abstract void Sample(float factor);

	void Update()
	{
		mFactor = duration > 0 ? Mathf.Clamp01(mFactor + Time.deltaTime / duration) : 1f;
		Sample(mFactor);
		if (mFactor < 1f) return;
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	/// <summary>Puts the tween back at its beginning; a finished (disabled) tween stays stopped.</summary>
	public void ResetToBeginning()
	{
		mFactor = 0;
		Sample(0);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

/// <summary>Only declared by the scripts, never added or played.</summary>
public class TweenAlpha : MonoBehaviour { }

public static class NGUITools
{
	/// <summary>Copies the prefab under the parent at local zero, no rotation and scale one.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		// Unlike NGUI's AddChild, which also gives the copy its parent's layer, this stub leaves
		// the layer as the prefab had it.
		GameObject go = (GameObject)Object.Instantiate(prefab);
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		return go;
	}

	/// <summary>A random int from min to max, both included.</summary>
	public static int RandomRange(int min, int max)
	{
		return min == max ? min : Random.Range(min, max + 1);
	}
}
