using UnityEngine;

public class sword : MonoBehaviour
{
    public Animator swordAnimator;
    bool push0, push1, push2;
    float timer;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A) && push0==false)
        {
            swordAnimator.SetTrigger("left");
            push0 = true;
        }
        else if(push0)
        {
            timer += Time.deltaTime;
            if (timer>0.2)
            {
                push0 = false;
                timer = 0;
            }
        }
        if (Input.GetKeyDown(KeyCode.D) && push1 == false)
        {
            swordAnimator.SetTrigger("right");
            push1 = true;
        }
        else if(push1)
        {
            timer += Time.deltaTime;
            if (timer>0.2)
            {
                push1 = false;
                timer = 0;
            }
        }
        if (Input.GetKeyDown(KeyCode.W) && push2 == false)
        {
            swordAnimator.SetTrigger("up");
            push2 = true;
        }
        else if (push2)
        {
            timer += Time.deltaTime;
            if (timer > 0.2)
            {
                push2 = false;
                timer = 0;
            }
        }
    }
}
