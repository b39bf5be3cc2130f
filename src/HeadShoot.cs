/*
 * Lets a box collider be collapsed and later restored: one method saves its center and size into
 * static fields and shrinks it to zero, and the other writes the saved values back, both leaving
 * it a trigger.
 */
using UnityEngine;

public class HeadShoot : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares one saved box: a restore uses the collider saved last, or
	/// these defaults if none was.
	/// </summary>
	public static float CenterX;
	public static float CenterY=0.42f;
	public static float CenterZ;
	public static float SizeX=0.3f;
	public static float SizeY=0.64f;
	public static float SizeZ=0.5f;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	public void ChangeColliderInfo()
	{
		BoxCollider _boxCollider=GetComponent(typeof(BoxCollider)) as BoxCollider;
		CenterX=_boxCollider.center.x;
		CenterY=_boxCollider.center.y;
		CenterZ=_boxCollider.center.z;
		SizeX=_boxCollider.size.x;
		SizeY=_boxCollider.size.y;
		SizeZ=_boxCollider.size.z;
		_boxCollider.isTrigger=true;
		_boxCollider.center=new Vector3(0,0,0);
		_boxCollider.size=new Vector3(0,0,0);
	}
	public void ChangeColliderInfo1()
	{
		BoxCollider _boxCollider=GetComponent(typeof(BoxCollider)) as BoxCollider;
		_boxCollider.center=new Vector3(CenterX,CenterY,CenterZ);
		_boxCollider.size=new Vector3(SizeX,SizeY,SizeZ);
		_boxCollider.isTrigger=true;
	}
}
