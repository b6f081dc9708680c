/*
 * Plays SoundFxManager's weapon2Fire when the animator enters this state and stops it on exit. The
 * SoundFxManager must sit on the animator's own GameObject, or GetComponent returns null.
 */
using UnityEngine;

public class Weapon2Sound : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.gameObject.GetComponent<SoundFxManager>().weapon2Fire.Play();
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.gameObject.GetComponent<SoundFxManager>().weapon2Fire.Stop();
    }

}
