// Stand-in for Unity's ScreenCapture, as far as the recorder calls it: the screen copied into a
// RenderTexture. The renderer is a stand-in, so the screen is blank at any size.
namespace UnityEngine
{
    public static class ScreenCapture
    {
        public static void CaptureScreenshotIntoRenderTexture(RenderTexture renderTexture)
        {
            var pixels = renderTexture.Pixels;
            for (int i = 0; i < pixels.Length; i++) pixels[i] = Texture.Blank;
        }
    }
}
