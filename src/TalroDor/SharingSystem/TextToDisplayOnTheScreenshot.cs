/*
 * Writes a caller-supplied string into the UI Text component on the same GameObject. All forty-one
 * public methods do exactly the same thing: each looks up Text with GetComponent on every call and
 * replaces the whole displayed content with its argument. Because each method returns void and
 * takes one string, any of them can be picked as the target of a string-argument UnityEvent, such
 * as one wired in the Inspector. Which method is chosen has no effect on the result.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.SharingSystem
{
    /// <summary>
    /// Keeps no state of its own; the displayed text lives only in the Text component, so whichever
    /// call runs last decides what is shown.
    /// </summary>
    public class TextToDisplayOnTheScreenshot : MonoBehaviour
    {
		/// <summary>
		/// Requires a Text component on this GameObject; without one GetComponent returns null and
		/// the assignment throws NullReferenceException.
		/// </summary>
		public void SetScreenshotText01(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText02(string text)
		{
			GetComponent<Text>().text = text;
		}

		/// <summary>
		/// Behaves the same as the numbered setters, and the lookup is not cached, so a Text
		/// component added or removed between calls is seen by the next call.
		/// </summary>
		public void SetTextToDisplayOnTheScreenshot(string text)
		{
			GetComponent<Text>().text = text;
		}

		public void SetScreenshotText03(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText04(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText05(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText06(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText07(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText08(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText09(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText10(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText11(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText12(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText13(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText14(string text)
		{
			GetComponent<Text>().text = text;
		}
		/// <summary>
		/// Example: SetScreenshotText15("A") followed by SetScreenshotText03("B") leaves the Text
		/// showing B, not A then B.
		/// </summary>
		public void SetScreenshotText15(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText16(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText17(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText18(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText19(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText20(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText21(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText22(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText23(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText24(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText25(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText26(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText27(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText28(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText29(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText30(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText31(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText32(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText33(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText34(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText35(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText36(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText37(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText38(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText39(string text)
		{
			GetComponent<Text>().text = text;
		}
		public void SetScreenshotText40(string text)
		{
			// Like every setter above, the string replaces the previous content rather than
			// appending to it.
			GetComponent<Text>().text = text;
		}
	}
}
