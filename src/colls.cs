/*
 * Sets the player's MotoController.wastedBool when a "man"-tagged object collides with or enters
 * this object; an object named "sos" also shows its first child on such hits.
 */
using UnityEngine;

public class colls : MonoBehaviour
{

    public MotoController scr;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Looks up the player's controller each frame until found, through the AddMoto component
        // on the object named "Scripts".
        if(scr == null)
        {
            scr = GameObject.Find("Scripts").GetComponent<AddMoto>().player.GetComponent<MotoController>();
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "man" && scr.wastedBool == false)
        {
            scr.wastedBool = true;
        }
        // For the object named "sos", a collision with a "man" or untagged object activates its
        // first child.
        if(gameObject.name == "sos")
        {
            if (col.gameObject.tag == "man" || col.gameObject.tag == "Untagged")
                transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "man" && scr.wastedBool == false)
        {
            scr.wastedBool = true;
        }
    }
}
