using UnityEngine;
using System.Collections;

public class Grenade : MonoBehaviour {
	public bool GrenadeBool=true;
	public GameObject BombExplosion;
	public int ExplosionWaite=2;
	public AudioClip ExplosionSound;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// The flag makes this run once, arming the destroy and the coroutine together.
		if(GrenadeBool){
		// The object is gone at 2.1 seconds, just after the explosion wait ends.
		Destroy(gameObject,2.1f);
			GrenadeBool=false;
			StartCoroutine(Explode());
		}
	}
	IEnumerator Explode()
	{
		// Waits ExplosionWaite seconds, two by default, before the explosion spawns.
		yield return new WaitForSeconds(ExplosionWaite);
		Instantiate(BombExplosion,transform.position,Quaternion.identity);
		
	}
	
	
}
