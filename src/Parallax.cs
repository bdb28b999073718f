using UnityEngine;

/// <summary>
/// Moves each background by the camera's movement since the last frame, scaled by the layer's
/// depth, first along x and then along y.
/// </summary>
public class Parallax : MonoBehaviour
{

    public Transform[] backgrounds;
    private float[] parallaxScales;
    private float[] parallaxScalesY;
    public float smoothing;
    public float smoothingY;

    private Vector3 previousCameraPosition;
    private Vector3 previousCameraPositionY;

    void Start()
    {
        this.previousCameraPosition = transform.position;
        this.previousCameraPositionY = transform.position;

        this.parallaxScales = new float[this.backgrounds.Length];

        for (int i = 0; i < this.parallaxScales.Length; i++)
        {
            // The depth factor is the negated z. Example: a layer at z = -5 gets 5, and with
            // smoothing 10 a camera step of +2 in x moves it -1. smoothing and smoothingY must be
            // nonzero.
            this.parallaxScales[i] = this.backgrounds[i].position.z * -1;
        }

        // for height
        this.parallaxScalesY = new float[this.backgrounds.Length];

        for (int i = 0; i < this.parallaxScalesY.Length; i++)
        {
            this.parallaxScalesY[i] = this.backgrounds[i].position.z * -1;
        }

    }

    /// <summary>
    /// LateUpdate runs after every Update, so a camera moved in Update is already at its new
    /// position here.
    /// </summary>
    void LateUpdate()
    {
        for (int i = 0; i < this.backgrounds.Length; i++)
        {
            Vector3 paraBgDelta = (this.previousCameraPosition - transform.position) *
                                  (this.parallaxScales[i] / this.smoothing);
            this.backgrounds[i].position = new Vector3(this.backgrounds[i].position.x + paraBgDelta.x,
                                                       this.backgrounds[i].position.y,
                                                       this.backgrounds[i].position.z);
        }
        // Saved before the vertical pass, which keeps its own previous position.
        this.previousCameraPosition = transform.position;

        // for height
        for (int i = 0; i < this.backgrounds.Length; i++)
        {
            // The factor is -z at Start divided by smoothingY, as for x.
            Vector3 paraBgDeltaY = (this.previousCameraPositionY - transform.position) *
                                   (this.parallaxScalesY[i] / this.smoothingY);
            this.backgrounds[i].position = new Vector3(this.backgrounds[i].position.x,
                                                       this.backgrounds[i].position.y + paraBgDeltaY.y,
                                                       this.backgrounds[i].position.z);
        }

        this.previousCameraPositionY = transform.position;
    }

}
