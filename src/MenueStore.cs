using UnityEngine;

/// <summary>
/// The store on the menu's own object; the main menu sets StoreBool to open it.
/// </summary>
public class MenueStore : MonoBehaviour {
	public bool StoreBool=false;
}
