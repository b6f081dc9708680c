/*
 * Flies a reusable missile toward enemyTarget. FireMissile shows the mesh and moves the missile to
 * the player. It clears the old target and gives targetting a new list of every object tagged
 * Enemy. Then it calls targetting's Fire and sets the flight speed. Update moves the missile only
 * after it has fired and has a target; otherwise speed returns to defaultSpeed. Explode only hides
 * the mesh.
 */
using UnityEngine;

public class HomingMissile : MonoBehaviour {

    public GameObject enemyTarget;
    public Rigidbody missileRigidBody;
    public MeshRenderer meshRenderer;
    float speed;
    public bool hasFired = false;
    public bool hasTarget = false;
    float defaultSpeed;
    public Targetting targetting;
    public Transform playerPosition;
    public float fireSpeed = 10f;
    public float fireTorque = 5f;
    public float maxDistance = 100f;
    public float xDistance = 5f;

    // Use this for initialization
    void Start () {

	}
    public void FireMissile() {
        meshRenderer.enabled = true;
        enemyTarget = null;
        transform.position = playerPosition.position;
        targetting.enemyTargets = null;
        targetting.enemyTargets = GameObject.FindGameObjectsWithTag("Enemy");
        hasFired = true;
        targetting.Fire();
        speed = fireSpeed;
    }
    public void Explode() {
        meshRenderer.enabled = false;
    }

    void Update() {
        if (hasFired == true && enemyTarget != null) {
            // The missile flies at speed, fireSpeed once fired, units per second.
            if (transform.position.x >= enemyTarget.transform.position.x - xDistance) {
                // Reached only when the missile's x is no more than xDistance left of the
                // target's: with the target at x 20 and xDistance 5, a missile at x 16 moves and
                // one at x 14 stays put.
                transform.position = Vector3.MoveTowards(transform.position, enemyTarget.transform.position, speed * Time.deltaTime);
            }
            if (hasTarget == true) {
                var targetRotation = Quaternion.LookRotation(enemyTarget.transform.position - transform.position);


                missileRigidBody.MoveRotation(Quaternion.RotateTowards(transform.rotation, targetRotation, 0f));
            }
        }

        else {
            if (speed != defaultSpeed) {
                speed = defaultSpeed;
            }
        }
    }
}
