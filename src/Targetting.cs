using UnityEngine;

/// <summary>
/// Points a homing missile at a random entry of enemyTargets when fired.
/// </summary>
public class Targetting : MonoBehaviour
{
    public HomingMissile homingMissile;
    public GameObject[] enemyTargets;
    public int n;

    public int randNum;
    public int randMax;

    // Start is called before the first frame update
    void Start()
    {

    }

    public void Fire()
    {
        // With an empty array the missile's current target stays unchanged.
        if(enemyTargets.Length > 0)
        {
            randMax = enemyTargets.Length;
            // Exclusive upper bound. For a length of 4 the index is 0–3.
            randNum = Random.Range(0, randMax);
            homingMissile.enemyTarget = enemyTargets[randNum];
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
