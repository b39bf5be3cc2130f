/*
 * Prints the word jan to the console on every frame.
 */
using UnityEngine;


	

public class jan : MonoBehaviour {

	void Update () {

		print("jan");
	}
	
}
