/*
 * Builds the options menu's object tree in code and hands each part to an OptionsListener through
 * its fields. LayOut creates an inactive root, then four tabs, four content panels of rows, the
 * sound sliders, three footer buttons, a row highlight and a tooltip. Rows and Row produce the
 * settings rows, while Tab, Content, Slider and Sliced produce the smaller parts. Rows are matched
 * to listener fields by array position, so the name arrays and the index assignments in LayOut
 * must keep the same order. Tabs, rows and footer buttons go on the layer that OptionLayer looks
 * up.
 */
using UnityEngine;

/// <summary>
/// The options menu held by the game singleton (WingedSakuraDefence.optionsMenu): OptionsListener
/// with its four tabs, their rows (a tk2dUIItem with a collider on the "Option" layer and a text
/// mesh each), the volume sliders, the Confirm, Reset and Cancel buttons and the tooltip. It starts
/// closed; the title's Options button opens it.
/// </summary>
public static class OptionsMenu
{
    /// <summary>
    /// Row pitch: each row sits 40 below the one before, and its collider is 36 tall (40 minus 4),
    /// which leaves a 4-unit gap between neighbouring hit boxes; the highlight uses the full 40.
    /// </summary>
    private const float ROW_HEIGHT = 40f;
    /// <summary>
    /// Width of each row's collider and of the highlight, so the highlight spans one row exactly.
    /// </summary>
    private const float ROW_WIDTH = 600f;

    /// <summary>
    /// Names of the gameplay rows, as OptionsListener's hover switch reads them.
    /// </summary>
    private static readonly string[] GameplayRows =
    {
        "HealthBars", "SummonBars", "DesummonBar", "DamageNumbers", "HealNumbers", "SpiritualEnergyNumbers",
        "TextSpeed", "LevelToolTip", "LevelIconToolTip", "OneClickSell", "OneClickBuy", "OneClickCraft",
        "OneClickUpgrade", "LoadingText", "SteamLeaderboardsText", "SteamPopupText"
    };

    /// <summary>
    /// Names of the fifteen hotkey rows; LayOut binds h[0] to h[14] to the listener's hotkey fields
    /// in this order, so inserting or moving a name shifts every binding after it.
    /// </summary>
    private static readonly string[] HotkeyRows =
    {
        "PlayerSkill1", "PlayerSkill2", "PlayerSkill3", "PlayerSkill4",
        "SpiritSkill1", "SpiritSkill1_2", "SpiritSkill2", "SpiritSkill2_2",
        "SpiritSkill3", "SpiritSkill3_2", "SpiritSkill4", "SpiritSkill4_2",
        "StrategicPause", "NextWave", "Transformation"
    };

    public static int OptionLayer
    {
        // Looked up by name on each read rather than cached; Unity's NameToLayer returns -1 when
        // no layer of that name is defined.
        get { return LayerMask.NameToLayer("Option"); }
    }

