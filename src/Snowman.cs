/*
 * Waits until any child hinge joint is destroyed, then after a two second countdown fades all
 * child sprites and destroys the object. FixedUpdate runs the joint check, the countdown and the
 * fade in turn, sharing the broken, fading, timer and lerp fields.
 */
using UnityEngine;

public class Snowman : MonoBehaviour
{

    HingeJoint2D[] joints;
    SpriteRenderer[] sprites;
    float lerp = 1;
    float timer = 0;

    bool broken = false;
    bool fading = false;

    void Start()
    {
        joints = GetComponentsInChildren<HingeJoint2D>();
        sprites = GetComponentsInChildren<SpriteRenderer>();
    }

    void FixedUpdate()
    {
        if(broken == true)
        {
            if (timer > 0) timer -= Time.deltaTime;
            else fading = true;
        }
        for(int i = 0; i < joints.Length; i++)
        {
            if (broken == false)
            {
                // A destroyed joint compares equal to null; the first one starts the 2 second
                // countdown, and broken stops the check from restarting it.
                if (joints[i] == null)
                {
                    lerp = 1;
                    timer = 2;
                    broken = true;
                }
            }
        }
        if(fading == true)
        {
            // Alpha falls by one unit per second, so from 1 it passes below 0.05 after about 0.95
            // seconds.
            lerp = Mathf.MoveTowards(lerp, 0, Time.deltaTime);
            for (int i = 0; i < sprites.Length; i++)
            {
                Color color = sprites[i].color;
                color.a = lerp;
                sprites[i].color = color;
            }
            if(lerp < 0.05f)
            {
                Destroy(gameObject);
            }
        }
    }
}
