/*
 * Holds the player's game options as one object that XmlSerializer writes to and reads from an XML
 * file located through WSStatic.GetPath(). LoadGameOptions opens and deserializes that file. If
 * the file cannot be opened or parsed, it returns a fresh default instance and raises
 * WingedSakuraDefence.Instance.OptionHasChanged. SaveGameOptions writes the current instance back.
 * Public fields and read/write properties are persisted, while the per-name floats marked
 * XmlIgnore and the constants stay in code only. Several setters clamp values, and two push their
 * value straight into Unity or the Steam overlay, so loading applies those settings as a side
 * effect.
 */
using UnityEngine;
using Steamworks;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

[XmlRoot("WSD_Game_Options_And_Settings")]
public class WSDOptionsAndSettings
{
    /// <summary>
    /// Concatenated directly onto WSStatic.GetPath(), so any path separator has to come from that
    /// return value.
    /// </summary>
    private const string FILENAME = "WSD_GAME_OPTIONS.xml";
    /// <summary>
    /// Const members are static, so XmlSerializer never writes these defaults to the file.
    /// </summary>
    private const Health.HealthBarOptions SELECTED_HEALTH_BAR_OPTION = Health.HealthBarOptions.Damage;
    private const SummonBar.SummoningOptions SELECTED_SUMMONING_OPTION = SummonBar.SummoningOptions.On;
    private const SummonBar.DesummonOptions SELECTED_DESUMMON_OPTION = SummonBar.DesummonOptions.On;
    /// <summary>
    /// Returned unchanged by GetNumberOfOptions.
    /// </summary>
    private const double NUMBER_OF_OPTIONS = 234.05;
    private const float CLICK_DRAG_SPEED = 15;
	private const KeyCode SPIRIT_SKILL_SLOT_1 = KeyCode.Q;
	private const KeyCode SPIRIT_SKILL_SLOT_2 = KeyCode.W;
	private const KeyCode SPIRIT_SKILL_SLOT_3 = KeyCode.E;
	private const KeyCode SPIRIT_SKILL_SLOT_4 = KeyCode.R;
	private const KeyCode SPIRIT_SKILL_SLOT_1_2 = KeyCode.A;
	private const KeyCode SPIRIT_SKILL_SLOT_2_2 = KeyCode.S;
	private const KeyCode SPIRIT_SKILL_SLOT_3_2 = KeyCode.D;
	private const KeyCode SPIRIT_SKILL_SLOT_4_2 = KeyCode.F;
	private const KeyCode PLAYER_SKILL_SLOT_1 = KeyCode.Alpha1;
	private const KeyCode PLAYER_SKILL_SLOT_2 = KeyCode.Alpha2;
	private const KeyCode PLAYER_SKILL_SLOT_3 = KeyCode.Alpha3;
	private const KeyCode PLAYER_SKILL_SLOT_4 = KeyCode.Alpha4;
	private const KeyCode STRATEGIC_PAUSE = KeyCode.Space;
    private const KeyCode START_NEXT_WAVE = KeyCode.G;
    private const KeyCode PLAYER_TRANSFORM = KeyCode.F1;
    private const bool HEAL_FONT = true;
    private const bool DAMAGE_FONT = true;
    private const bool SPIRITUAL_ENERGY_FONT = true;
    private const TextTween.TweenSpeed TEXT_SPEED = TextTween.TweenSpeed.Fast;
    private const float BACKGROUND_MUSIC_VOLUME = 0.75f;
    private const float SFX_VOLUME = 1.0f;
    /// <summary>
    /// Bounds enforced by the MaxNumberOfSounds setter; START is only the initial value of its
    /// backing field.
    /// </summary>
    public const int MIN_NUMBER_OF_SOUNDS = 10;
    public const int START_NUMBER_OF_SOUNDS = 28;
    public const int MAX_NUMBER_OF_SOUNDS = 32;
	/// <summary>
	/// Persisted public fields: each is written as an element, and any element missing from a
	/// loaded file leaves the initializer value in place.
	/// </summary>
	public Health.HealthBarOptions SelectedHealthBarOption = Health.HealthBarOptions.Damage;
	public SummonBar.SummoningOptions SelectedSummoningOption = SummonBar.SummoningOptions.On;
	public SummonBar.DesummonOptions SelectedDesummonOption = SummonBar.DesummonOptions.On;