    public static GameObject LayOut(Transform parent)
    {
        GameObject menu = Boot.Child(parent, "OptionsMenu");
        // The tabs column at local x -450 and the content column at local x 100 are offsets from
        // this point.
        menu.transform.position = new Vector3(1160, 540, 0);
        // Deactivated before anything is added, so the whole menu stays hidden while it is built
        // and until something activates it.
        menu.SetActive(false);
        OptionsListener options = menu.AddComponent<OptionsListener>();

        #region Tabs
        GameObject tabs = Boot.Child(menu.transform, "Tabs");
        tabs.transform.localPosition = new Vector3(-450, 0, 0);
        // Tabs stack downward 80 apart, from y 300 to 60 (sound, hotkeys, gameplay, screen); each
        // is 60 tall, so 20 separates them. The out parameter hands back the tab's fill sprite in
        // the same call.
        options.soundTabTransform = Tab(tabs.transform, "SoundTab", 300, out options.soundFill);
        options.hotkeysTabTransform = Tab(tabs.transform, "HotkeyTab", 220, out options.hotkeyFill);
        options.gameplayTabTransform = Tab(tabs.transform, "GameplayTab", 140, out options.gameplayFill);
        options.screenTabTransform = Tab(tabs.transform, "ScreenTab", 60, out options.screenFill);
        #endregion

        #region Gameplay
        Transform gameplay = Content(menu.transform, "GameplayContent");
        options.gameplayContent = gameplay;
        tk2dTextMesh[] gt;
        // Builds the sixteen gameplay rows in GameplayRows order; g[i] and gt[i] are the row and
        // value text at position i, so the assignments below depend on that order (index 2,
        // DesummonBar, feeds depleteBarButton; index 15, SteamPopupText, feeds
        // steamNotificationTextButton).
        tk2dUIItem[] g = Rows(gameplay, GameplayRows, out gt);
        options.healthBarButton = g[0]; options.healthBarButtonText = gt[0];
        options.summonBarButton = g[1]; options.summonBarButtonText = gt[1];
        options.depleteBarButton = g[2]; options.depleteBarButtonText = gt[2];
        options.displayDamageNumbersButton = g[3]; options.displayDamageNumbersButtonText = gt[3];
        options.displayHealNumbersButton = g[4]; options.displayHealNumbersButtonText = gt[4];
        options.displaySENumbersButton = g[5]; options.displaySENumbersButtonText = gt[5];
        options.textSpeedButton = g[6]; options.textSpeedButtonText = gt[6];
        options.levelToolTipButton = g[7]; options.levelToolTipText = gt[7];
        options.levelIconToolTipButton = g[8]; options.levelIconToolTipText = gt[8];
        options.oneClickSellButton = g[9]; options.oneClickSellText = gt[9];
        options.oneClickBuyButton = g[10]; options.oneClickBuyText = gt[10];
        options.oneClickCraftButton = g[11]; options.oneClickCraftText = gt[11];
        options.oneClickUpgradeButton = g[12]; options.oneClickUpgradeText = gt[12];
        options.loadingTextButton = g[13]; options.loadingTextText = gt[13];
        options.steamLeaderboardsTextButton = g[14]; options.steamLeaderboardsTextText = gt[14];
        options.steamNotificationTextButton = g[15]; options.steamNotificationTextText = gt[15];
        #endregion

        #region Sound
        Transform sound = Content(menu.transform, "SoundContent");
        options.soundContent = sound;
        tk2dTextMesh unusedText;
        // The volume rows discard their value text because the slider built inside the row stands
        // in for it; unusedText is only a sink for the out parameter and is overwritten by the
        // next row.
        options.backgroundMusicButton = Row(sound, "BGMVolume", 0, out unusedText);
        // The slider is parented to the row's transform, so it moves with the row; the enum value
        // tags which setting it is for.
        options.backgroundMusicSlider = Slider(options.backgroundMusicButton.transform, "BGMSlider", WSSlider.SliderIsFor.BGM);
        options.soundEffectsButton = Row(sound, "SFXVolume", 1, out unusedText);
        options.soundEffectsSlider = Slider(options.soundEffectsButton.transform, "SFXSlider", WSSlider.SliderIsFor.SFX);
        // These two rows keep their value text; indexes 2 and 3 put them at y 250 and 210, under
        // the two slider rows.
        options.cdErrorSFXButton = Row(sound, "CDErrorSFX", 2, out options.cdErrorSFXText);
        options.maxNumberOfSoundsButton = Row(sound, "MaxSounds", 3, out options.maxNumberOfSoundsText);
        #endregion

        #region Hotkeys
        Transform hotkeys = Content(menu.transform, "HotkeyContent");
        options.hotkeyContent = hotkeys;
        tk2dTextMesh[] ht;
        tk2dUIItem[] h = Rows(hotkeys, HotkeyRows, out ht);
        options.playerSkillButton1 = h[0]; options.playerSkillButton1Text = ht[0];
        options.playerSkillButton2 = h[1]; options.playerSkillButton2Text = ht[1];
        options.playerSkillButton3 = h[2]; options.playerSkillButton3Text = ht[2];
        options.playerSkillButton4 = h[3]; options.playerSkillButton4Text = ht[3];
        options.spiritSkillButton1 = h[4]; options.spiritSkillButton1Text = ht[4];
        options.spiritSkillButton1_2 = h[5]; options.spiritSkillButton1_2Text = ht[5];
        options.spiritSkillButton2 = h[6]; options.spiritSkillButton2Text = ht[6];
        options.spiritSkillButton2_2 = h[7]; options.spiritSkillButton2_2Text = ht[7];
        options.spiritSkillButton3 = h[8]; options.spiritSkillButton3Text = ht[8];
        options.spiritSkillButton3_2 = h[9]; options.spiritSkillButton3_2Text = ht[9];
        options.spiritSkillButton4 = h[10]; options.spiritSkillButton4Text = ht[10];
        options.spiritSkillButton4_2 = h[11]; options.spiritSkillButton4_2Text = ht[11];
        options.strategicPauseButton = h[12]; options.strategicPauseButtonText = ht[12];
        options.startNextWaveButton = h[13]; options.startNextWaveButtonText = ht[13];
        options.transformationButton = h[14]; options.transformationButtonText = ht[14];
        #endregion

        #region Screen
        Transform screen = Content(menu.transform, "ScreenContent");
        options.screenContent = screen;
        // Each screen row's value text goes straight into the listener field that shows the
        // current choice.
        options.screenButton = Row(screen, "ScreenButton", 0, out options.currentScreenText);
        options.resolutionButton = Row(screen, "ResolutionButton", 1, out options.currentResolutionText);
        options.aspectRatioButton = Row(screen, "AspectRatioButton", 2, out options.currentAspectRatioText);
        options.runInBackgroundButton = Row(screen, "RunButton", 3, out options.runInBackgroundButtonText);
        #endregion

        #region Confirm, Reset, Cancel
        // The three footer buttons sit 200 apart at y -420, below the lowest gameplay row at 330 -
        // 15 * 40 = -270.
        Boot.Button(menu.transform, "Confirm", OptionLayer, new Vector3(-200, -420, 0), new Vector3(150, 50, 10));
        Boot.Button(menu.transform, "Reset", OptionLayer, new Vector3(0, -420, 0), new Vector3(150, 50, 10));
        Boot.Button(menu.transform, "Cancel", OptionLayer, new Vector3(200, -420, 0), new Vector3(150, 50, 10));
        #endregion

        #region Highlight and tooltip
        GameObject highlight = Boot.Child(menu.transform, "Highlight");
        // Placed at the content column's x of 100 and sized by ROW_WIDTH and ROW_HEIGHT, so it
        // matches one row; its z of 1 orders it against the rows at 0 and their value texts at -1.
        highlight.transform.localPosition = new Vector3(100, 0, 1);
        options.highLight = Sliced(highlight, new Vector2(ROW_WIDTH, ROW_HEIGHT));
        highlight.SetActive(false);

        GameObject tooltip = Boot.Child(menu.transform, "ToolTip");
        tooltip.transform.localPosition = new Vector3(100, -200, -2);
        // The fill is 14 smaller than the border in each dimension (340 against 326, 100 against
        // 86), which leaves a 7-unit band on every side when both share a centre.
        options.tooltipSpriteBorder = Sliced(Boot.Child(tooltip.transform, "Border"), new Vector2(340, 100));
        options.tooltipSpriteFill = Sliced(Boot.Child(tooltip.transform, "Fill"), new Vector2(326, 86));
        options.tooltipText = Boot.Text(tooltip.transform, "Text");
        options.tooltipText.gameObject.AddComponent<TextTween>();
        #endregion

        // Messages sent on Confirm with no target object: OptionsListener routes these three by
        // name (hotkey labels, bars in a level, the reload after an aspect ratio change).
        options.broadcast = new GameObject[0];
        options.broadcastMessage = new string[] { "UpdateIconHotkeyTextMesh", "RefreshBars", "ReloadScene" };

        // Only the gameplay tab shows when the menu opens; OptionsListener switches the others.
        sound.gameObject.SetActive(false);
        hotkeys.gameObject.SetActive(false);
        screen.gameObject.SetActive(false);

        return menu;
    }

