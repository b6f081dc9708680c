/*
 * Holds an editable level number for an enemy, 1 by default.
 */
using UnityEngine;

public class EnemyLevel : MonoBehaviour {

    public int enemyLevel = 1;
}
