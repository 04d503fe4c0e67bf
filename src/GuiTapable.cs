using UnityEngine;

/// <summary>
/// Counts a touch as a hit when its screen position falls on this object's GUI texture.
/// </summary>
public class GuiTapable : Tapable
{
	protected override bool IsHit(Touch touch)
	{
		return guiTexture.HitTest(new Vector3(touch.position.x, touch.position.y));
	}
}
