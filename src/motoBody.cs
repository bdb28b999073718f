using UnityEngine;

public class motoBody : MonoBehaviour
{

    public GameObject player;
    public WheelJoint2D spr;
    // Use this for initialization
    void Start()
    {
        spr = GetComponent<WheelJoint2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Searches each frame until an object named body is found, then connects the wheel joint
        // to its Rigidbody2D.
        if (player == null)
        {
            player = GameObject.Find("body");
            spr.connectedBody = player.GetComponent<Rigidbody2D>();
        }
    }
}
