using UnityEngine;

public class DestroyZombieNewDeath : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Called every frame, so the four second timer keeps being rescheduled.
		Destroy(this.gameObject,4.0f);
	}
}
