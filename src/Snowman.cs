using UnityEngine;

/// <summary>
/// Once any child hinge joint is gone, waits two seconds, then fades every child sprite and
/// destroys the snowman.
/// </summary>
public class Snowman : MonoBehaviour
{

    HingeJoint2D[] HJ;
    SpriteRenderer[] SP;
    float lerp = 1;
    float timer = 0;

    bool Bool = false;
    bool Bool1 = false;

    void Start()
    {
        HJ = GetComponentsInChildren<HingeJoint2D>();
        SP = GetComponentsInChildren<SpriteRenderer>();
    }

    void FixedUpdate()
    {
        if(Bool == true)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed timestep.
            if (timer > 0) timer -= Time.deltaTime;
            else Bool1 = true;
        }
        for(int i = 0; i < HJ.Length; i++)
        {
            if (Bool == false)
            {
                // A destroyed joint compares equal to null under Unity's == overload, which is how
                // the break is detected.
                if (HJ[i] == null)
                {
                    lerp = 1;
                    timer = 2;
                    Bool = true;
                }
            }
        }
        if(Bool1 == true)
        {
            // Alpha drops by 1 per second, so the fade lasts about 0.95 s before the destroy below
            // 0.05.
            lerp = Mathf.MoveTowards(lerp, 0, Time.deltaTime);
            for (int i = 0; i < SP.Length; i++)
            {
                Color tempo = SP[i].color;
                tempo.a = lerp;
                SP[i].color = tempo;
            }
            if(lerp < 0.05f)
            {
                Destroy(gameObject);
            }
        }
    }
}
