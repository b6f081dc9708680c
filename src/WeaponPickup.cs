/*
 * Tracks which of four weapons is active, shows it in the UI, and times out the pickup weapons.
 * Triggers tagged weapon_l2, weapon_l3 or weapon_l4 unlock that weapon's button and tint its
 * icons. The EnableWeaponN methods swap the active weapon object, record its number in
 * objectPool.weaponEnabled, and start or cancel the matching DeactivateN timer. When that timer
 * fires it greys the slot again and falls back to weapon 1. Setting powerBoost pins weapon 3 by
 * redirecting EnableWeapon1 to it, and Update clears soundFxManager.weaponSwitch once the current
 * weapon's fire sound has stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class WeaponPickup : MonoBehaviour
{

    public GameObject weapon1;
    public GameObject weapon2;
    public GameObject weapon3;
    public GameObject weapon4;
    public ObjectPool objectPool;
    public GameObject weaponSlot1;
    public GameObject weaponSlot2;
    public GameObject weaponSlot3;
    public GameObject weaponSlot4;
    public Button weaponButton1, weaponButton2, weaponButton3, weaponButton4;
    public Image weaponImage1,weaponImage2, weaponImage3, weaponImage4;
    public Image weaponGraphic11, weaponGraphic12, weaponGraphic21, weaponGraphic22, weaponGraphic23, weaponGraphic24, weaponGraphic31, weaponGraphic32, weaponGraphic41, weaponGraphic42;
    /// <summary>
    /// Start overwrites disabledColor's alpha with 0.1, so only its RGB comes from the inspector;
    /// enabledColor tints a picked-up slot and enabledImageColor tints the selected one.
    /// </summary>
    public Color enabledColor, disabledColor, enabledImageColor;
    /// <summary>
    /// Seconds from selecting weapon 2, 3 or 4 until its DeactivateN call; with the default 15, a
    /// weapon chosen at 40 s times out at 55 s.
    /// </summary>
    public float deactivationTime = 15f;
    private float timer;
    /// <summary>
    /// Position in the 0..3 cycle used by HackWeapon.
    /// </summary>
    private int hackCycle;
    /// <summary>
    /// Set on the first frame Fire3 is held so StartWeaponSound is sent once; nothing in this class
    /// clears it again.
    /// </summary>
    public bool firstShot;
    public SoundFxManager soundFxManager;
    public float missileFireRate = 0.5f;
    public Text WeaponSelect;
    public GameObject weapon2Selected, weapon3Selected, weapon4Selected;
    public MissileFire missileFire;
    public RoundManager roundMan;
    /// <summary>
    /// While true, EnableWeapon1 redirects to EnableWeapon3, which then schedules no expiry, so
    /// every fallback to weapon 1 lands on weapon 3 instead.
    /// </summary>
    public bool powerBoost;

    private void Update()
    {
        // In auto-fire mode the weaponSwitch flag is cleared on the first frame the current
        // weapon's fire clip is not playing; a weaponEnabled outside 1..4 leaves the flag alone.
        if (soundFxManager.autoFire == true)
        {
            if (objectPool.weaponEnabled == 1)
            {
                if (soundFxManager.weapon1Fire.isPlaying == false && soundFxManager.weaponSwitch == true)
                {
                    soundFxManager.weaponSwitch = false;
                }
            }
            else if (objectPool.weaponEnabled == 2)
            {
                if (soundFxManager.weapon2Fire.isPlaying == false && soundFxManager.weaponSwitch == true)
                {
                    soundFxManager.weaponSwitch = false;
                }
            }
            else if (objectPool.weaponEnabled == 3)
            {
                if (soundFxManager.weapon3Fire.isPlaying == false && soundFxManager.weaponSwitch == true)
                {
                    soundFxManager.weaponSwitch = false;
                }
            }
            else if (objectPool.weaponEnabled == 4)
            {
                if (soundFxManager.weapon4Fire.isPlaying == false && soundFxManager.weaponSwitch == true)
                {
                    soundFxManager.weaponSwitch = false;
                }
            }
        }
        timer += Time.deltaTime;
        // The manual fire path sends the one-off start message, then does the same weaponSwitch
        // reset as the auto-fire block.
        if (CrossPlatformInputManager.GetButton("Fire3") == true)
        {
            if (firstShot == false)
            {
                // SendMessage looks StartWeaponSound up by name on roundMan's GameObject at run
                // time, so renaming that method breaks this call without a compile error.
                roundMan.SendMessage("StartWeaponSound");
                firstShot = true;
            }

            if (objectPool.weaponEnabled == 1)
            {
                if (soundFxManager.weapon1Fire.isPlaying == false && soundFxManager.weaponSwitch == true)
                {
                    soundFxManager.weaponSwitch = false;
                }
            }
            else if (objectPool.weaponEnabled == 2)
            {
                if (soundFxManager.weapon2Fire.isPlaying == false && soundFxManager.weaponSwitch == true)
                {
                    soundFxManager.weaponSwitch = false;
                }
            }
            else if (objectPool.weaponEnabled == 3)
            {
                if (soundFxManager.weapon3Fire.isPlaying == false && soundFxManager.weaponSwitch == true)
                {
                    soundFxManager.weaponSwitch = false;
                }
            }
            else if (objectPool.weaponEnabled == 4)
            {
                if (soundFxManager.weapon4Fire.isPlaying == false && soundFxManager.weaponSwitch == true)
                {
                    soundFxManager.weaponSwitch = false;
                }
            }
        }
        
    }

    /// <summary>
    /// Each call advances one weapon: 2, then 3, then 4, then back to 1.
    /// </summary>
    void HackWeapon()
    {
        if (hackCycle == 0)
        {
            weaponButton2.enabled = true;
            EnableWeapon2();
            hackCycle++;
        }
        else if (hackCycle == 1)
        {
            // Only this step marks weapon 3 as slotted in the pool; the other steps rely on the
            // Enable methods alone.
            weaponButton3.enabled = true;
            objectPool.isWeapon3Slotted = true;
            objectPool.weaponEnabled = 3;
            EnableWeapon3();
            hackCycle++;
        }
        else if (hackCycle == 2)
        {
            weaponButton4.enabled = true;
            EnableWeapon4();
            hackCycle++;
        }
        else if(hackCycle == 3)
        {
            // With powerBoost set, this step ends on weapon 3 rather than weapon 1, because
            // EnableWeapon1 redirects there.
            weaponButton1.enabled = true;
            EnableWeapon1();
            hackCycle = 0;
        }
    }

    private void Start()
    {
        // Fixes the greyed-out slot tint at 10% opacity, whatever alpha the inspector gave.
        disabledColor.a = 0.1f;
        // The game starts on weapon 1, or on weapon 3 if powerBoost was already ticked in the
        // inspector.
        EnableWeapon1();
    }

    /// <summary>
    /// Makes weapon 3 permanent: a pending Deactivate3 is cancelled, and with powerBoost set,
    /// EnableWeapon3 schedules no Deactivate3 and cancels the pending 2 and 4 timers.
    /// </summary>
    public void PowerBoost()
    {
        powerBoost = true;
        CancelInvoke("Deactivate3");
        weaponButton3.enabled = true;
        objectPool.isWeapon3Slotted = true;
        objectPool.weaponEnabled = 3;
        EnableWeapon3();
    }

    public void EnableWeapon1()
    {
        if (powerBoost)
        {
            EnableWeapon3();
        }
        else
        {
            // Pending Deactivate2/3/4 timers keep running; when one fires, weaponEnabled is 1, so
            // it only greys its slot and disables its button.
            weapon2Selected.SetActive(false);
            weapon3Selected.SetActive(false);
            weapon4Selected.SetActive(false);
            if(soundFxManager.autoFire == true)
            {
                soundFxManager.weaponSwitch = false;
            }
            weaponImage1.color = enabledImageColor;
            objectPool.weaponEnabled = 1;
            weapon1.SetActive(true);
            weapon2.SetActive(false);
            weapon3.SetActive(false);
            weapon4.SetActive(false);
        }
    }

    public void EnableWeapon2()
    {
        weapon2Selected.SetActive(true);
        weapon3Selected.SetActive(false);
        weapon4Selected.SetActive(false);
        if (soundFxManager.autoFire == true)
        {
            soundFxManager.weaponSwitch = false;
        }
        weaponImage2.color = enabledImageColor;
        weaponGraphic21.color = enabledImageColor;
        objectPool.weaponEnabled = 2;
        weapon1.SetActive(false);
        weapon2.SetActive(true);
        weapon3.SetActive(false);
        weapon4.SetActive(false);
        // Each call schedules another timer without cancelling an earlier Deactivate2, so
        // re-selecting weapon 2 keeps the first expiry time; the first to fire cancels the rest.
        Invoke("Deactivate2", deactivationTime);

        // Switching to weapon 2 cancels the timers of weapons 3 and 4, so those slots keep their
        // enabled button and tint until they are selected again and time out.
        if (IsInvoking("Deactivate3"))
        {
            CancelInvoke("Deactivate3");
        }

        if (IsInvoking("Deactivate4"))
        {
            CancelInvoke("Deactivate4");
        }
    }

    public void EnableWeapon3()
    {
        weapon2Selected.SetActive(false);
        weapon3Selected.SetActive(true);
        weapon4Selected.SetActive(false);
        if (soundFxManager.autoFire == true)
        {
            soundFxManager.weaponSwitch = false;
        }
        weaponImage3.color = enabledImageColor;
        weaponGraphic31.color = enabledImageColor;
        objectPool.weaponEnabled = 3;
        weapon2Selected.SetActive(false);
        weapon3Selected.SetActive(true);
        weapon4Selected.SetActive(false);
        weapon1.SetActive(false);
        weapon2.SetActive(false);
        weapon3.SetActive(true);
        weapon4.SetActive(false);
        // For example, choose weapon 2 at 0 s and weapon 3 at 5 s: the Deactivate2 due at 15 s is
        // cancelled below, and weapon 3 expires at 20 s, falling back to weapon 1.
        if (powerBoost == false)
        {
            Invoke("Deactivate3", deactivationTime);
        }

        if (IsInvoking("Deactivate2"))
        {
            CancelInvoke("Deactivate2");
        }

        if (IsInvoking("Deactivate4"))
        {
            CancelInvoke("Deactivate4");
        }
    }

    public void EnableWeapon4()
    {
        if (soundFxManager.autoFire == true)
        {
            soundFxManager.weaponSwitch = false;
        }
        weaponImage4.color = enabledImageColor;
        weaponGraphic41.color = enabledImageColor;
        objectPool.weaponEnabled = 4;
        weapon2Selected.SetActive(false);
        weapon3Selected.SetActive(false);
        weapon4Selected.SetActive(true);
        weapon1.SetActive(false);
        weapon2.SetActive(false);
        weapon3.SetActive(false);
        weapon4.SetActive(true);
        // Weapon 4 gets the same timed expiry; selecting weapon 2 or 3 afterwards cancels it.
        Invoke("Deactivate4", deactivationTime);

        if (IsInvoking("Deactivate3"))
        {
            CancelInvoke("Deactivate3");
        }

        if (IsInvoking("Deactivate2"))
        {
            CancelInvoke("Deactivate2");
        }
    }

    /// <summary>
    /// Runs weapons 1 and 4 together but records 4 as enabled, so Update watches weapon4Fire and a
    /// still-pending Deactivate4 would drop to weapon 1; no timer is scheduled and weapon 4's icons
    /// are not recoloured here.
    /// </summary>
    public void EnableWeapon1with4()
    {
        weapon2Selected.SetActive(false);
        weapon3Selected.SetActive(false);
        weapon4Selected.SetActive(true);
        if (soundFxManager.autoFire == true)
        {
            soundFxManager.weaponSwitch = false;
        }
        weaponImage1.color = enabledImageColor;
        objectPool.weaponEnabled = 4;
        weapon1.SetActive(true);
        weapon2.SetActive(false);
        weapon3.SetActive(false);
        weapon4.SetActive(true);
    }

    /// <summary>
    /// A pickup only unlocks its weapon: it tints the slot with enabledColor, enables the button
    /// and destroys the pickup object without changing the active weapon; other tags are ignored.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        
        if (other.gameObject.tag == "weapon_l2")
        {
            weaponImage2.color = enabledColor;
            weaponGraphic21.color = enabledColor;
            Destroy(other.gameObject);
            weaponButton2.enabled = true;
        }
        else if (other.gameObject.tag == "weapon_l3")
        {
            weaponGraphic31.color = enabledColor;
            weaponImage3.color = enabledColor;
            Destroy(other.gameObject);
            weaponButton3.enabled = true;
        }
        else if (other.gameObject.tag == "weapon_l4")
        {
            weaponGraphic41.color = enabledColor;
            weaponImage4.color = enabledColor;
            Destroy(other.gameObject);
            weaponButton4.enabled = true;
        }
        
    }

    void Deactivate2()
    {
        // Removes any further Deactivate2 calls queued by repeated selections.
        CancelInvoke("Deactivate2");
        // Falls back only if weapon 2 is still current; the slot is greyed and its button disabled
        // either way.
        if (objectPool.weaponEnabled == 2)
        {
            EnableWeapon1();
        }
        weaponImage2.color = disabledColor;
        weaponGraphic21.color = disabledColor;
        weaponButton2.enabled = false;
    }

    void Deactivate3()
    {
        CancelInvoke("Deactivate3");
        if (objectPool.weaponEnabled == 3)
        {
            EnableWeapon1();
        }
        weaponImage3.color = disabledColor;
        weaponGraphic31.color = disabledColor;
        weaponButton3.enabled = false;
    }

    void Deactivate4()
    {
        CancelInvoke("Deactivate4");
        if (objectPool.weaponEnabled == 4)
        {
            EnableWeapon1();
        }
        weaponImage4.color = disabledColor;
        weaponGraphic41.color = disabledColor;
        weaponButton4.enabled = false;
    }

    /// <summary>
    /// An untimed variant that greys only the current weapon's slot, including the extra graphics
    /// 22 to 24, 32 and 42 that the timed versions leave alone, then switches to weapon 1; it
    /// cancels no pending timers.
    /// </summary>
    void Deactivate()
    {
        if (objectPool.weaponEnabled == 2)
        {
            weaponImage2.color = disabledColor;
            weaponGraphic21.color = disabledColor;
            weaponGraphic22.color = disabledColor;
            weaponGraphic23.color = disabledColor;
            weaponGraphic24.color = disabledColor;
            weaponButton2.enabled = false;
        }

        if (objectPool.weaponEnabled == 3)
        {
            weaponImage3.color = disabledColor;
            weaponGraphic31.color = disabledColor;
            weaponGraphic32.color = disabledColor;
            weaponButton3.enabled = false;
        }

        if (objectPool.weaponEnabled == 4)
        {
            weaponImage4.color = disabledColor;
            weaponGraphic41.color = disabledColor;
            weaponGraphic42.color = disabledColor;
            weaponButton4.enabled = false;
        }

        // When weapon 1 is current none of the blocks above match, and only this call runs.
        EnableWeapon1();
    }
}
