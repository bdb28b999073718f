/*
 * Scrolls menu background textures at fixed speeds. Start caches a material instance and starting
 * offset for each layer, and FixedUpdate adds speed / 1000 to each offset per physics step. The
 * first group scrolls only in x; the second scrolls x and y by the same amount.
 */
using UnityEngine;

public class speedBackgroundMenu : MonoBehaviour
{
    public Transform[] backgrounds;
    public Transform[] backgrounds1;
    /// <summary>
    /// Read by the same index as backgrounds and backgrounds1, so each array needs at least as many
    /// entries as its layer array.
    /// </summary>
    public float[] speed;
    public float[] speed1;

    public Material[] mat;
    public Material[] mat1;
    public MeshRenderer[] ms;
    public MeshRenderer[] ms1;
    public Vector2[] offset;
    public Vector2[] offset1;

    void Start()
    {
        this.mat = new Material[backgrounds.Length];
        this.ms = new MeshRenderer[backgrounds.Length];
        this.offset = new Vector2[backgrounds.Length];

        this.mat1 = new Material[backgrounds1.Length];
        this.ms1 = new MeshRenderer[backgrounds1.Length];
        this.offset1 = new Vector2[backgrounds1.Length];

        for (int i = 0; i < backgrounds.Length; i++)
        {
            ms[i] = backgrounds[i].GetComponent<MeshRenderer>();
            mat[i] = ms[i].material;
            offset[i] = mat[i].mainTextureOffset;
        }

        for (int i = 0; i < backgrounds1.Length; i++)
        {
            ms1[i] = backgrounds1[i].GetComponent<MeshRenderer>();
            mat1[i] = ms1[i].material;
            offset1[i] = mat1[i].mainTextureOffset;
        }
    }


    void FixedUpdate()
    {
        for (int i = 0; i < backgrounds.Length; i++)
        {
            // Example: speed 5 adds 0.005 per step, so at 50 physics steps per second the texture
            // moves 0.25 per second.
            offset[i].x += speed[i] / 1000;
            mat[i].mainTextureOffset = offset[i];
        }
        for (int i = 0; i < backgrounds1.Length; i++)
        {
            offset1[i].x += speed1[i] / 1000;
            // Equal steps on both axes move the texture diagonally.
            offset1[i].y += speed1[i] / 1000;
            mat1[i].mainTextureOffset = offset1[i];
        }
    }

}
