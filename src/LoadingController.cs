using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingController : MonoBehaviour
{
	private void Start() {
		this.singleton = Singleton.instance;
		base.StartCoroutine("IHBHCABAODF");
	}

	public LoadingController() {
	}

	private void OnDestroy() {
		this.singleton = null;
		this.Sli_Loading = null;
	}

	private IEnumerator IHBHCABAODF() {
        float progress = 0f;
        AsyncOperation asyncOperation = SceneManager.LoadSceneAsync("04.Game");
		asyncOperation.allowSceneActivation = false;
		while (!asyncOperation.isDone)
		{
			progress = Mathf.Clamp01(asyncOperation.progress / 0.9f);
			this.Sli_Loading.value = progress;
			if (asyncOperation.progress == 0.9f)
			{
				this.Sli_Loading.value = 1f;
				asyncOperation.allowSceneActivation = true;
			}
			yield return null;
		}
		yield break;
	}

	private Singleton singleton;

	public Slider Sli_Loading;
}
