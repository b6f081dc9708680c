using UnityEngine;

/// <summary>
/// Two objects show on/off states. Each handler activates exactly one of them so both are never
/// shown together.
/// </summary>
public class ShadowToggleSwitch : MonoBehaviour
{
    public GameObject toggleOn;
    public GameObject toggleOff;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void ShadowsOn()
    {
        toggleOn.SetActive(true);
        toggleOff.SetActive(false);
    }

    public void ShadowsOff()
    {
        toggleOn.SetActive(false);
        toggleOff.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
