using UnityEngine;
using System.Collections;

/// <summary>
/// Loads a level behind a fade: a kept object waits out the fade, loads the level, waits the fade
/// in and goes. Drawing the fade colour is the renderer's.
/// </summary>
public class AutoFade : MonoBehaviour
{
	public const float FADE_TIME = 0.5f;

	public Color fadeColor;

	public static void LoadLevel(int level, float fadeOutTime, float fadeInTime, Color color)
	{
		Begin(color).Run(fadeOutTime, fadeInTime, () => Application.LoadLevel(level));
	}

	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
	{
		Begin(color).Run(fadeOutTime, fadeInTime, () => Application.LoadLevel(level));
	}

	private static AutoFade Begin(Color color)
	{
		GameObject fade = new GameObject("AutoFade");
		DontDestroyOnLoad(fade);
		AutoFade autoFade = fade.AddComponent<AutoFade>();
		autoFade.fadeColor = color;
		return autoFade;
	}

	private void Run(float fadeOutTime, float fadeInTime, System.Action load)
	{
		StartCoroutine(Fade(fadeOutTime, fadeInTime, load));
	}

	private IEnumerator Fade(float fadeOutTime, float fadeInTime, System.Action load)
	{
		yield return new WaitForSeconds(fadeOutTime);
		load();
		yield return new WaitForSeconds(fadeInTime);
		Destroy(gameObject);
	}
}
