/*
 * Holds a public fire rate and a private next-fire time, and defines no methods.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ChangeLanesMobile : MonoBehaviour {
	
	private float nextFire;
	public float fireRate;
}
