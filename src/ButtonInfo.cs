using UnityEngine;

/// <summary>
/// Data and looks of a clickable button found by the raycasting menus: what kind of button it is
/// (filter, index), its press scale, its hover colour and its original colour.
/// </summary>
public class ButtonInfo : MonoBehaviour
{
    /// <summary>
    /// What a button stands for, so a menu can route the click.
    /// </summary>
    public enum Filter
    {
        Spirit,
        PlayerSkill,
        Items,
        ItemPopupOnly,
        Categories,
        SkillPage,
        ModeSelecting,
        LevelSelecting,
        Grade,
        ColliderBlock
    }

    #region Inspector fields
    public Filter filter;
    public int index;
    public bool allowScale = true;
    public bool draggable;
    public bool isPassiveSkill;

    /// <summary>
    /// The button's image; this object's (or a child's) sprite when left unset.
    /// </summary>
    public tk2dBaseSprite sprite;

    /// <summary>
    /// The label that ChangeFontData recolours; this object's (or a child's) text mesh when unset.
    /// </summary>
    public tk2dTextMesh textMesh;

    /// <summary>
    /// The text mesh that shows a skill's level on the skill page.
    /// </summary>
    public tk2dTextMesh skillLevelTextMesh;

    /// <summary>
    /// Colour of the sprite while hovered (the inspector colour).
    /// </summary>
    public Color hoverColor = new Color(1f, 0.78f, 0.86f, 1f);

    public Color activeFontColor = Color.white;
    public Color inactiveFontColor = new Color(0.5f, 0.5f, 0.5f, 1f);
    #endregion

    #region Private fields
    private Transform _myTransform;
    private bool _isHovered;
    private bool _isInitialized;

    private Color _defaultOriginalColor = Color.white;
    private Color _originalColor = Color.white;
    private Color _defaultHoverColor;

    private bool _isSpriteColorChanged;
    private Color _changedSpriteColor;

    private int _skillLevel;
    #endregion

    #region Properties
    public Transform MyTransform
    {
        get
        {
            if (_myTransform == null)
                _myTransform = transform;
            return _myTransform;
        }
    }

    /// <summary>
    /// The button's scale; the press animation of WSRaycast shrinks and restores it.
    /// </summary>
    public Vector3 scale
    {
        get { return MyTransform.localScale; }
        set { MyTransform.localScale = value; }
    }

    public bool IsHovered
    {
        get { return _isHovered; }
    }
    #endregion

    void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (_isInitialized)
            return;
        _isInitialized = true;

        if (sprite == null)
            sprite = GetComponentInChildren<tk2dBaseSprite>();
        if (textMesh == null)
            textMesh = GetComponentInChildren<tk2dTextMesh>();

        if (sprite != null)
            _defaultOriginalColor = sprite.color;
        _originalColor = _defaultOriginalColor;
        _defaultHoverColor = hoverColor;
    }

    #region Hover
    /// <summary>
    /// Shows the hover colour (true) or the resting colour (false), keeping the sprite's alpha.
    /// </summary>
    public void ChangeImage(bool active)
    {
        Init();
        _isHovered = active;
        ApplySpriteColor(active ? hoverColor : RestingColor(), true);
    }

    public void SetInspectorColor(Color color)
    {
        Init();
        hoverColor = color;
        if (_isHovered)
            ApplySpriteColor(hoverColor, true);
    }

    public void ResetInspectorColor()
    {
        SetInspectorColor(_defaultHoverColor);
    }
    #endregion

    #region Original colour
    public void SetOriginalColor(Color color)
    {
        Init();
        _originalColor = color;
        _isSpriteColorChanged = false;
        if (!_isHovered)
            ApplySpriteColor(_originalColor, false);
    }

    public void SetOriginalColorMaintainAlpha(Color color)
    {
        Init();
        float alpha = sprite != null ? sprite.color.a : color.a;
        SetOriginalColor(new Color(color.r, color.g, color.b, alpha));
    }

    /// <summary>
    /// Back to the colour the sprite had when the button woke up.
    /// </summary>
    public void ResetOriginalColor()
    {
        Init();
        SetOriginalColorMaintainAlpha(_defaultOriginalColor);
    }

    /// <summary>
    /// Toggles the sprite to the given colour (a selected category or grade filter); the same
    /// colour again turns it back to the original colour.
    /// </summary>
    public void ChangeSpriteColor(Color color)
    {
        Init();
        if (_isSpriteColorChanged && _changedSpriteColor == color)
        {
            _isSpriteColorChanged = false;
        }
        else
        {
            _isSpriteColorChanged = true;
            _changedSpriteColor = color;
        }

        if (!_isHovered)
            ApplySpriteColor(RestingColor(), true);
    }

    private Color RestingColor()
    {
        return _isSpriteColorChanged ? _changedSpriteColor : _originalColor;
    }

    private void ApplySpriteColor(Color color, bool keepAlpha)
    {
        if (sprite == null)
            return;
        if (keepAlpha)
            color.a = sprite.color.a;
        sprite.color = color;
    }
    #endregion

    #region Text
    /// <summary>
    /// Marks a tab label as the active page (true) or not.
    /// </summary>
    public void ChangeFontData(bool active)
    {
        Init();
        if (textMesh == null)
            return;

        Color color = active ? activeFontColor : inactiveFontColor;
        color.a = textMesh.color.a;
        textMesh.color = color;
        textMesh.Commit();
    }

    /// <summary>
    /// Refreshes the level shown on a skill button after the skill was learned or upgraded (true)
    /// or lowered (false), and returns that level.
    /// </summary>
    public int UpdateSkillLvlTM(bool value)
    {
        Init();
        SkillData skill = PlayerController.Instance.Player.GetSkill(name, isPassiveSkill);

        if (skill != null)
            _skillLevel = skill.Level_;
        else
            _skillLevel = Mathf.Max(0, _skillLevel + (value ? 1 : -1));

        skillLevelTextMesh.text = skill != null ? _skillLevel + "/" + skill.GetMaxLevel() : _skillLevel.ToString();
        skillLevelTextMesh.Commit();

        return _skillLevel;
    }
    #endregion
}
