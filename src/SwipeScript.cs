/*
 * Turns quick vertical swipes that begin on the right half of the screen into barrel-roll calls on
 * playerMovement. A touch counts as a swipe when it began right of the screen centre, ended within
 * maxSwipeTime seconds and travelled more than minSwipeDist pixels; the larger axis of travel
 * decides the direction. nextfire and fireRate rate-limit the BarrellRollButton call.
 */
using UnityEngine;

public class SwipeScript : MonoBehaviour
{
    /// <summary>
    /// The start position and time are single fields shared by all touches, so with several fingers
    /// down the latest Began touch replaces the earlier ones.
    /// </summary>
    private Vector2 fingerStartPos = Vector2.zero;

    private float fingerStartTime = 0.0f;

    public PlayerMovement playerMovement;


    private float minSwipeDist = 100;
    private bool isSwipe = false;
    public float maxSwipeDist = 100;

    private float maxSwipeTime = 0.5f;

    public float nextfire = 0.0f;
    public float fireRate = 0.25f;

    // Update is called once per frame
    void Update()
    {
        // track a single touch as a swipe
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        // Screen.width / 2 uses integer division. With a width of 1080 the limit
                        // is 540, so a touch at x = 541 starts a swipe and one at x = 540 does
                        // not.
                        if (touch.position.x > (Screen.width / 2))
                        {
                    /* this is a new touch */
                            isSwipe = true;
                            fingerStartTime = Time.time;
                            fingerStartPos = touch.position;
                        }
                        else
                        {
                            isSwipe = false;
                        }
                            break;

                    case TouchPhase.Canceled:
                        /* The touch is being canceled */
                        isSwipe = false;
                        break;

                    case TouchPhase.Ended:

                        // For example, a touch that begins at (600,300) at t = 1.0 and ends at
                        // (620,450) at t = 1.3 takes 0.3 s, under 0.5, and travels about 151
                        // pixels, over 100. Because |dy| > |dx|, it counts as an upward swipe.
                        float gestureTime = Time.time - fingerStartTime;
                        float gestureDist = (touch.position - fingerStartPos).magnitude;

                        if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist)
                        {
                            Vector2 direction = touch.position - fingerStartPos;
                            Vector2 swipeType = Vector2.zero;

                  
                            if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
                            {
                                // the swipe is horizontal:
                                swipeType = Vector2.right * Mathf.Sign(direction.x);
                            }
                            else
                            {
                                // the swipe is vertical:
                                swipeType = Vector2.up * Mathf.Sign(direction.y);
                            }

                            // Horizontal swipes leave y at zero and do nothing. Up and down swipes
                            // run identical calls.
                            if (swipeType.y != 0.0f)
                            {
                                if (swipeType.y > 0.0f)
                                {
                                    // Outside the cooldown, BarrellRollButton and BarrellRoll run
                                    // and nextfire moves fireRate seconds ahead, so BarrellRoll is
                                    // called twice on that swipe. Inside the cooldown, only the
                                    // single BarrellRoll below runs.
                                    if (Time.time > nextfire)
                                    {
                                        nextfire = Time.time + fireRate;
                                        playerMovement.BarrellRollButton();
                                        playerMovement.BarrellRoll();
                                    }

                                    playerMovement.BarrellRoll();
                                }
                                else
                                {
                                    if (Time.time > nextfire)
                                    {
                                        nextfire = Time.time + fireRate;

                                        playerMovement.BarrellRollButton();
                                        playerMovement.BarrellRoll();
                                    }

                                    playerMovement.BarrellRoll();
                                }
                            }
                        }

                        break;
                }
            }
        }
    }
}
