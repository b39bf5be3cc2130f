using UnityEngine;


	

/// <summary>
/// Unity has no OnUpdate callback, so this method is never called by the engine.
/// </summary>
public class jan : MonoBehaviour {

	void OnUpdate () {

		print("jan");
	}
	
}