    public Draw SelectedDrawOrder = Draw.Under;
	public GameplayToolTipHover SelectedGameplayEnemyToolTipHover = GameplayToolTipHover.Hover;
	public GameplayToolTipHover SelectedGameplayIconToolTipHover = GameplayToolTipHover.Hover;
	public float ClickDragSpeed = CLICK_DRAG_SPEED;
	/// <summary>
	/// Two hotkey banks for spirit skill slots; GetSpiritHotkeyInString maps indices 0-3 to the
	/// first bank and 4-7 to the *_2 bank.
	/// </summary>
	public KeyCode SpiritSkillSlot1 = SPIRIT_SKILL_SLOT_1;
	public KeyCode SpiritSkillSlot2 = SPIRIT_SKILL_SLOT_2;
	public KeyCode SpiritSkillSlot3 = SPIRIT_SKILL_SLOT_3;
    public KeyCode SpiritSkillSlot4 = SPIRIT_SKILL_SLOT_4;
    public KeyCode SpiritSkillSlot1_2 = SPIRIT_SKILL_SLOT_1_2;
    public KeyCode SpiritSkillSlot2_2 = SPIRIT_SKILL_SLOT_2_2;
    public KeyCode SpiritSkillSlot3_2 = SPIRIT_SKILL_SLOT_3_2;
    public KeyCode SpiritSkillSlot4_2 = SPIRIT_SKILL_SLOT_4_2;
    public KeyCode PlayerSkillSlot1 = PLAYER_SKILL_SLOT_1;
    public KeyCode PlayerSkillSlot2 = PLAYER_SKILL_SLOT_2;
    public KeyCode PlayerSkillSlot3 = PLAYER_SKILL_SLOT_3;
	public KeyCode PlayerSkillSlot4 = PLAYER_SKILL_SLOT_4;
	public KeyCode StrategicPause = STRATEGIC_PAUSE;
    public KeyCode StartNextWave = START_NEXT_WAVE;
	public KeyCode PlayerTransform = PLAYER_TRANSFORM;
	public bool HealFont = HEAL_FONT;
	public bool DamageFont = DAMAGE_FONT;
	public bool SpiritualEnergyFont = SPIRITUAL_ENERGY_FONT;
    public bool OneClickUpgrade = false;
    public bool OneClickBuy = false;
    public bool OneClickSell = false;
    public bool OneClickCraft = false;
    public bool CDErrorSFX = true;
    public bool LoadingText = true;
    /// <summary>
    /// Private backing fields are not serialized directly; their values travel through the public
    /// properties below, so loaded values also pass through those setters.
    /// </summary>
    private int _maxNumberOfSounds = START_NUMBER_OF_SOUNDS;
    public TextTween.TweenSpeed TextSpeed = TEXT_SPEED;
    private float _backgroundMusicVolume = BACKGROUND_MUSIC_VOLUME;
    private float _sfxVolume = SFX_VOLUME;
    public Modes.LevelModes LevelMode = Modes.LevelModes.Normal;

    public bool DisplayItemQuantity = true;
    private bool _runInBackground = false;

	/// <summary>
	/// These floats carry XmlIgnore, so they are never written to or read from the options file,
	/// and each load starts from the initializer values.
	/// </summary>
	[XmlIgnore]
	public float	FinalMissionBGM = 0.5f;
	
	[XmlIgnore]
	public float	TitleScreenBGM = 0.5f;
	
	[XmlIgnore]
	public float	BossBGM = 0.5f;
	
	[XmlIgnore]
	public float	Conversation_BGM = 0.5f;
	
