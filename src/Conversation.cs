using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;

/// <summary>
/// The dialogue box with its character portraits. Initialize plays a script (see PrologueScripts)
/// entry by entry: directions start with a dot and act at once, spoken entries are a speaker
/// constant followed by the text and wait for a left click or any key.
///
/// Directions:
///   ".c.r"                 clears the portraits and the box.
///   ".c.iF-P.eEXPRESSION"  shows the expression's character at place P facing F (".c.o" too).
///   ".c.mF-P.eEXPRESSION"  the same, but the portrait slides to P.
///   ".c.sNAME_N"           puts NAME's portrait at depth N (higher is in front).
///   ".bCOMMAND"            music: FadeBGMTo0 or ChangeBGMEndDemo.
/// F is 1 (facing right) or 2 (facing left, mirrored); P is 1-4 from left to right, 10 off the
/// left edge and 11 off the right edge. An expression constant is CHARACTER_EXPRESSION_INDEX and
/// names the portrait sprite; its first part names the character.
/// </summary>
public class Conversation : MonoBehaviour
{
    #region Speakers
    /// <summary>
    /// Speaker prefixes: the name shown, then SPEAKER_SEPARATOR. NONE is narration.
    /// </summary>
    private const char SPEAKER_SEPARATOR = ':';

    public const string NONE = ":";
    public const string QMARK = "???:";
    public const string MINDY = "Mindy:";
    public const string MINZY = "Minzy:";
    public const string SEVEN = "Seven:";
    public const string NINA = "Nina:";
    public const string NINO = "Nino:";
    public const string REN = "Ren:";
    public const string CECILIA = "Cecilia:";
    public const string CINDY = "Cindy:";
    #endregion

    #region Expressions
    // The index is the same for one expression on every character (Mad and Angry share 3).
    public const string MINDYV1_NORMAL = "MindyV1_Normal_0";
    public const string MINDYV1_HAPPY = "MindyV1_Happy_1";
    public const string MINDYV1_SAD = "MindyV1_Sad_2";
    public const string MINDYV1_MAD = "MindyV1_Mad_3";
    public const string MINDYV1_SIGH = "MindyV1_Sigh_4";
    public const string MINDYV1_CRY = "MindyV1_Cry_5";
    public const string MINDYV1_EMBARASSED = "MindyV1_Embarassed_6";
    public const string MINDYV1_SLEEPY = "MindyV1_Sleepy_9";

    public const string MINDYV2_NORMAL = "MindyV2_Normal_0";
    public const string MINDYV2_MAD = "MindyV2_Mad_3";
    public const string MINDYV2_EMBARASSED = "MindyV2_Embarassed_6";
    public const string MINDYV2_DONTCARE = "MindyV2_DontCare_12";

    public const string MINZYV1_NORMAL = "MinzyV1_Normal_0";
    public const string MINZYV1_HAPPY = "MinzyV1_Happy_1";
    public const string MINZYV1_SAD = "MinzyV1_Sad_2";
    public const string MINZYV1_MAD = "MinzyV1_Mad_3";
    public const string MINZYV1_SIGH = "MinzyV1_Sigh_4";
    public const string MINZYV1_CRY = "MinzyV1_Cry_5";
    public const string MINZYV1_EMBARASSED = "MinzyV1_Embarassed_6";
    public const string MINZYV1_SLEEPY = "MinzyV1_Sleepy_9";

    public const string MINZYV2_HAPPY = "MinzyV2_Happy_1";
    public const string MINZYV2_MAD = "MinzyV2_Mad_3";
    public const string MINZYV2_SIGH = "MinzyV2_Sigh_4";
    public const string MINZYV2_EMBARASSED = "MinzyV2_Embarassed_6";
    public const string MINZYV2_DONTCARE = "MinzyV2_DontCare_12";

