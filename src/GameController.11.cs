/*
 * Coroutine that records with Record for five seconds, then saves; a save that throws puts the UI
 * back to its non-recording state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TalroDor.VSGIF;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

public partial class GameController : MonoBehaviour {
	IEnumerator RecordMovie() {
		Record.DOReset();
		Record.DORec();
		// WaitForSeconds counts scaled time, so Time.timeScale changes the clip length.
		yield return new WaitForSeconds(5f);
		try {
			Record.DOSave();
		} catch (Exception) {
			// Only an exception from DOSave runs these resets; after a successful save this
			// coroutine leaves them unchanged.
			bRecord = false;
			R_Movie.enabled = false;
			GO_ButtonPicture.SetActive(true);
			GO_ButtonMovie.SetActive(true);
			GO_RecordingBackground.SetActive(false);
			GO_Recording.SetActive(false);
			GO_WindowInfo.GetComponent<InfoController>().MovieFail();
		}
	}
}
