/*
 * Trigger handler that sets the MotoController's finishBool once on entering a "finish" object,
 * and for "sos" objects destroys the entered collider and turns on simulation for its child
 * Rigidbody2D.
 */
using UnityEngine;

public class col : MonoBehaviour
{

    public MotoController scr;
    public bool FinBool;

    // Use this for initialization
    void Start()
    {
        FinBool = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "finish" && FinBool == true)
        {
            scr.finishBool = true;
            // FinBool keeps later "finish" entries from setting the flag again.
            FinBool = false;
        }
        if (col.gameObject.tag == "sos")
        {
            Destroy(col);
            col.GetComponentInChildren<Rigidbody2D>().simulated = true;
        }

    }
}
