/*
 * Activates MissileGroup while this component is enabled and deactivates it when disabled.
 */
using UnityEngine;

public class MissileEnable : MonoBehaviour {
    public GameObject MissileGroup;

    void OnEnable() {
        MissileGroup.SetActive(true);

    }

    void OnDisable() {
        MissileGroup.SetActive(false);
    }
}
