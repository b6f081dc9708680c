/*
 * Toggles a weapon wheel: ButtonSelect only raises a flag, and the next Update opens or closes the
 * wheel by showing or hiding three button images and three weapon images.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponSelect : MonoBehaviour
{
    public Image weapon1Button, weapon2Button, weapon3Button, weapon1, weapon2, weapon3, fakeButton1, fakeButton2;
    public bool isButtonSelected;
    public bool isOpen;

    void Start()
    {
    }

    public void ButtonSelect()
    {
        isButtonSelected = true;
    }

    private void Update()
    {
        // The flag is consumed once per frame, so several ButtonSelect calls within one frame
        // toggle the wheel only once.
        if (isButtonSelected == true)
        {
            if (isOpen == false)
            {
                OpenWheel();
            }
            else
            {
                CloseWheel();
            }
            isButtonSelected = false;
        }
    }

    private void OpenWheel()
    {
        isOpen = true;
        // Setting Image.enabled only stops or resumes drawing; the GameObjects stay active.
        weapon1Button.enabled = true;
        weapon2Button.enabled = true;
        weapon3Button.enabled = true;
        weapon1.enabled = true;
        weapon2.enabled = true;
        weapon3.enabled = true;
    }

    private void CloseWheel()
    {
        isOpen = false;
        weapon1Button.enabled = false;
        weapon2Button.enabled = false;
        weapon3Button.enabled = false;
        weapon1.enabled = false;
        weapon2.enabled = false;
        weapon3.enabled = false;
    }
}
