using UnityEngine;

public class Panels : MonoBehaviour {
    public GameObject hsPanel;
    public GameObject mainPanel;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
