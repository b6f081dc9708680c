/*
 * GameManager's isWeaponTime flag lets only one weapon drop exist at a time. A drop that starts
 * while the flag is set clears it, shows its weapon, and after weaponTime seconds removes itself
 * and sets the flag again. Any other drop destroys itself at once.
 */
using UnityEngine;

public class EnemyDrop : MonoBehaviour
{
	public GameObject weapon;

	private Vector3 boundPosition;

	public GameManager gameManager;

	void Start ()
	{
		gameManager = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManager>();

		if (gameManager.isWeaponTime)
		{
			Invoke("WeaponEnable", gameManager.weaponTime);
			gameManager.isWeaponTime = false;
			weapon.gameObject.SetActive(true);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (gameObject.transform.position.x >= 25)
		{

			boundPosition = new Vector3 (25, transform.position.y, transform.position.z);
			// Each frame x eases back toward 25 by a share of the gap, so drops do not stay past
			// that bound.
			transform.position = Vector3.Lerp (transform.position, boundPosition, Time.deltaTime * 4);
		}
	}

	void WeaponEnable()
	{
		Destroy(gameObject);
		gameManager.isWeaponTime = true;
	}
}
