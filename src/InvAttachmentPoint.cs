using UnityEngine;

/// <summary>
/// Attachment points are used to give the equipped items the ability to customize the character.
/// For example: attaching a sword to a specific arm of your character.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	/// <summary>
	/// The slot this attachment point will respond to when attaching items.
	/// No particular reason for this, other than for equipment screens if you want to automate the process.
	/// </summary>

	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Calling again with the same prefab returns the existing child without rebuilding it. A new
	/// or null prefab destroys the current child first.
	/// </summary>
	public GameObject Attach (GameObject prefab)
	{
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = Instantiate(mPrefab, t.position, t.rotation) as GameObject;
				Transform ct = mChild.transform;
				ct.parent = t;
				// The child is reset to the point's local origin, rotation and unit scale, so it
				// sits exactly on the attachment point.
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
