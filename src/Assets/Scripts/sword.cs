/*
 * Fires the "left", "right" and "up" sword animation triggers from the A, D and W keys, with each
 * key locked for a short cooldown after use.
 */
using UnityEngine;

public class sword : MonoBehaviour
{
    public Animator swordAnimator;
    /// <summary>
    /// A set flag blocks its key until the shared timer passes 0.2 seconds.
    /// </summary>
    bool pushLeft, pushRight, pushUp;
    float timer;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A) && pushLeft==false)
        {
            swordAnimator.SetTrigger("left");
            pushLeft = true;
        }
        else if(pushLeft)
        {
            // One timer serves all three flags, so with two flags set it gains two deltas per
            // frame, and a reset by one flag restarts the others' wait.
            timer += Time.deltaTime;
            if (timer>0.2)
            {
                pushLeft = false;
                timer = 0;
            }
        }
        if (Input.GetKeyDown(KeyCode.D) && pushRight == false)
        {
            swordAnimator.SetTrigger("right");
            pushRight = true;
        }
        else if(pushRight)
        {
            timer += Time.deltaTime;
            if (timer>0.2)
            {
                pushRight = false;
                timer = 0;
            }
        }
        if (Input.GetKeyDown(KeyCode.W) && pushUp == false)
        {
            swordAnimator.SetTrigger("up");
            pushUp = true;
        }
        else if (pushUp)
        {
            timer += Time.deltaTime;
            if (timer > 0.2)
            {
                pushUp = false;
                timer = 0;
            }
        }
    }
}
