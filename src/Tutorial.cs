/*
 * Runs the tutorial in two waves. The front mover runs until the count of dead front enemies
 * reaches frontEnemies.Length; then it is disabled and the back mover runs until every back enemy
 * is counted, at which point tutFail.TutorialComplete is called. Each death is read from
 * Dissolve.isDead, which is reset to false so that one death counts once.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public TutFail tutFail;
    public EnemyMover moverFront;
    public EnemyMover moverBack;
    public GameObject[] frontEnemies;
    public GameObject[] backEnemies;
    public bool frontSwitch = false;
    public bool backSwitch = false;

    public int enemyFrontInt = 0;
    public int enemyBackInt = 0;


    // Start is called before the first frame update
    void Start()
    {
        moverFront.enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(!frontSwitch)
        {
            moverFront.enemySpeed = 2.0f;
            foreach (GameObject enemy in frontEnemies)
            {
                if(enemy.GetComponentInChildren<Dissolve>() != null)
                {
                    if (enemy.GetComponentInChildren<Dissolve>().isDead == true)
                    {
                        enemyFrontInt++;
                        enemy.GetComponentInChildren<Dissolve>().isDead = false;
                    }
                }

            }
            // The count must equal the array length exactly. For example, three front enemies that
            // die once each give 3, and the wave switches. If an enemy's isDead is set again, that
            // enemy counts again.
            if (enemyFrontInt == frontEnemies.Length)
            {
                frontSwitch = true;
            }
        }

        else
        {
            moverFront.enabled = false;
            moverBack.enabled = true;

            if(!backSwitch)
            {
                moverBack.enemySpeed = 2.5f;
                foreach (GameObject enemy in backEnemies)
                {
                    if (enemy.GetComponentInChildren<Dissolve>() != null)
                    {
                        if (enemy.GetComponentInChildren<Dissolve>().isDead == true)
                        {
                            enemyBackInt++;
                            enemy.GetComponentInChildren<Dissolve>().isDead = false;
                        }
                    }
                }
                if (enemyBackInt == backEnemies.Length)
                {
                    backSwitch = true;
                    moverBack.enabled = false;

                    // backSwitch stops this branch, so TutorialComplete is called once.
                    tutFail.TutorialComplete();
                }
            }
        }
    }
}