	[XmlIgnore]
	public float	Level_1_BGM = 0.5f;
	
	[XmlIgnore]
	public float	Level_2_BGM = 0.5f;
	
	[XmlIgnore]
	public float	Level_3_BGM = 0.5f;
	
	[XmlIgnore]
	public float	Happy_BGM = 0.5f;
	
	[XmlIgnore]
	public float	Transform_BGM = 0.6f;
	
	[XmlIgnore]
	public float	Bow_Atk = 0.5f;
	
	[XmlIgnore]
	public float	Crossbow_Atk = 0.5f;
	
	[XmlIgnore]
	public float	Fire_Arrow_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Fury_Atk = 0.5f;
	
	[XmlIgnore]
	public float	Wind_Arrow_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Damage_Generic = 0.5f;
	
	[XmlIgnore]
	public float	Damage_Generic_BlueLaser = 0.5f;
	
	[XmlIgnore]
	public float	Die = 0.5f;
	
	[XmlIgnore]
	public float	Summon = 0.75f;
	
	[XmlIgnore]
	public float	Photon = 0.30f;
	
	[XmlIgnore]
	public float	Phonton_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Rocket_Launch = 0.5f;
	
	[XmlIgnore]
	public float	Rocket_Explosion = 0.5f;
	
	[XmlIgnore]
	public float	Orb_Appear = 0.25f;
	
	[XmlIgnore]
	public float	Orb_Disappear = 0.25f;
	
	[XmlIgnore]
	public float	Lightning = 0.5f;
	
	[XmlIgnore]
	public float	Teleport_In = 0.5f;
	
	[XmlIgnore]
	public float	Teleport_Out = 0.5f;
	
	[XmlIgnore]
	public float	Ice_Shatter = 0.5f;
	
	[XmlIgnore]
	public float	Glacier = 0.5f;
	
	[XmlIgnore]
	public float	Freeze = 0.5f;
	
	[XmlIgnore]
	public float	Bird_Shield_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Bite = 0.35f;
	
	[XmlIgnore]
	public float	Head_Launch = 0.5f;
	
	[XmlIgnore]
	public float	Fireball_Launch = 0.65f;
	
	[XmlIgnore]
	public float	Fireball_Impact = 0.65f;
	
	[XmlIgnore]
	public float	Select_Icon = 0.85f;
	
	[XmlIgnore]
	public float	CD_Error = 0.5f;
	
	[XmlIgnore]
	public float	Pause = 0.5f;
	
	[XmlIgnore]
	public float	Menu_Click = 0.30f;
	
	[XmlIgnore]
	public float	Menu_Hover = 0.10f;
	
	[XmlIgnore]
	public float	SPause_Place = 0.75f;
	
	[XmlIgnore]
	public float	Numbers_Up = 0.25f;
	
	[XmlIgnore]
	public float	Level_Up = 0.30f;
	
	[XmlIgnore]
	public float	Level_Finish_Click = 0.20f;
	
	[XmlIgnore]
	public float	Blue_Laser = 0.5f;
	
	[XmlIgnore]
	public float	Emergency_Call = 0.5f;
	
	[XmlIgnore]
	public float	Emergency_Cast = 0.5f;
	
	[XmlIgnore]
	public float	Fire_Beam = 0.5f;
	
	[XmlIgnore]
	public float	Fire_Beam_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Fire_Beam_Shoot = 0.5f;
	
	[XmlIgnore]
	public float	Golf_Bomb = 0.5f;
	
	[XmlIgnore]
	public float	Dark_Ball_Cast = 0.5f;
	
	[XmlIgnore]
	public float	Dark_Ball_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Dark_Ball_Loop = 0.5f;
	
	[XmlIgnore]
	public float	Earth_Ball_Cast = 0.5f;
	
	[XmlIgnore]
	public float	Earth_Ball_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Earth_Ball_Loop = 0.5f;
	
	[XmlIgnore]
	public float	Water_Ball_Cast = 0.5f;
	
