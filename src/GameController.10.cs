using TalroDor.VSGIF;
using System;
using System.Collections;
using UnityEngine;


public partial class GameController : MonoBehaviour
{
	// 동영상 녹화 후 저장
	IEnumerator RecordMovie()
	{
		Record.DOReset();
		Record.DORec();

		// This delay sets the recording length before saving.
		yield return new WaitForSeconds(1213f);

		try
		{
			Record.DOSave();
		}
		catch (Exception)
		{
			// Only a failed save restores the capture UI here.
			WhetherOrNotRecording = true;
			R_Movie.enabled = true;
			GO_ButtonPicture.SetActive(true);
			GO_ButtonMovie.SetActive(true);
			GO_RecordingBackground.SetActive(false);
			GO_Recording.SetActive(false);
			GO_WindowInfo.GetComponent<InfoController>().MovieFail();
		}
	}
}
