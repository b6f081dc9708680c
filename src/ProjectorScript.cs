/*
 * Enables the Projector on this object while the parent's MeshRenderer is visible to some camera
 * and disables it otherwise, changing the flag only when it differs.
 */
using UnityEngine;

public class ProjectorScript : MonoBehaviour {
    public Projector blobProjector;
    public MeshRenderer meshRenderer;

    // Use this for initialization
    void Start()
    {
        blobProjector = this.gameObject.GetComponent<Projector>();
        meshRenderer = this.gameObject.transform.parent.gameObject.GetComponent<MeshRenderer>();
    }

    // Update is called once per frame
    void Update () {
        if (meshRenderer.isVisible) {
            if(blobProjector.enabled != true) {
                blobProjector.enabled = true;
            }
        }
        else if(blobProjector.enabled == true) {
            blobProjector.enabled = false;
        }
	}
}
