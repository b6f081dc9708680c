/*
 * Removes its own game object two seconds after it starts.
 */
using UnityEngine;

public class DestroyGUI : MonoBehaviour {

    // Use this for initialization
    void Start () {
        Invoke("Destroy", 2.0f);
    }
    void Destroy()
    {
        Destroy(this.gameObject);
    }

}