    private static Transform Tab(Transform parent, string name, float y, out tk2dSlicedSprite fill)
    {
        // Each tab is a collider box and a same-sized fill sprite on the option layer, at x -5
        // within the tabs column; only the transform is returned, and the fill leaves through the
        // out parameter.
        GameObject tab = Boot.Child(parent, name, OptionLayer, new Vector3(-5, y, 0));
        Boot.Box(tab, new Vector3(150, 60, 10));
        fill = Sliced(Boot.Child(tab.transform, "Fill"), new Vector2(150, 60));
        return tab.transform;
    }

    private static Transform Content(Transform parent, string name)
    {
        GameObject content = Boot.Child(parent, name);
        // All four content panels share local x 100, so they overlap and only the active one
        // shows.
        content.transform.localPosition = new Vector3(100, 0, 0);
        return content.transform;
    }

    /// <summary>
    /// One settings row for each name, in order.
    /// </summary>
    private static tk2dUIItem[] Rows(Transform content, string[] names, out tk2dTextMesh[] texts)
    {
        // Both arrays are sized from names, so an empty names array yields two empty arrays and no
        // rows; texts[i] always belongs to rows[i].
        tk2dUIItem[] rows = new tk2dUIItem[names.Length];
        texts = new tk2dTextMesh[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            rows[i] = Row(content, names[i], i, out texts[i]);
        }
        return rows;
    }

