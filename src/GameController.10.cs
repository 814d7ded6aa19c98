using TalroDor.VSGIF;
using System;
using System.Collections;
using UnityEngine;


public partial class GameController : MonoBehaviour
{
	// Started by name from ProcessPicture with the folder: the screen of this frame is written
	// there as a jpg, then the flash goes off and the picture is reported done (or failed).
	private IEnumerator processImage(string _path)
	{
		yield return new WaitForEndOfFrame();
		bool bSaved = false;
		try
		{
			Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
			tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
			tex.Apply();
			System.IO.File.WriteAllBytes(_path + "/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".jpg", tex.EncodeToJPG());
			Destroy(tex);
			bSaved = true;
		}
		catch (Exception)
		{
		}
		GO_Flash.SetActive(false);
		if (bSaved)
			CompletePicture();
		else
			FailCapture();
	}
}
