using UnityEngine;
using System.Collections;

/// <summary>
/// The epilogue screen on the "End" prefab, played by BaseHandler after the last cutscene. Each
/// page fades in and stays until a click, a key or secondsPerPage; the last page stays on screen
/// when Begin ends.
/// </summary>
public class EndingScript : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// Shows the pages. Made under this object when unset.
    /// </summary>
    public tk2dTextMesh endingText;

    public string[] pages = { "The End" };

    public float fadeSeconds = 1f;
    public float secondsPerPage = 6f;
    #endregion

    #region Ending
    public IEnumerator Begin()
    {
        gameObject.SetActive(true);

        if (endingText == null)
        {
            GameObject textGO = new GameObject("EndingText");
            textGO.transform.parent = transform;
            textGO.transform.localPosition = new Vector3(960f, 540f, -1f);
            endingText = textGO.AddComponent<tk2dTextMesh>();
        }

        for (int page = 0; page < pages.Length; page++)
        {
            endingText.text = pages[page];
            yield return StartCoroutine(FadeText(0f, 1f));

            if (page == pages.Length - 1)
            {
                break;
            }

            // Held until read or until its time is up. The frame of the fade's end is not read.
            float shown = 0f;
            do
            {
                yield return null;
                shown += Time.deltaTime;
            } while (shown < secondsPerPage && !Input.anyKeyDown && !Input.GetMouseButtonUp(0));

            yield return StartCoroutine(FadeText(1f, 0f));
        }
    }

    private IEnumerator FadeText(float from, float to)
    {
        float elapsed = 0f;
        while (true)
        {
            float t = fadeSeconds > 0f ? Mathf.Clamp01(elapsed / fadeSeconds) : 1f;
            Color color = endingText.color;
            color.a = Mathf.Lerp(from, to, t);
            endingText.color = color;
            endingText.Commit();

            if (t >= 1f)
            {
                break;
            }

            yield return null;
            elapsed += Time.deltaTime;
        }
    }
    #endregion
}
