/*
 * Exercises the gameplay scripts one at a time. The constructor resets the host and HeadShoot's
 * static shape values. Each test then advances 0.02-second frames with Host.Run and checks the
 * outcome in one of four places: timing through GameObject.Find, physics through Rigidbody.force,
 * collider shape through BoxCollider fields, and logging through captured console output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test builds the object as its prefab would and drives it with the stand-in's frame loop.
public class GameplayTests {
	/// <summary>
	/// xUnit makes a new instance for every test, so this runs before each one; the HeadShoot
	/// statics outlive a test and must be put back, because the first ChangeColliderInfo1 call
	/// expects exactly these values.
	/// </summary>
	public GameplayTests () {
		Host.Reset();
		HeadShoot.CenterX = HeadShoot.CenterZ = 0;
		HeadShoot.CenterY = 0.42f;
		HeadShoot.SizeX = 0.3f;
		HeadShoot.SizeY = 0.64f;
		HeadShoot.SizeZ = 0.5f;
	}

	[Fact]
	public void GrenadeExplodesAtItsPositionAfterItsWaitThenGoes () {
		GameObject grenade = new GameObject("Grenade");
		(grenade.GetComponent(typeof(Transform)) as Transform).position = new Vector3(1, 2, 3);
		grenade.AddComponent<Grenade>().BombExplosion = new GameObject("Explosion", true);
		// 1.9 s is 95 frames and still short of the explosion; the next 0.16 s (8 frames, to 2.06
		// s) passes it, so the grenade's wait falls between those two points.
		Host.Run(1.9f);
		Assert.Null(GameObject.Find("Explosion(Clone)"));
		Host.Run(0.16f);
		GameObject explosion = GameObject.Find("Explosion(Clone)");
		Assert.Equal(new Vector3(1, 2, 3), (explosion.GetComponent(typeof(Transform)) as Transform).position);
		Assert.NotNull(GameObject.Find("Grenade"));
		// The grenade is still found just after the explosion and is gone within 5 more frames.
		Host.Run(0.1f);
		Assert.Null(GameObject.Find("Grenade"));
	}

	[Fact]
	public void ExplosionGoesAfterFiveSecondsAndDeadZombieAfterFour () {
		new GameObject("Explosion").AddComponent<BombExplosionDestory>();
		new GameObject("Zombie").AddComponent<DestroyZombieNewDeath>();
		// 3.9 s then 0.2 s places the four-second mark between the two checks; the extra second,
		// to 5.1 s, covers the explosion's five.
		Host.Run(3.9f);
		Assert.NotNull(GameObject.Find("Zombie"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("Zombie"));
		Assert.NotNull(GameObject.Find("Explosion"));
		Host.Run(1);
		Assert.Null(GameObject.Find("Explosion"));
	}

	[Fact]
	public void HeadShrinksToATriggerAndGetsItsSavedOrDefaultShapeBack () {
		GameObject head = new GameObject("Head");
		BoxCollider box = head.AddComponent<BoxCollider>();
		head.AddComponent<HeadShoot>();
		// Called before any change, so it shows the shape taken from the statics set in the
		// constructor.
		head.SendMessage("ChangeColliderInfo1");
		Assert.Equal((new Vector3(0, 0.42f, 0), new Vector3(0.3f, 0.64f, 0.5f)), (box.center, box.size));
		box.center = new Vector3(0, 0.5f, 0.1f);
		box.size = new Vector3(0.2f, 0.6f, 0.4f);
		box.isTrigger = false;
		// The shape set just above is what ChangeColliderInfo1 must bring back after this call
		// makes the box a zero-sized trigger.
		head.SendMessage("ChangeColliderInfo");
		Assert.True(box.isTrigger);
		Assert.Equal((new Vector3(0, 0, 0), new Vector3(0, 0, 0)), (box.center, box.size));
		head.SendMessage("ChangeColliderInfo1");
		Assert.Equal((new Vector3(0, 0.5f, 0.1f), new Vector3(0.2f, 0.6f, 0.4f)), (box.center, box.size));
	}

	[Fact]
	public void ParticleHitsPushRigidbodiesByTenTimesTheirVelocity () {
		GameObject blast = new GameObject("Blast");
		ParticleSystem particles = blast.AddComponent<ParticleSystem>();
		blast.AddComponent<dhamka>();
		GameObject crate = new GameObject("Crate");
		Rigidbody body = crate.AddComponent<Rigidbody>();
		ParticleSystem.CollisionEvent hit = new ParticleSystem.CollisionEvent { velocity = new Vector3(0, 0, 2) };
		// More hits than dhamka's 16-slot buffer, and a wall with no Rigidbody.
		particles.collisions[crate] = Enumerable.Repeat(hit, 20).ToArray();
		particles.collisions[new GameObject("Wall")] = new[] { hit };
		// One frame: the crate's 20 hits of z velocity 2, each pushed ten-fold, sum to 400, while
		// the wall without a Rigidbody must be passed over without failing.
		Host.Run(Time.deltaTime);
		Assert.Equal(new Vector3(0, 0, 400), body.force);
	}

	[Fact]
	public void JanPrintsEveryFrame () {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		new GameObject("Debug").AddComponent<jan>();
		// 0.04 s is two frames, hence two lines.
		Host.Run(0.04f);
		Assert.Equal("jan\njan\n", output.ToString());
	}
}
