/*
 * Starts music through the shared Singleton and hides the loading text, then a callback shows that
 * text and loads the "02.Main" scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;


public class IntroController : MonoBehaviour {

	private Singleton singleton;

	public GameObject GO_LoadingText;
	void Start()
	{
		singleton = Singleton.instance;
		singleton.PlayMusic();
		if (GO_LoadingText.activeSelf)
		{
			GO_LoadingText.SetActive(false);
		}
	}

	IEnumerator LoadingScene()
	{
		GO_LoadingText.SetActive(true);
		yield return SceneManager.LoadSceneAsync("02.Main");
	}

	public void CallbackShowLoading () {
		// The string must match the coroutine's method name exactly.
		StartCoroutine ("LoadingScene");
	}

	void OnDestroy( )
	{
		singleton = null;
		GO_LoadingText = null;
	}
}
