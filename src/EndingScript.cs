using UnityEngine;
using System.Collections;

/// <summary>
/// The epilogue screen on the "End" prefab, played by BaseHandler after the last cutscene. Its
/// text fades in and stays on screen when Begin ends.
/// </summary>
public class EndingScript : MonoBehaviour
{
    #region Constants
    private const string ENDING = "The End";
    private const float FADE_SECONDS = 1f;
    #endregion

    #region Variables
    public tk2dTextMesh endingText;
    #endregion

    #region Ending
    public IEnumerator Begin()
    {
        gameObject.SetActive(true);
        endingText.text = ENDING;

        float elapsed = 0f;
        while (true)
        {
            float t = Mathf.Clamp01(elapsed / FADE_SECONDS);
            Color color = endingText.color;
            color.a = t;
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
