/*
 * Mirrors this component's enabled state into the Animator's isDead flag: enabling sets it true
 * and disabling sets it false.
 */
using UnityEngine;

public class Dissolve : MonoBehaviour {
    public Animator anim;
    public bool isDead = false;

    void OnEnable() {
        anim = this.gameObject.GetComponent<Animator>();
        anim.SetBool("isDead", true);
        isDead = true;
    }

    void OnDisable() {
        anim = this.gameObject.GetComponent<Animator>();
        anim.SetBool("isDead", false);
    }
}
