using UnityEngine;

public class DestroyZombieNewDeath : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Called every frame, but the first call's timer wins: the object goes four seconds after its first update.
		Destroy(this.gameObject,4.0f);
	}
}
