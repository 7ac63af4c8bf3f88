using UnityEngine;

[System.Serializable]
public class rocket : MonoBehaviour
{
	public Transform explosionPrefab;
	
	public Transform haha;
	
	public void OnCollisionEnter (Collision collision)
	{
		// Create an explosion at the contact point of the two colliders
		var contact = collision.contacts[0];
		// Turns the prefab's up axis to match the surface normal at impact.
		var rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
		var pos = contact.point;
		haha = (Transform)Instantiate(explosionPrefab, pos, rot);
		// The prefab must carry a ParticleEmitter.
		haha.GetComponent<ParticleEmitter>().Emit();
		Destroy(this.gameObject);
		
	}
}
