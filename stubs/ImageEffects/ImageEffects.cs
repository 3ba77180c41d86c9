// Stand-in for the image effects of UnityStandardAssets.ImageEffects and TOZ.ImageEffects
// (PP_Pixelated): value holders that draw nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BloomOptimized : MonoBehaviour { }
    public class SunShafts : MonoBehaviour { }
    public class Crease : MonoBehaviour { }
    public class ContrastEnhance : MonoBehaviour { }
    public class ScreenSpaceAmbientObscurance : MonoBehaviour { }
    public class ScreenSpaceAmbientOcclusion : MonoBehaviour { }
    public class Antialiasing : MonoBehaviour { }
    public class Blur : MonoBehaviour { public int iterations = 3; public float blurSpread = 0.6f; }
    public class BlurOptimized : MonoBehaviour { public int blurIterations = 2; public float blurSize = 3f; }
    public class MotionBlur : MonoBehaviour { public float blurAmount = 0.8f; }
    public class ColorCorrectionLookup : MonoBehaviour
    {
        public Texture2D converted;
        /// <summary>
        /// This stub only stores lut and ignores path, unlike the standard asset, which builds a 3D
        /// lookup texture from the 2D one.
        /// </summary>
        public void Convert(Texture2D lut, string path) { converted = lut; }
    }
    public class GlobalFog : MonoBehaviour { public float startDistance; }
}

namespace TOZ.ImageEffects
{
    public class PP_Pixelated : MonoBehaviour { public float pixelSize; }
}
