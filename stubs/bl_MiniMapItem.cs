// Stand-in for the minimap add-on's item (bl_MiniMapItem): HideItem hides the item's minimap icon, kept as its state.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour {
	public bool hidden;

	public void HideItem() {
		hidden = true;
	}
}
