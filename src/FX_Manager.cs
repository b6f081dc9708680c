/*
 * Copies the three effect prefabs set in the inspector into static fields at Start, so other code
 * can reach them without a reference.
 */
using UnityEngine;

public class FX_Manager : MonoBehaviour {
    public GameObject sparks;
    public GameObject explosion;
    public GameObject bossExplosion;
    public static GameObject sparksFX;
    public static GameObject explosionFX;
    public static GameObject bossExplosionFX;

    void Start() {
        sparksFX = sparks;
        explosionFX = explosion;
        bossExplosionFX = bossExplosion;
    }
}
