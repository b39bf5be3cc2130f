using UnityEngine;

public class BombExplosionDestory : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame reschedules destruction; the object goes five seconds after the last call.
		Destroy(gameObject,5.0f);
	}
}
