/*
 * Scrolls this object's texture by 0.1 in y every physics step, giving a steady falling-snow
 * motion tied to the fixed step rather than the frame rate.
 */
using UnityEngine;

public class snowing : MonoBehaviour
{
    public Material mat;
    public MeshRenderer ms;
    public Vector2 offset;
    // Use this for initialization
    void Start()
    {
        ms = GetComponent<MeshRenderer>();
        mat = ms.material;
        offset = mat.mainTextureOffset;
    }

    void FixedUpdate()
    {
        offset.y += 0.1f;
        mat.mainTextureOffset = offset;
    }
}
