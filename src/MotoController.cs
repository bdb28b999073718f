using UnityEngine;

public class MotoController : MonoBehaviour
{
    // Set by col at the finish and by colls when the rider hits something.
    public bool finishBool;
    public bool wastedBool;
}
