using UnityEngine;

public class BombExplosionDestory : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Called every frame, but the first call's timer wins: the object goes five seconds after its first update.
		Destroy(gameObject,5.0f);
	}
}
