/*
 * Pushes rigidbodies hit by this object's particles, adding ten times each collision event's
 * velocity as force.
 */
using UnityEngine;

public class dhamka : MonoBehaviour {
	ParticleSystem.CollisionEvent[] collisionEvents = new ParticleSystem.CollisionEvent[16];
	void OnParticleCollision(GameObject other)
	{
		// The buffer grows to the safe size so every event fits, and is kept between calls.
		int safeLength = particleSystem.safeCollisionEventSize;
		if (collisionEvents.Length < safeLength)
			collisionEvents = new ParticleSystem.CollisionEvent[safeLength];
		
		int numCollisionEvents = particleSystem.GetCollisionEvents(other, collisionEvents);
		
		for (int i = 0; i < numCollisionEvents; i++)
			
		{
			if (other.rigidbody)
			{
				Vector3 force = collisionEvents[i].velocity * 10;
				other.rigidbody.AddForce(force);
			}
		}
	}
}
