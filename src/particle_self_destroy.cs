/*
 * Each frame, schedules this component's game object for destruction one second later.
 */
using UnityEngine;

[System.Serializable]
public class particle_self_destroy : MonoBehaviour
{
	
	public void Start ()
	{}
	public void Update ()
	{
		Destroy(this.gameObject, 1.0f);
	}
}
