/*
 * Holds shared weapon and enemy state. weaponEnabled names the active weapon, and Player and
 * MissileFire compare it with 1 to 4. There are seven pairs of live and dead enemy arrays, each
 * array with its own max count and its own static index. Start only creates the empty target
 * dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool : MonoBehaviour {
    public int weaponEnabled = 1;
    public bool isWeapon2Slotted;
    public bool isWeapon3Slotted;
    public bool isWeapon4Slotted;
    /// <summary>
    /// Null until Start runs, so anything that adds to it earlier fails; keys are game objects, so
    /// each object maps to at most one Transform.
    /// </summary>
    public Dictionary<GameObject, Transform> enemyTargetList;

    public int enemyMaxNumber = 5;
    public int enemy2MaxNumber = 5;
    public int enemy3MaxNumber = 5;
    public int enemy4MaxNumber = 5;
    public int enemy5MaxNumber = 5;
    public int enemy6MaxNumber = 5;
    public int enemy7MaxNumber = 5;

    public int deadEnemyMaxNumber = 5;
    public int deadEnemy2MaxNumber = 5;
    public int deadEnemy3MaxNumber = 5;
    public int deadEnemy4MaxNumber = 5;
    public int deadEnemy5MaxNumber = 5;
    public int deadEnemy6MaxNumber = 5;
    public int deadEnemy7MaxNumber = 5;

    public GameObject[] enemy1List;
    public GameObject[] enemy2List;
    public GameObject[] enemy3List;
    public GameObject[] enemy4List;
    public GameObject[] enemy5List;
    public GameObject[] enemy6List;
    public GameObject[] enemy7List;

    /// <summary>
    /// These indexes are static, so every ObjectPool shares one copy, and the values remain after a
    /// scene load.
    /// </summary>
    public static int n;
    public static int n2;
    public static int n3;
    public static int n4;
    public static int n5;
    public static int n6;
    public static int n7;

    public GameObject[] deadEnemy1List;
    public GameObject[] deadEnemy2List;
    public GameObject[] deadEnemy3List;
    public GameObject[] deadEnemy4List;
    public GameObject[] deadEnemy5List;
    public GameObject[] deadEnemy6List;
    public GameObject[] deadEnemy7List;

    public static int nd;
    public static int n2d;
    public static int n3d;
    public static int n4d;
    public static int n5d;
    public static int n6d;
    public static int n7d;

    public SoundFxManager soundFxManager;

    // Use this for initialization
    void Start()
    {
        enemyTargetList = new Dictionary<GameObject, Transform>();
    }

    // Update is called once per frame
    void Update () {
	
	}
}