    public const string SEVEN_NORMAL = "Seven_Normal_0";
    public const string SEVEN_HAPPY = "Seven_Happy_1";
    public const string SEVEN_SAD = "Seven_Sad_2";
    public const string SEVEN_ANGRY = "Seven_Angry_3";
    public const string SEVEN_SIGH = "Seven_Sigh_4";
    public const string SEVEN_EMBARASSED = "Seven_Embarassed_6";
    public const string SEVEN_CLUELESS = "Seven_Clueless_7";
    public const string SEVEN_SMIRK = "Seven_Smirk_11";

    public const string NINA_NORMAL = "Nina_Normal_0";
    public const string NINA_SAD = "Nina_Sad_2";
    public const string NINA_ANGRY = "Nina_Angry_3";
    public const string NINA_SIGH = "Nina_Sigh_4";
    public const string NINA_CLUELESS = "Nina_Clueless_7";
    public const string NINA_DONTCARE = "Nina_DontCare_12";
    public const string NINA_SURPRISED = "Nina_Surprised_14";

    public const string NINO_NORMAL = "Nino_Normal_0";
    public const string NINO_HAPPY = "Nino_Happy_1";
    public const string NINO_SAD = "Nino_Sad_2";
    public const string NINO_MAD = "Nino_Mad_3";
    public const string NINO_CRY = "Nino_Cry_5";
    public const string NINO_EMBARASSED = "Nino_Embarassed_6";
    public const string NINO_CLUELESS = "Nino_Clueless_7";
    public const string NINO_POUT = "Nino_Pout_13";

    public const string REN_SAD = "Ren_Sad_2";
    public const string REN_MAD = "Ren_Mad_3";
    public const string REN_TOUGH = "Ren_Tough_10";

    public const string CECILIA_NORMAL = "Cecilia_Normal_0";
    public const string CECILIA_HAPPY = "Cecilia_Happy_1";
    public const string CECILIA_SAD = "Cecilia_Sad_2";
    public const string CECILIA_ANGRY = "Cecilia_Angry_3";
    public const string CECILIA_EMBARASSED = "Cecilia_Embarassed_6";
    public const string CECILIA_CLUELESS = "Cecilia_Clueless_7";
    public const string CECILIA_WORRY = "Cecilia_Worry_8";
    public const string CECILIA_TOUGH = "Cecilia_Tough_10";
    #endregion

    #region Constants
    private const float MOVE_SECONDS = 0.5f;
    private const float FADE_IN_SECONDS = 0.5f;

    /// <summary>
    /// Portrait x for places 1-4; OFF_LEFT_X and OFF_RIGHT_X are places 10 and 11.
    /// </summary>
    private static readonly float[] PLACE_X = { 280f, 700f, 1220f, 1640f };
    private const float OFF_LEFT_X = -500f;
    private const float OFF_RIGHT_X = 2420f;
    private const float PORTRAIT_Y = 420f;
    #endregion

    #region Variables
    /// <summary>
    /// The box holding the speaker name and the text.
    /// </summary>
    public GameObject chatBox;
    public tk2dTextMesh nameText;
    public tk2dTextMesh dialogueText;

    /// <summary>
    /// Parent of the portraits.
    /// </summary>
    public Transform portraitContainer;

    private TextTween _textTween;

    private readonly Dictionary<string, tk2dSprite> _portraits = new Dictionary<string, tk2dSprite>();
    private readonly Dictionary<string, Tweener> _moves = new Dictionary<string, Tweener>();
    /// <summary>
    /// Depths given by ".c.s", by the name written there.
    /// </summary>
    private readonly Dictionary<string, int> _depths = new Dictionary<string, int>();
    #endregion

