/*
 * Scrolls background textures rather than moving the objects: each frame the camera's x movement
 * is scaled per layer and added to that layer's texture offset. Start caches each layer's
 * renderer, material instance and starting offset; LateUpdate applies the shift and then stores
 * the camera position for the next frame. Snow layers take their factor from snow1 and also scroll
 * by 0.002 in y every frame.
 */
using UnityEngine;

public class parallax_New : MonoBehaviour
{

    public Transform[] backgrounds;
    public Transform[] backgroundsSnow;
    private float[] parallaxScales;
    private float[] parallaxScalesSnow;

    public float[] snow1;

    public float smoothing;
    public float smoothingSnow;
    public float parr, parrSnow;

    public Material[] mat;
    public Material[] mat1;
    public MeshRenderer[] ms;
    public MeshRenderer[] ms1;
    public Vector2[] offset;
    public Vector2[] offset1;

    private Vector3 previousCameraPosition;

    void Start()
    {
        this.parallaxScales = new float[this.backgrounds.Length];
        mat = new Material[backgrounds.Length];
        ms = new MeshRenderer[backgrounds.Length];
        offset = new Vector2[backgrounds.Length];

        for (int i = 0; i < this.parallaxScales.Length; i++)
        {
            // The depth factor is -z and is used as a divisor below, so each layer needs a nonzero
            // z.
            this.parallaxScales[i] = this.backgrounds[i].position.z * -1;
            ms[i] = backgrounds[i].gameObject.GetComponent<MeshRenderer>();
            // Renderer.material gives this renderer its own material instance, so offset changes
            // do not alter the shared asset.
            mat[i] = ms[i].material;
            offset[i] = mat[i].mainTextureOffset;
        }

        this.parallaxScalesSnow = new float[this.backgroundsSnow.Length];
        mat1 = new Material[backgroundsSnow.Length];
        ms1 = new MeshRenderer[backgroundsSnow.Length];
        offset1 = new Vector2[backgroundsSnow.Length];

        for (int i = 0; i < this.parallaxScalesSnow.Length; i++)
        {
            this.parallaxScalesSnow[i] = this.backgroundsSnow[i].position.z * -1;
            ms1[i] = backgroundsSnow[i].gameObject.GetComponent<MeshRenderer>();
            mat1[i] = ms1[i].material;
            offset1[i] = mat1[i].mainTextureOffset;
        }


        this.previousCameraPosition = transform.position;
    }

    void LateUpdate()
    {

        for (int i = 0; i < backgrounds.Length; i++)
        {
            // Example: a layer at z = -5 has factor 5, and with smoothing 2 the multiplier is 10 /
            // 5 * 2 = 4; a camera step of +0.5 in x gives -2, shifting the offset by -0.002.
            // Nearer layers, with smaller factors, scroll faster.
            Vector3 paraBgDelta = (previousCameraPosition - transform.position) *
                                 ((10 / parallaxScales[i]) * smoothing);
            offset[i].x = offset[i].x + (paraBgDelta.x / 1000);
            mat[i].mainTextureOffset = offset[i];
            parr = paraBgDelta.x;
        }
        for (int i = 0; i < backgroundsSnow.Length; i++)
        {
            // snow1 supplies the divisor for each snow layer, so it needs at least as many entries
            // as backgroundsSnow and none of them may be zero.
            Vector3 paraBgDeltaSnow = (previousCameraPosition - transform.position) *
                                 ((10 / snow1[i]) * smoothingSnow);
            offset1[i].x = offset1[i].x + (paraBgDeltaSnow.x / 1000);
            offset1[i].y += 0.002f;
            mat1[i].mainTextureOffset = offset1[i];
            parrSnow = paraBgDeltaSnow.x;
        }
        // Stored only after both loops, so every layer uses the same camera delta in a frame.
        previousCameraPosition = transform.position;
    }
}