	[XmlIgnore]
	public float	Water_Ball_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Water_Ball_Loop = 0.5f;
	
	[XmlIgnore]
	public float	Tornado_Loop = 0.6f;
	
	[XmlIgnore]
	public float	Lightning_Ball_Cast = 0.5f;
	
	[XmlIgnore]
	public float	Lightning_Ball_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Lightning_Ball_Loop = 0.5f;
	
	/// <summary>
	/// Has no initializer, so it starts at 0f, unlike its neighbours.
	/// </summary>
	[XmlIgnore]
	public float	Fireball_Loop;
	
	[XmlIgnore]
	public float	Heartbeat = 1.0f;
	
	[XmlIgnore]
	public float	New_Item = 0.30f;
	
	[XmlIgnore]
	public float	Enter_Store = 0.5f;
	
	[XmlIgnore]
	public float	Item_Buy = 0.5f;
	
	[XmlIgnore]
	public float	Item_Sell = 0.5f;
	
	[XmlIgnore]
	public float	Back_Click = 0.30f;

	[XmlIgnore]
	public float	Boomerang_Throw = 0.5f;
	
	[XmlIgnore]
	public float	Boomerang_Retrieve = 0.5f;
	
	[XmlIgnore]
	public float	Boomerang_Impact = 0.5f;
	
	[XmlIgnore]
	public float	Cannon_Shoot = 0.5f;
	
	[XmlIgnore]
	public float	Generic_Explode = 0.5f;
	
	[XmlIgnore]
	public float	Fireworks_SFX = 0.5f;
	
	[XmlIgnore]
	public float	Fireworks_Shoot = 0.5f;
	
	[XmlIgnore]
	public float	Kangaroo_Jump = 0.5f;
	
	[XmlIgnore]
	public float	Kangaroo_Smash = 0.5f;
	
	[XmlIgnore]
	public float	Joey_Cannon_Draw = 0.5f;
	
	[XmlIgnore]
	public float	Joey_Fireworks_Draw = 0.5f;

	[XmlIgnore]
	public float	Cecilia_Atk = 0.5f;

	[XmlIgnore]
	public float	Cecilia_Call = 0.5f;

	[XmlIgnore]
	public float	Cecilia_Call_Start = 0.5f;
	
	[XmlIgnore]
	public float	Cecilia_Charge = 0.5f;

	[XmlIgnore]
	public float	Cecilia_Charge_Collide = 0.5f;
	
	[XmlIgnore]
	public float	Cecilia_Swipe_Atk = 0.5f;
	
	[XmlIgnore]
	public float	Reaper_Call = 0.5f;

	[XmlIgnore]
	public float	Reaper_Call_Start = 0.5f;

	[XmlIgnore]
	public float	Reaper_Scythe = 0.5f;

	[XmlIgnore]
	public float	Reaper_Scythe_Impact = 0.5f;

	[XmlIgnore]
	public float	Reaper_Scythe_Just_Ground = 0.5f;

	[XmlIgnore]
	public float	Guard_Block = 0.5f;
	
	[XmlIgnore]
	public float	Guard_Shoot = 0.5f;
	
	[XmlIgnore]
	public float	Guard_Shoot_Impact = 0.5f;

    public bool AutoSteamLeaderboardSubmit = true;

    /// <summary>
    /// Exposed read-only by HasSetSteamPopup. It becomes true only once SteamNotification is
    /// assigned while SteamManager.Initialized is true.
    /// </summary>
    [XmlIgnore]
    private bool _hasSetSteamPopup = false;
    /// <summary>
    /// Saved and loaded through the SteamNotification property rather than directly.
    /// </summary>
    private ENotificationPosition _steamNotification;

    /// <summary>
    /// XmlSerializer also calls this constructor before filling in a loaded instance, so both
    /// setters run here first. The overlay position is applied if Steam is initialized, and
    /// Application.runInBackground is set to false until a loaded value replaces it.
    /// </summary>
    public WSDOptionsAndSettings()
    {
        SteamNotification = ENotificationPosition.k_EPositionBottomRight;
        RunInBackground = false;
    }

