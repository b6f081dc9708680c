/*
 * Drives the weapon fire sounds and their particle effects each frame from the weapon number in
 * objectPool.weaponEnabled, and rotates three ambient tracks. autoFireReplace picks the mode. When
 * it is false the four fire sounds are non-looping, and on the first such frame the six particle
 * systems are paused and weapon4 is hidden. When it is true the sounds loop, and AutoFire requests
 * a single replay of the current weapon's sound. weaponSwitch latches once a stopped fire sound
 * has been started, and nothing in this class clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundFxManager : MonoBehaviour
{
     public AudioSource switchLanes;
     public AudioSource weapon1Fire;
     public AudioSource weapon2Fire;
     public AudioSource weapon3Fire;
     public AudioSource weapon4Fire;
     public ObjectPool objectPool;
    public AudioSource enemyHitSound1;
    public AudioSource enemyHitSound2;
    public AudioSource enemyHitSound3;
    public AudioSource enemyHitSound4;
    public MothershipAI motherShipAI;
    public AudioSource ambientSound1;
    public AudioSource ambientSound2;
    public AudioSource ambientSound3;
    public AudioSource playerExplosion;

    public ParticleSystem weapon11;
    public ParticleSystem weapon12;
    public ParticleSystem weapon21;
    public ParticleSystem weapon22;
    public ParticleSystem weapon31;
    public ParticleSystem weapon32;
    public GameObject weapon4;

    float defEmissRate11;
    float defEmissRate12;
    float defEmissRate21;
    float defEmissRate22;
    float defEmissRate31;
    float defEmissRate32;
    
    public AudioSource bigExplosion;
    public AudioSource smallExplosion;

    public float weapon1stoptime = .5f;

    public bool weaponSwitch;
    public bool ambientSwitch;
    public bool autoFireSwitch;
    public bool autoFirePauseButton;

    public bool everyOther;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public bool autoFire = true;
    
    /// <summary>
    /// Flips autoFire and raises autoFirePauseButton. Update consumes that flag in looping mode: it
    /// plays the active weapon's sound once and then resets the flag.
    /// </summary>
    public void AutoFire()
    {
        autoFire = !autoFire;
        autoFirePauseButton = true;

    }

    private void Weapon11Stop()
    {
        weapon11.Stop();
    }
    /// <summary>
    /// Holds which ambient track is current, as 1, 2 or 3. Any other value makes ChangeScenes do
    /// nothing.
    /// </summary>
    public int sceneNumber = 1;

    /// <summary>
    /// Each call moves one step and silences the other two tracks. From 1 it plays ambientSound2,
    /// from 2 ambientSound3, and from 3 ambientSound1, so three calls bring sceneNumber back to
    /// where it started.
    /// </summary>
    public void ChangeScenes()
    {
        if(sceneNumber == 1)
        {
            ambientSound2.Play();
            ambientSound1.Stop();
            ambientSound3.Stop();
            sceneNumber = 2;
        }

        else if (sceneNumber == 2)
        {
            ambientSound1.Stop();
            ambientSound3.Play();
            ambientSound2.Stop();
            sceneNumber = 3;
        }

        else if (sceneNumber == 3)
        {
            ambientSound3.Stop();
            ambientSound2.Stop();
            ambientSound1.Play();
            sceneNumber = 1;
        }
    }
    private void Weapon12Stop()
    {
        weapon12.Stop();
    }
    /// <summary>
    /// Selects looping fire sounds when true and one-shot fire sounds when false; Update reapplies
    /// the matching loop flags every frame.
    /// </summary>
    public bool autoFireReplace = false;

    // Update is called once per frame
    void Update()
    {
        if (!autoFireReplace)
        {
            //Make sure sound isnt looping
            if (weapon4Fire.loop)
            {
                weapon4Fire.loop = false;
            }

            if (weapon3Fire.loop)
            {
                weapon3Fire.loop = false;
            }

            if (weapon1Fire.loop)
            {
                weapon1Fire.loop = false;
            }

            if (weapon2Fire.loop)
            {
                weapon2Fire.loop = false;
            }




            // autoFireSwitch latches after the first non-looping frame, so the pause and hide
            // below run only once. Nothing here sets it back to false.
            if (!autoFireSwitch)
            {

                if (weapon12.isPlaying)
                {
                    weapon12.Pause();
                }

                if (weapon11.isPlaying)
                {
                    weapon11.Pause();
                }

                if (weapon21.isPlaying)
                {
                    weapon21.Pause();
                }

                if (weapon22.isPlaying)
                {
                    weapon22.Pause();
                }

                if (weapon32.isPlaying)
                {
                    weapon32.Pause();
                }

                if (weapon31.isPlaying)
                {
                    weapon31.Pause();
                }

                // weapon4 is a GameObject rather than a particle system, so it is deactivated
                // instead of paused.
                weapon4.SetActive(false);

                autoFireSwitch = true;
            }

        }

        //Regular
        else
        {
            //Sound that loops
            if (!weapon4Fire.loop)
            {
                weapon4Fire.loop = true;
            }

            if (!weapon3Fire.loop)
            {
                weapon3Fire.loop = true;
            }

            if (!weapon1Fire.loop)
            {
                weapon1Fire.loop = true;
            }

            if (!weapon2Fire.loop)
            {
                weapon2Fire.loop = true;
            }

            // A weaponEnabled value outside 1 to 4 plays nothing, but the flag is still cleared.
            if (autoFirePauseButton)
            {
                if (objectPool.weaponEnabled == 1)
                {
                    weapon1Fire.Play();
                }

                else if (objectPool.weaponEnabled == 2)
                {
                    weapon2Fire.Play();
                }

                else if (objectPool.weaponEnabled == 3)
                {
                    weapon3Fire.Play();
                }

                else if (objectPool.weaponEnabled == 4)
                {
                    weapon4Fire.Play();
                }
                autoFirePauseButton = false;
            }
        }


        // This section runs in both modes, after the mode block. If the weapon's sound has
        // stopped, its particles are stopped in one-shot mode only, and the sound restarts with
        // the others silenced only while weaponSwitch is false. While the sound plays, the
        // particles are played every frame.
        if (objectPool.weaponEnabled == 1)
        {
            //Weapon 1 is not playing
            if (!weapon1Fire.isPlaying)
            {
                if (!autoFireReplace)
                {
                    weapon11.Stop();
                    weapon12.Stop();
                }

                // Weapon 1 also requires its AudioSource to be active and enabled before
                // restarting; the other weapons skip this check.
                if (weapon1Fire.isActiveAndEnabled && !weaponSwitch)
                {
                    
                    
                    weapon1Fire.Play();
                    weapon2Fire.Stop();
                    weapon3Fire.Stop();
                    weapon4Fire.Stop();

                    // After this, a stopped sound on any weapon is not restarted by this method
                    // until weaponSwitch is false again.
                    weaponSwitch = true;
                }

            }

            //Weapon 1 is playing
            else
            {
                weapon11.Play();
                weapon12.Play();

                // Toggles once per frame while weapon 1's sound plays, giving true, false, true
                // across successive frames.
                if (!everyOther)
                {
                    everyOther = true;
                }

                else
                {
                    everyOther = false;
                }

            }
        }

        else if (objectPool.weaponEnabled == 2)
        {
            //Weapon 2 is not playing
            if (!weapon2Fire.isPlaying)
            {
                if (!autoFireReplace)
                {
                    weapon21.Stop();
                    weapon22.Stop();
                }

                if (!weaponSwitch)
                {
                    
                    weapon2Fire.Play();
                    weapon1Fire.Stop();
                    weapon3Fire.Stop();
                    weapon4Fire.Stop();

                    weaponSwitch = true;
                }

            }

            else
            {
                weapon21.Play();
                weapon22.Play();
            }
        }

        else if (objectPool.weaponEnabled == 3)
        {
            //Weapon 3 is not playing
            if (!weapon3Fire.isPlaying)
            {
                if (!autoFireReplace)
                {
                    weapon31.Stop();
                    weapon32.Stop();
                }

                if (!weaponSwitch)
                {
                    
                    weapon3Fire.Play();
                    weapon1Fire.Stop();
                    weapon2Fire.Stop();
                    weapon4Fire.Stop();

                    weaponSwitch = true;
                }

            }

            else
            {
                weapon31.Play();
                weapon32.Play();
            }
        }

        else if (objectPool.weaponEnabled == 4)
        {
            //Weapon 4 is not playing
            if (!weapon4Fire.isPlaying)
            {
                // Weapon 4 has no particle systems, so only its sound is handled and nothing is
                // stopped or played alongside it.
                if (!weaponSwitch)
                {
                    
                    weapon4Fire.Play();
                    weapon1Fire.Stop();
                    weapon2Fire.Stop();
                    weapon3Fire.Stop();

                    weaponSwitch = true;
                }

            }
        }

    }
}
