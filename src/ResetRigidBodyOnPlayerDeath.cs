using UnityEngine;

/// <summary>
/// Puts a physics object back where it started when the player respawns.
/// </summary>
public class ResetRigidBodyOnPlayerDeath : MonoBehaviour
{
	Vector3 startPosition;
	Quaternion startRotation;

	void Start()
	{
		startPosition = transform.position;
		startRotation = transform.rotation;
	}

	public void ResetTransition()
	{
		transform.position = startPosition;
		transform.rotation = startRotation;
		Rigidbody rb = GetComponent<Rigidbody>();
		rb.velocity = Vector3.zero;
		rb.angularVelocity = Vector3.zero;
	}
}
