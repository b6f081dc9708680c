using UnityEngine;

public class EnemyMover : MonoBehaviour 
{
	public RoundMan roundMan;

	public float enemySpeed = 1;
	public float level1Time = 60;
	public float level2Time = 120;
	public float level3Time = 180;
	public float level4Time = 240;
	public float level5Time = 300;
	public bool flyIn = true;

	private bool speedBoost;
	private bool speedSlow;

	private void Start()
	{
		roundMan = GameObject.Find("GameManager").GetComponent<RoundMan>();
		enemySpeed = roundMan.speedMultiplier;
	}

	void Update () 
	{

		// Each flag lets the speed be copied only once, but the boost clears the return flag, so
		// one boost is always followed by one return to default; later changes are ignored.
		if (roundMan.speedMultiplier != roundMan.defSpeedMulti)
		{
			if (speedBoost == false)
			{

				enemySpeed = roundMan.speedMultiplier;
				speedBoost = true;
				speedSlow = false;
			}
		}
		else if (speedSlow == false)
		{

			enemySpeed = roundMan.speedMultiplier;
			speedSlow = true;
		}


		// Translate works in local space, so an enemy's rotation sets which way it travels along
		// the lane.
		transform.Translate(Vector3.left * Time.deltaTime * enemySpeed);
	}
}
