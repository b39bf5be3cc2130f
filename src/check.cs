using UnityEngine;

/// <summary>
/// Empty component; Start and Update have no bodies.
/// </summary>
public class check : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
