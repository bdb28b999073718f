/*
 * MonoBehaviour whose Start and Update both do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Node : MonoBehaviour
{
    void Start() {}
    void Update () {
    }
}