    /// <summary>
    /// Clamps into [10, 32]. Setting 40 stores 32, setting 3 stores 10, and 20 is kept as is. A
    /// hand-edited file therefore cannot push the value out of range.
    /// </summary>
    public int MaxNumberOfSounds
    {
        get{ return _maxNumberOfSounds; }
        set
        {
            _maxNumberOfSounds = value;

            if(_maxNumberOfSounds < MIN_NUMBER_OF_SOUNDS) _maxNumberOfSounds = MIN_NUMBER_OF_SOUNDS;
            else if(_maxNumberOfSounds > MAX_NUMBER_OF_SOUNDS) _maxNumberOfSounds = MAX_NUMBER_OF_SOUNDS;
        }
    }
    /// <summary>
    /// Clamped to 0..1. A file value of 1.5 loads as 1, and -0.2 loads as 0.
    /// </summary>
    public float BackgroundMusicVolume
    {
        get{ return _backgroundMusicVolume; }
        set
        {
            _backgroundMusicVolume = value;

            if(_backgroundMusicVolume < 0) _backgroundMusicVolume = 0;
            else if(_backgroundMusicVolume > 1) _backgroundMusicVolume = 1;
        }
    }
    /// <summary>
    /// Same 0..1 clamping as BackgroundMusicVolume.
    /// </summary>
    public float SFXVolume
    {
        get{ return _sfxVolume; }
        set
        {
            _sfxVolume = value;

            if(_sfxVolume < 0) _sfxVolume = 0;
            else if(_sfxVolume > 1) _sfxVolume = 1;
        }
    }

    /// <summary>
    /// The setter also writes Application.runInBackground. Any assignment, including one made
    /// during deserialization, changes Unity's behaviour at once.
    /// </summary>
    public bool RunInBackground
    {
        get { return _runInBackground; }
        set
        {
            _runInBackground = value;
            Application.runInBackground = value;
        }
    }

    /// <summary>
    /// Getter-only, so XmlSerializer neither saves nor restores it. It reflects only assignments
    /// made in the current session.
    /// </summary>
    public bool HasSetSteamPopup { get { return _hasSetSteamPopup; } }
    /// <summary>
    /// The value is always stored but is only forwarded to
    /// SteamUtils.SetOverlayNotificationPosition when SteamManager.Initialized is true. If it is
    /// assigned before Steam starts, HasSetSteamPopup stays false, and reassigning it after
    /// initialization applies it.
    /// </summary>
    public ENotificationPosition SteamNotification
    {
        get { return _steamNotification; }
        set
        {
            _steamNotification = value;

            if (SteamManager.Initialized)
            {
                _hasSetSteamPopup = true;
                SteamUtils.SetOverlayNotificationPosition(_steamNotification);
            }
        }
    }
	/// <summary>
	/// Read-only accessors for the default volume constants (0.75 and 1.0). Having no setter, they
	/// are not serialized.
	/// </summary>
	public float DEFAULT_BGM_VOLUME
	{
		get{ return BACKGROUND_MUSIC_VOLUME; }
	}

	public float DEFAULT_SFX_VOLUME
	{
		get{ return SFX_VOLUME; }
	}

	/// <summary>
	/// Nested enums used as the types of the tooltip and draw-order fields above.
	/// </summary>
	public enum GameplayToolTipHover
	{
		Hover, Off
	}

	public enum Draw
	{
		Over, Under
	}

