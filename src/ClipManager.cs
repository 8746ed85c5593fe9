/*
 * Loads a numbered clip prefab from Resources and swaps it in as the current location behind a
 * black overlay fade. LoadClip starts the async load, fades the overlay in, then PlayLevel waits
 * for the request, replaces the old location under levelsContainer and fades the overlay back out.
 * The pending ResourceRequest is the state these steps share.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClipManager : MonoBehaviour
{
    private ResourceRequest request;

    public static ClipManager Instance
    {
        get;
        private set;
    }

    private void OnEnable()
    {
        // Only the first enabled instance becomes Instance; later ones leave it unchanged.
        if (Instance == null)
        {
            Instance = this;
        }
    }

	public void LoadClip(int clipId)
	{
        Preload(clipId);
        LoadLevel(clipId);
	}

    private void Preload(int id)
    {
        request = null;
        // StartCoroutine runs the coroutine up to its first yield at once, so request is assigned
        // before LoadLevel checks it.
        StartCoroutine(PreLoadLevelResources(id));
    }

    private IEnumerator PreLoadLevelResources(int targetLevelID)
    {
        // For example, clip 7 loads the path Clips/Clip007.
        request = Resources.LoadAsync(string.Format("Clips/Clip{0:D3}", targetLevelID));
        yield return true;
    }

    private IEnumerator PlayLevel()
    {
        while (request == null) yield return true;
        if (GameManager.Instance.currentLocation != null)
        {
            GameManager.Instance.currentLocation.SetActive(false);
            Destroy(GameManager.Instance.currentLocation);
        }

        GameManager.Instance.currentLocation = (GameObject)Instantiate(request.asset);
        GameManager.Instance.currentLocation.transform.SetParent(GameManager.Instance.levelsContainer);
        GameManager.Instance.currentLocation.transform.position = Vector3.zero;
        UIManager.Instance.HideTopMenu();
        
        Resources.UnloadUnusedAssets();

        GameManager.Instance.blackHover.DOFade(0, 1).OnComplete(() =>
        {
            GameManager.Instance.blackHover.gameObject.SetActive(false);
        });
    }

	private void LoadLevel(int id)
	{
		GameManager.Instance.blackHover.gameObject.SetActive(true);

        // stop any music/sound
        AudioManager.Instance.StopEnvironmentSound();
        AudioManager.Instance.StopMenuSound();

        // check if we need to preload
        if (request == null)
        {
            Preload(id);
        }

        DOTween.Kill(GameManager.Instance.blackHover, false);

        GameManager.Instance.blackHover.DOFade(1, 1).OnComplete(() =>
        {
            StartCoroutine(PlayLevel());
        });
	}
}