    /// <summary>
    /// A settings row: its name is what the hover switch reads; the tk2dUIItem takes the clicks and
    /// the text mesh shows the value.
    /// </summary>
    private static tk2dUIItem Row(Transform content, string name, int index, out tk2dTextMesh text)
    {
        // The top row is at y 330, and each index moves a row 40 down: index 6, TextSpeed, sits at
        // 330 - 240 = 90.
        GameObject row = Boot.Child(content, name, OptionLayer, new Vector3(0, 330 - index * ROW_HEIGHT, 0));
        // The collider is 600 by 36 by 10, 4 shorter than the pitch so that neighbouring rows do
        // not touch.
        Boot.Box(row, new Vector3(ROW_WIDTH, ROW_HEIGHT - 4, 10));
        tk2dUIItem item = row.AddComponent<tk2dUIItem>();
        // The value text sits 200 right of the row centre at z -1, in the right part of the
        // 600-wide row.
        text = Boot.Text(row.transform, "Value", new Vector3(200, 0, -1));
        return item;
    }

    /// <summary>
    /// A volume slider inside its row. The track starts 190 left of the row's centre and the thumb
    /// travels 380 (400 track minus a 20 thumb), so a click on the row's centre sets 0.5.
    /// </summary>
    private static WSSlider Slider(Transform row, string name, WSSlider.SliderIsFor sliderIsFor)
    {
        GameObject sliderObject = Boot.Child(row, name);
        sliderObject.transform.localPosition = new Vector3(-190, 0, -1);
        WSSlider slider = sliderObject.AddComponent<WSSlider>();
        slider.sliderIsFor = sliderIsFor;
        slider.background = Sliced(Boot.Child(sliderObject.transform, "Background"), new Vector2(400, 20));
        // The thumb is 30 tall against the 20-tall track; the progress bar starts as a 20 by 20
        // piece, the thumb's width.
        slider.thumbButton = Sliced(Boot.Child(sliderObject.transform, "Thumb"), new Vector2(20, 30));
        slider.progressBar = Sliced(Boot.Child(sliderObject.transform, "Progress"), new Vector2(20, 20));
        return slider;
    }

    private static tk2dSlicedSprite Sliced(GameObject go, Vector2 dimensions)
    {
        // Adds a sliced sprite and sets only its size; every sliced part of this menu comes from
        // here.
        tk2dSlicedSprite sprite = go.AddComponent<tk2dSlicedSprite>();
        sprite.dimensions = dimensions;
        return sprite;
    }
}
