/*
 * Interface for objects that take color brush strokes, with hooks to select, begin and end
 * painting.
 */
using UnityEngine;

namespace Ferr
{
    public interface IBlendPaintable
    {
        bool OverridePainting { get; }

        void OnPaint(Vector3 aBrushPoint, float aBrushSize, float aBrushStrength, Color aColor);
        bool OnSetPaintObject();
        void OnBeginPaint();
        void OnEndPaint();
    }
}
