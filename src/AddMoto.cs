using UnityEngine;

public class AddMoto : MonoBehaviour
{
    // The bike whose root carries the MotoController.
    public GameObject player;
}