	/// <summary>
	/// Maps a slot index 0-7 to its key's enum name, passed through WSStatic.GetFormatString. For
	/// example, index 5 reads SpiritSkillSlot2_2, which defaults to KeyCode.S. Any other index
	/// returns a fixed string instead of throwing.
	/// </summary>
	public string GetSpiritHotkeyInString(int number)
	{
		switch(number)
		{
		case 0:
			return WSStatic.GetFormatString(SpiritSkillSlot1.ToString());
		case 1:
			return WSStatic.GetFormatString(SpiritSkillSlot2.ToString());
		case 2:
			return WSStatic.GetFormatString(SpiritSkillSlot3.ToString());
		case 3:
			return WSStatic.GetFormatString(SpiritSkillSlot4.ToString());
		case 4:
			return WSStatic.GetFormatString(SpiritSkillSlot1_2.ToString());
		case 5:
			return WSStatic.GetFormatString(SpiritSkillSlot2_2.ToString());
		case 6:
			return WSStatic.GetFormatString(SpiritSkillSlot3_2.ToString());
		case 7:
			return WSStatic.GetFormatString(SpiritSkillSlot4_2.ToString());
		default:
			return "1337";
		}
	}
	
	/// <summary>
	/// Same scheme for the four player skill slots, indices 0-3. For example, index 0 with default
	/// bindings formats the name of KeyCode.Alpha1.
	/// </summary>
	public string GetSkillHotkeyInString(int number)
	{
		switch(number)
		{
		case 0:
            return WSStatic.GetFormatString(PlayerSkillSlot1.ToString());
		case 1:
            return WSStatic.GetFormatString(PlayerSkillSlot2.ToString());
		case 2:
            return WSStatic.GetFormatString(PlayerSkillSlot3.ToString());
		case 3:
            return WSStatic.GetFormatString(PlayerSkillSlot4.ToString());
		default:
			return "1337";
		}
	}

	public double GetNumberOfOptions()
	{
		return NUMBER_OF_OPTIONS;
	}

	/// <summary>
	/// Static factory that never passes a failure to the caller: an unopenable file and unreadable
	/// content both end in a new default instance.
	/// </summary>
	public static WSDOptionsAndSettings LoadGameOptions()
	{
		XmlSerializer	serializer		= new XmlSerializer(typeof(WSDOptionsAndSettings));
		FileStream		fileStream;
		
		try
		{
            // FileMode.Open throws when the file does not exist, so a first run lands in the catch
            // below.
            fileStream = new FileStream(WSStatic.GetPath() + FILENAME,  FileMode.Open);
		}
		catch
		{
			// Requires WingedSakuraDefence.Instance to be non-null here, or this line itself
			// throws out of the fallback.
			WingedSakuraDefence.Instance.OptionHasChanged = true;
			return new WSDOptionsAndSettings();
		}
		
		try
		{
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			// DTD processing is refused and no resolver is set, so the reader does not fetch or
			// expand external entities named in the file.
			readerSettings.ProhibitDtd = true;
			readerSettings.XmlResolver = null;

			// Deserialization runs the constructor and then the public setters, so clamping and
			// the Unity and Steam side effects apply to the loaded values.
			WSDOptionsAndSettings options =
				serializer.Deserialize(XmlReader.Create(fileStream, readerSettings)) as WSDOptionsAndSettings;
			
			fileStream.Close();

			return options;
		}
		catch
		{
			// Reached on malformed XML or content that does not match the type. The stream is
			// closed before falling back so the file is not left open.
			fileStream.Close();
			
			WingedSakuraDefence.Instance.OptionHasChanged = true;
			
			return new WSDOptionsAndSettings();
		}
	}

    /// <summary>
    /// Overwrites the options file with every persisted member of this instance.
    /// </summary>
    public void SaveGameOptions()
    {
        XmlSerializer serializer = new XmlSerializer(typeof(WSDOptionsAndSettings));
        FileStream fileStream = null;

        try
        {
            // FileMode.Create creates the file or truncates an existing one, so no stale content
            // remains after the write.
            fileStream = new FileStream(WSStatic.GetPath() + FILENAME, FileMode.Create);
        }
        catch
        {
        }
        
        // If the file could not be opened, the save is skipped and nothing reports it to the
        // caller.
        if (fileStream != null)
        {
            serializer.Serialize(fileStream, this);
            fileStream.Close();
        }
    }
}
