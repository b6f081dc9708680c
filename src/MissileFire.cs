/*
 * While the pool's weaponEnabled is 4, fires the homing missiles in turn on a timer, first after
 * fireRate seconds and then every repeatRate; any other weapon cancels the timer.
 */
using UnityEngine;

public class MissileFire : MonoBehaviour {

    public float fireRate = 0.5f;
    public float repeatRate = 0.5f;
    public ObjectPool objectPool;
    public bool isRepeating = false;
    public GameObject[] homingMissiles;
    public int n;
    public SoundFxManager soundMan;
    public int maxMissiles = 9;

    void Update () {

        if (objectPool.weaponEnabled == 4) {
            if (isRepeating == false) {
                InvokeRepeating("IsFiring", fireRate, repeatRate);
                isRepeating = true;
            }
        }
        else if (isRepeating == true) {
            CancelInvoke("IsFiring");
            isRepeating = false;
        }
    }
    void IsFiring() {


        // n runs from 0 up to maxMissiles, so the array needs maxMissiles + 1 entries: with 9, the
        // ninth call uses index 8, the tenth uses index 9 and sets n back to 0.
        if (n < maxMissiles) {

            homingMissiles[n].GetComponent<HomingMissile>().FireMissile();
            n++;
        }
        else {

            homingMissiles[n].GetComponent<HomingMissile>().FireMissile();
            n = 0;
        }
    }
}
