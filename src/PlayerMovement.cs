using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class PlayerMovement : MonoBehaviour
{
    private Transform pivotTransform;

    private const int mMessageWidth = 200;
    private const int mMessageHeight = 64;
    public float PlayerSpeed;
    private Vector3 lanePosition;
    private Quaternion playerRotation;
    private Vector3 boundPosition;
    public float animationSmoothingTime = 1f;

    public bool movementLock;
    private float nextFire;
    public float fireRate;

    public Animator anim;
    public Animator weaponAnim1;
    public Animator weaponAnim2;
    public Animator weaponAnim3;
    public Animator weaponAnim4;

    public Transform weaponTrans1;
    public Transform weaponTrans2;
    public Transform weaponTrans3;
    public Transform weaponTrans4;

    public bool isDead;
    private bool initIsDead;

    public Transform animTransform;

    public SoundFxManager soundMan;

    public ObjectPool objectPool;
    public SoundFxManager soundFxManager;
    /// <summary>
    /// Static, so every PlayerMovement instance shares one lane choice: false steers z toward 10.2
    /// in Update, true steers it toward 0.2.
    /// </summary>
    public static bool switchLanes = true;
   public float mAngleRange = 30.0f;

    public float mMinSwipeDist = 50.0f;

    public float mMinVelocity = 2000.0f;

    private Vector2 mStartPosition;

    private float mSwipeStartTime;
    public PlayerMovement control;
    private void Start()
    {
        isDead = initIsDead;
    }

    public void BarrellRollButton()
    {
        // Only flips the shared flag; the actual lane change happens gradually in Update, which
        // lerps z toward the lane the flag selects.
        switchLanes = !switchLanes;
    }

    /// <summary>
    /// Picks the roll direction from the current z, which is still the old lane because Update
    /// moves z only on later frames. For example, sitting at z 10.2 and just toggled to head for
    /// 0.2, z &gt; 4 gives barrelRollRight. At exactly z 4, no trigger is set, but the sound still
    /// plays.
    /// </summary>
    public void BarrellRoll()
    {       
        soundMan.switchLanes.Play();

        if (transform.position.z > 4)
        {
            weaponAnim1.SetTrigger("barrelRollRight");
            weaponAnim4.SetTrigger("barrelRollRight");
            weaponAnim3.SetTrigger("barrelRollRight");
            weaponAnim2.SetTrigger("barrelRollRight");
            anim.SetTrigger("barrelRollRight");
        }
        else if (transform.position.z < 4)
        {
            weaponAnim1.SetTrigger("barrelRollLeft");
            weaponAnim4.SetTrigger("barrelRollLeft");
            weaponAnim3.SetTrigger("barrelRollLeft");
            weaponAnim2.SetTrigger("barrelRollLeft");
            anim.SetTrigger("barrelRollLeft");
        }
    }
     void OnSwipeLeft()
    {

    }
     void OnSwipeRight()
    {

    }

    private void Update()
    {
        if (isDead == false)
        {
            // While layer 0 of the body animator is in the Tilt state, any nonzero x component of
            // the body rotation is cleared. The same x component is also cleared on all four
            // weapon transforms, so they stay aligned with the body.
            if (anim.GetCurrentAnimatorStateInfo(0).IsName("Tilt"))
            {
                Quaternion animTransformRot = animTransform.rotation;
                Quaternion weaponTransform1Rot = weaponTrans1.rotation;
                Quaternion weaponTransform2Rot = weaponTrans2.rotation;
                Quaternion weaponTransform3Rot = weaponTrans3.rotation;
                Quaternion weaponTransform4Rot = weaponTrans4.rotation;

                if (animTransform.rotation.x != 0f)
                {
                    weaponTransform1Rot.x = 0f;
                    weaponTransform2Rot.x = 0f;
                    weaponTransform3Rot.x = 0f;
                    weaponTransform4Rot.x = 0f;
                    animTransformRot.x = 0f;

                    animTransform.rotation = animTransformRot;
                    weaponTrans1.rotation = weaponTransform1Rot;
                    weaponTrans2.rotation = weaponTransform2Rot;
                    weaponTrans3.rotation = weaponTransform3Rot;
                    weaponTrans4.rotation = weaponTransform4Rot;
                }
            }

            // Eases the z component of the body rotation toward 0.2 or -0.2 by the horizontal axis
            // sign, at a rate set by animationSmoothingTime. With no input it returns toward 0 at
            // a fixed rate of 8. The rotation is read in world space and written as localRotation.
            if (CrossPlatformInputManager.GetAxis("Horizontal") > 0)
            {
                Quaternion tilt = animTransform.rotation;
                tilt.z = Mathf.Lerp(tilt.z, 0.2f, Time.deltaTime * animationSmoothingTime);

                animTransform.localRotation = tilt;
            }
            else if (CrossPlatformInputManager.GetAxis("Horizontal") < 0)
            {
                Quaternion tilt = animTransform.rotation;
                tilt.z = Mathf.Lerp(tilt.z, -0.2f, Time.deltaTime * animationSmoothingTime);

                animTransform.localRotation = tilt;
            }
            else
            {
                Quaternion tilt = animTransform.rotation;
                tilt.z = Mathf.Lerp(tilt.z, 0f, Time.deltaTime * 8);

                animTransform.localRotation = tilt;
            }


            // nextFire is the earliest time another roll is allowed. With fireRate 0.5, a press at
            // time 10 blocks further rolls until after 10.5. The toggle must run before
            // BarrellRoll, since the sound and trigger do not depend on the new flag.
            if (CrossPlatformInputManager.GetButton("Fire2") && Time.time > nextFire)
            {
                nextFire = Time.time + fireRate;
                BarrellRollButton();
                BarrellRoll();

            }

            // The axis value, in the range -1 to 1, is scaled to units per frame. For example, 1 ×
            // speed 10 × deltaTime 0.02 moves 0.2 units.
            float moveX = CrossPlatformInputManager.GetAxis("Horizontal") * PlayerSpeed * Time.deltaTime;

            float moveY = CrossPlatformInputManager.GetAxis("Vertical") * PlayerSpeed * Time.deltaTime;

            // Translate works in the object's local axes. movementLock stops only this input
            // movement; the lane and boundary pulls below still run.
            if (movementLock == false)
            {
                transform.Translate(Vector3.right * moveX);
                transform.Translate(Vector3.up * moveY);
            }



            // Each frame covers a deltaTime × 6 share of the remaining gap, about 10% at 60 fps. z
            // therefore approaches the lane target gradually rather than snapping to it.
            if (switchLanes == false)
            {
                if (transform.position.z != 10.2f)
                {
                    lanePosition = new Vector3(transform.position.x, transform.position.y, 10.2f);
                    transform.position = Vector3.Lerp(transform.position, lanePosition, Time.deltaTime * 6);
                }
            }
            else
            {
                if (transform.position.z != 0.2f)
                {
                    lanePosition = new Vector3(transform.position.x, transform.position.y, 0.2f);
                    transform.position = Vector3.Lerp(transform.position, lanePosition, Time.deltaTime * 6);
                }

            }

            // These are soft limits: once y passes 3.5 or 8.5, it is pulled back over several
            // frames, so brief overshoot is possible. The lower edge pulls at rate 6 and the upper
            // edge at rate 4.
            if (transform.position.y <= 3.5f)
            {
                 boundPosition = new Vector3(transform.position.x, 3.5f, transform.position.z);
                transform.position = Vector3.Lerp(transform.position, boundPosition, Time.deltaTime * 6);
            }
            else if (transform.position.y >= 8.5f)
            {
                 boundPosition = new Vector3(transform.position.x, 8.5f, transform.position.z);
                transform.position = Vector3.Lerp(transform.position, boundPosition, Time.deltaTime * 4);
            }

            // Applies the same soft limit horizontally, pulling x back toward -20 or 25 at rate 4
            // once it goes past either edge.
            if (transform.position.x <= -20)
            {
                 boundPosition = new Vector3(-20, transform.position.y, transform.position.z);
                transform.position = Vector3.Lerp(transform.position, boundPosition, Time.deltaTime * 4);
            }
            else if (transform.position.x >= 25)
            {
                 boundPosition = new Vector3(25, transform.position.y, transform.position.z);
                transform.position = Vector3.Lerp(transform.position, boundPosition, Time.deltaTime * 4);
            }
        }
    }
}
