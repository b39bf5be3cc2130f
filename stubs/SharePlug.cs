// A plain stand-in for the phone's share plug-in, whose share sheet can't be had here:
// CallSharePlug only prints "Share".
using UnityEngine;

public class SharePlug : MonoBehaviour {
	void CallSharePlug () {
		print("Share");
	}
}