    #region Conversation
    /// <summary>
    /// Plays the script and ends after its last entry. The box and portraits stay up until
    /// TurnObjectsOff. The first spoken line also fades the screen in, so a scene set up behind a
    /// fade to black is seen when the talking starts.
    /// </summary>
    public IEnumerator Initialize(List<string> script)
    {
        _textTween = (TextTween)dialogueText.GetComponent(typeof(TextTween));
        gameObject.SetActive(true);
        portraitContainer.gameObject.SetActive(true);

        bool hasFadedIn = false;

        foreach (string line in script)
        {
            if (line.StartsWith(".c."))
            {
                PerformCharacterCue(line);
            }
            else if (line.StartsWith(".b"))
            {
                PerformMusicCue(line.Substring(2));
            }
            else if (!line.StartsWith("."))
            {
                if (!chatBox.activeSelf)
                {
                    chatBox.SetActive(true);
                    // One frame so the box's components have started before text is set.
                    yield return null;
                }

                if (!hasFadedIn)
                {
                    FadeController fadeController = (FadeController)Camera.main.GetComponent(typeof(FadeController));
                    if (fadeController != null)
                    {
                        fadeController.FadeIn(FADE_IN_SECONDS);
                    }
                    hasFadedIn = true;
                }

                ShowLine(line);

                // Waits for the line to be read. A click or key while the text is still typing
                // shows it whole; the next one moves on. The input of the frame the line was
                // shown on is never read.
                while (true)
                {
                    yield return null;

                    if (IsAdvancePressed())
                    {
                        if (_textTween != null && _textTween.StartTween)
                        {
                            _textTween.StartTween = false;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides the box and the portraits.
    /// </summary>
    public void TurnObjectsOff()
    {
        ClearPortraits();
        SetText(string.Empty, string.Empty);
        chatBox.SetActive(false);
        portraitContainer.gameObject.SetActive(false);
    }

    /// <summary>
    /// Splits a spoken entry at the speaker separator and shows it.
    /// </summary>
    private void ShowLine(string line)
    {
        int separator = line.IndexOf(SPEAKER_SEPARATOR);
        string speaker = separator < 0 ? string.Empty : line.Substring(0, separator);
        string text = separator < 0 ? line : line.Substring(separator + 1);

        SetText(speaker, text);
    }

    /// <summary>
    /// A left click (on release) or any key. A mouse press also counts as a key in anyKeyDown, so
    /// it is left to its release.
    /// </summary>
    private static bool IsAdvancePressed()
    {
        return Input.GetMouseButtonUp(0) || (Input.anyKeyDown && !Input.GetMouseButtonDown(0));
    }

    private void SetText(string speaker, string text)
    {
        nameText.text = speaker;
        nameText.Commit();

        // The text types in at the Text Speed option. Instant (and clearing) sets it at once.
        if (_textTween != null && text.Length > 0
            && WingedSakuraDefence.Instance.GameOptionsAndSettings.TextSpeed != TextTween.TweenSpeed.Instant)
        {
            _textTween.SetMessage(text);
        }
        else
        {
            if (_textTween != null && _textTween.StartTween)
            {
                _textTween.StartTween = false;
            }
            dialogueText.text = text;
            dialogueText.Commit();
        }
    }
    #endregion

    #region Cues
    private void PerformCharacterCue(string line)
    {
        if (line.Length < 4)
        {
            return;
        }

        char action = line[3];
        string rest = line.Substring(4);

        switch (action)
        {
            case 'r':
                ClearPortraits();
                SetText(string.Empty, string.Empty);
                chatBox.SetActive(false);
                break;
            case 'i':
            case 'o':
            case 'm':
                int expressionAt = rest.IndexOf(".e");
                if (expressionAt < 0)
                {
                    break;
                }
                string[] place = rest.Substring(0, expressionAt).Split('-');
                int facing;
                int position;
                if (place.Length == 2 && int.TryParse(place[0], out facing) && int.TryParse(place[1], out position))
                {
                    ShowPortrait(rest.Substring(expressionAt + 2), facing, position, action == 'm');
                }
                break;
            case 's':
                int numberAt = rest.LastIndexOf('_');
                int depth;
                if (numberAt > 0 && int.TryParse(rest.Substring(numberAt + 1), out depth))
                {
                    SetDepth(rest.Substring(0, numberAt), depth);
                }
                break;
        }
    }

    private void PerformMusicCue(string command)
    {
        switch (command)
        {
            case "FadeBGMTo0":
                WSAudioManager.Instance.FadeBGMVolumeTo0();
                break;
            case "ChangeBGMEndDemo":
                // The alarm music, also played when the demo's story ends.
                WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.final_mission,
                    WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
                break;
        }
    }
    #endregion

    #region Portraits
    /// <summary>
    /// Shows the expression's character facing 1 (right) or 2 (left) at the place, sliding there
    /// when moving.
    /// </summary>
    private void ShowPortrait(string expression, int facing, int position, bool moving)
    {
        int nameEnd = expression.IndexOf('_');
        string character = nameEnd < 0 ? expression : expression.Substring(0, nameEnd);

        tk2dSprite portrait = GetPortrait(character);
        Transform portraitTransform = portrait.transform;
        bool wasShown = portrait.gameObject.activeSelf;

        portrait.gameObject.SetActive(true);
        portrait.SetSprite(expression);

        Vector3 scale = portraitTransform.localScale;
        scale.x = Mathf.Abs(scale.x) * (facing == 2 ? -1f : 1f);
        portraitTransform.localScale = scale;

        Tweener move;
        if (_moves.TryGetValue(character, out move) && move != null)
        {
            move.Kill();
        }
        _moves[character] = null;

        Vector3 target = new Vector3(GetPlaceX(position), PORTRAIT_Y, -GetDepth(character));
        if (moving && wasShown)
        {
            _moves[character] = HOTween.To(portraitTransform, MOVE_SECONDS, new TweenParms().Prop("localPosition", target));
        }
        else
        {
            portraitTransform.localPosition = target;
        }
    }

    private tk2dSprite GetPortrait(string character)
    {
        tk2dSprite portrait;
        if (!_portraits.TryGetValue(character, out portrait) || portrait == null)
        {
            portrait = new GameObject().AddComponent<tk2dSprite>();
            // Not shown yet: a first ".c.m" places it rather than sliding it.
            portrait.gameObject.SetActive(false);
            portrait.gameObject.name = character;
            portrait.transform.parent = portraitContainer;
            portrait.transform.localScale = Vector3.one;
            _portraits[character] = portrait;
        }
        return portrait;
    }

    private static float GetPlaceX(int position)
    {
        if (position == 10)
        {
            return OFF_LEFT_X;
        }
        if (position == 11)
        {
            return OFF_RIGHT_X;
        }
        return PLACE_X[Mathf.Clamp(position, 1, PLACE_X.Length) - 1];
    }

    /// <summary>
    /// A depth is written with the character's name, or the start of it ("Mindy" for MindyV1).
    /// The portrait's z is the negative depth, so a higher depth is nearer the camera.
    /// </summary>
    private void SetDepth(string name, int depth)
    {
        _depths[name] = depth;

        foreach (KeyValuePair<string, tk2dSprite> pair in _portraits)
        {
            if (pair.Value != null && pair.Key.StartsWith(name))
            {
                Vector3 position = pair.Value.transform.localPosition;
                pair.Value.transform.localPosition = new Vector3(position.x, position.y, -GetDepth(pair.Key));
            }
        }
    }

    private int GetDepth(string character)
    {
        int depth;
        if (_depths.TryGetValue(character, out depth))
        {
            return depth;
        }

        // The longest name the character's name starts with.
        string best = null;
        foreach (string name in _depths.Keys)
        {
            if (character.StartsWith(name) && (best == null || name.Length > best.Length))
            {
                best = name;
            }
        }
        return best == null ? 0 : _depths[best];
    }

    private void ClearPortraits()
    {
        foreach (KeyValuePair<string, Tweener> pair in _moves)
        {
            if (pair.Value != null)
            {
                pair.Value.Kill();
            }
        }
        _moves.Clear();
        _depths.Clear();

        foreach (tk2dSprite portrait in _portraits.Values)
        {
            if (portrait != null)
            {
                portrait.gameObject.SetActive(false);
            }
        }
    }
    #endregion
}
