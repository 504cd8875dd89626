/*
 * Plays background music and sound effects through one singleton whose object survives scene
 * loads. Music uses a main AudioSource and an additional one that either follows the main clip or
 * fades out under it; the play calls only set a target clip, scale and flags, and Update carries
 * out the fades frame by frame. Effects take AudioSources from a stack pool, sit in a list that
 * honours the game pause or one that plays through it, and go back to the pool once they stop.
 * Each of the two modes has a list of per-clip cooldowns that throttles repeats of the same
 * effect.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class WSAudioManager : MonoBehaviour
{
    /// <summary>
    /// Number of AudioSources added to the pool each time PlaySFX finds it empty.
    /// </summary>
    private const int PRESERVE_AMOUNT = 2;
    private const int GROW_SIZE = 2;
    /// <summary>
    /// Values index bgmAudioClips by position, so the array order set in the inspector must match
    /// this order.
    /// </summary>
    public enum BgmAudioName
    {
        conversation
        , firstentrance
        , victory
        , victory_loop
        , secondentrance
        , boss_battle_song
        , final_mission
        , prologue_jingle_1
        , prologue_jingle_2
        , titlescreen
        , thirdentrance
        , happy
        , transform
    }
    /// <summary>
    /// Values index sfxClips by position, and a value's ToString is the name its cooldown is kept
    /// under.
    /// </summary>
    public enum SfxAudioName
    {
        bow_atk
        , fire_arrow_impact
        , crossbow_atk
        , wind_arrow_impact
        , fury_atk
        , damage_generic //option for pain
        , die
        , summon
        , photon
        , photon_impact
        , rocket_explosion
        , rocket_launch
        , orb_appear
        , orb_disappear
        , lightning
        , teleport_in
        , teleport_out
        , ice_shatter
        , glacier
        , freeze
        , bird_shield_impact
        , bite
        , head_launch
        , fireball_launch
        , fireball_impact
        , select_icon
        , cd_error
        , pause
        , menu_click
        , menu_hover
        , spause_place
        , numbers_up
        , level_up
        , level_finish_click
        , blue_laser
        , emergency_call
        , emergency_cast
        , fire_beam
        , fire_beam_impact
        , fire_beam_shoot
        , golf_bomb
        , dark_ball_cast
        , dark_ball_impact
        , dark_ball_loop
        , earth_ball_cast
        , earth_ball_impact
        , earth_ball_loop
        , water_ball_cast
        , water_ball_impact
        , water_ball_loop
        , tornado_loop
        , lightning_ball_cast
        , lightning_ball_impact
        , lightning_ball_loop
        , heartbeat
        , new_item
        , enter_store
        , item_buy
        , item_sell
        , back_click
        , boomerang_throw
        , boomerang_retrieve
        , boomerang_impact
        , cannon_shoot
        , generic_explode
        , fireworks
        , fireworks_shoot
        , kangaroo_jump
        , kangaroo_smash
        , joey_cannon_draw
        , joey_fireworks_draw
		, cecilia_atk
		, cecilia_call
		, cecilia_call_start
		, cecilia_charge
		, cecilia_charge_collide
		, cecilia_swipe_atk
        , reaper_call
        , reaper_call_start
        , reaper_scythe
        , reaper_scythe_impact
        , reaper_scythe_just_ground
        , guard_block
        , guard_shoot
        , guard_shoot_impact
        , golf_bomb_full_300x
    }


    private AudioSource _bgmAudioSource;
    private AudioSource _additionalBGMAudioSource;
    /// <summary>
    /// Effects that pause with the game; they are pooled on unpaused frames once stopped and are
    /// counted against MaxNumberOfSounds.
    /// </summary>
    public List<AudioSource> _sfxAudioSources;
    /// <summary>
    /// Effects played with playThoughPause; they are checked every frame, paused or not, and pooled
    /// once stopped.
    /// </summary>
    private List<AudioSource> _sfxAlwaysAudioSources;
    /// <summary>
    /// Idle sources kept on this object for reuse; they are not destroyed here, only pushed and
    /// popped.
    /// </summary>
    private Stack<AudioSource> _sfxStackAudioSources;
    private List<CooldownHandler> _sfxCoolDowns;
    private List<CooldownHandler> _sfxAlwaysUpdateCoolDowns;
    /// <summary>
    /// True while the game is paused and Update has paused the normal effects, so pausing and
    /// resuming happen once per transition.
    /// </summary>
    private bool _audioSourcesPaused = false;
    private bool _isSFXMute = false;

    /// <summary>
    /// _isFadePlay fades the main music down and then swaps in _fadeToThisClip, _isFadePlayIncrease
    /// raises it back, and _isFadePlayAdditional crossfades from the additional source to the main
    /// one.
    /// </summary>
    private bool _isFadePlay = false;
    private bool _isFadePlayIncrease = false;
    private bool _isFadePlayAdditional = false;
    private AudioClip _fadeToThisClip;
    private bool _playAdditionalBGM = false;

    //volume master knobs
    private float _sfxMasterVolume;
    /// <summary>
    /// Set by the music play calls and kept for later volume changes; it is 0 until the first such
    /// call.
    /// </summary>
    private float _bgmVolumeScale;

    public bool IsBGMLooping { get { return _bgmAudioSource.loop; } }
    public bool IsBGMPlaying { get { return _bgmAudioSource.isPlaying; } }
    public bool IsFadePlay { get { return _isFadePlay; } }

    //audio clips
    public AudioClip[] bgmAudioClips;
    public AudioClip[] sfxClips;

    //singleton for inspector
    private static WSAudioManager _instance;
    public static WSAudioManager Instance
    {
        get
        {
            if (_instance == null)
            {
                // Loads the prefab named WSAudioManager from a Resources folder the first time the
                // instance is asked for.
                GameObject go = Instantiate(Resources.Load("WSAudioManager")) as GameObject;
                _instance = go.GetComponent<WSAudioManager>();
                go.name = "WSAudioManager";
            }
            return _instance;
        }
    }

    void Awake()
    {
        // A second manager destroys its own object, so only the first one survives.
        if (_instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            if (_instance == null)
            {
                _instance = this;
            }

            // Main music source, looping, at priority 0, the highest Unity gives.
            _bgmAudioSource = gameObject.AddComponent<AudioSource>();
            _bgmAudioSource.loop = true;
            _bgmAudioSource.volume = WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume;
            _bgmAudioSource.priority = 0;

            _additionalBGMAudioSource = gameObject.AddComponent<AudioSource>();
            _additionalBGMAudioSource.loop = true;
            _additionalBGMAudioSource.volume = WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume;
            _additionalBGMAudioSource.priority = 1;

            _sfxMasterVolume = WingedSakuraDefence.Instance.GameOptionsAndSettings.SFXVolume;
            // A saved volume of 0 becomes mute with master 1, so ChangeSFXMasterVolume never
            // divides a source volume by a zero master.
            if (_sfxMasterVolume == 0) { _isSFXMute = true; _sfxMasterVolume = 1f; }
            _sfxAudioSources = new List<AudioSource>();
            _sfxStackAudioSources = new Stack<AudioSource>();
            _sfxCoolDowns = new List<CooldownHandler>();
            _sfxAlwaysUpdateCoolDowns = new List<CooldownHandler>();
            _sfxAlwaysAudioSources = new List<AudioSource>();

            
            DontDestroyOnLoad(gameObject);
        }
    }

    public void ReloadAudioFiles()
    {
    }

    void Update()
    {
        //fade bgm handle
        if (_isFadePlay)
        {
            if (_bgmAudioSource.volume > 0)
            {
                // Fades down by 1 volume unit per second: from 0.8 the music reaches 0 after about
                // 0.8 seconds of frames.
                float tempVolume = _bgmAudioSource.volume - (1 * Time.deltaTime);
                if (_bgmAudioSource.volume < 0)
                {
                    _bgmAudioSource.volume = 0;
                }
                else
                {
                    _bgmAudioSource.volume = tempVolume;
                }
            }
            else
            {
                // With no target clip, as after FadeBGMVolumeTo0, the music stays silent on the
                // old clip and the fade ends.
                if (_fadeToThisClip != null)
                {
                    _bgmAudioSource.clip = _fadeToThisClip;
                    _bgmAudioSource.volume = WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume * _bgmVolumeScale;
                    _bgmAudioSource.Play();

                    if(_playAdditionalBGM)
                    {
                        _additionalBGMAudioSource.volume = WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume * _bgmVolumeScale;
                        // The additional clip starts one length of the new main clip later: with a
                        // 30-second main clip it begins after 30 seconds.
                        _additionalBGMAudioSource.PlayDelayed(_bgmAudioSource.clip.length);
                        _playAdditionalBGM = false;
                    }
                }
                _isFadePlay = false;
            }
        }
        else if(_isFadePlayIncrease)
        {
            // Raises the main music by 1 unit per second toward options volume times scale. A step
            // may pass the target; the next frame sets it back to exactly the target, and then the
            // equality check ends the increase. This waits while a fade-down is running.
            float stopHere = WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume * _bgmVolumeScale;
            if (_bgmAudioSource.volume != stopHere)
            {
                float tempVolume2 = _bgmAudioSource.volume + (1 * Time.deltaTime);
                if (_bgmAudioSource.volume > stopHere)
                {
                    _bgmAudioSource.volume = stopHere;
                }
                else
                {
                    _bgmAudioSource.volume = tempVolume2;
                }
            }
            else
            {
                _isFadePlayIncrease = false;
            }
        }

        //stitch music handle
        if(_isFadePlayAdditional)
        {
            //fade additional bgm
            if(_additionalBGMAudioSource.volume > 0)
            {
                // Crossfade: the additional source loses 1 unit per second while the main source,
                // given the new clip below, gains the same up to options volume times scale.
                float tempVolume2 = _additionalBGMAudioSource.volume - (1 * Time.deltaTime);
                if (_additionalBGMAudioSource.volume < 0)
                {
                    _additionalBGMAudioSource.volume = 0;
                }
                else
                {
                    _additionalBGMAudioSource.volume = tempVolume2;
                }
            }

            //push new bgm
            if (_bgmAudioSource.clip != _fadeToThisClip)
            {
                _bgmAudioSource.clip = _fadeToThisClip;
            }
            if (!_bgmAudioSource.isPlaying)
            {
                _bgmAudioSource.Play();
            }
            if (_bgmAudioSource.volume < (WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume * _bgmVolumeScale))
            {
                float tempVolume = _bgmAudioSource.volume + (1 * Time.deltaTime);
                if (_bgmAudioSource.volume > (WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume * _bgmVolumeScale))
                {
                    _bgmAudioSource.volume = WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume * _bgmVolumeScale;
                }
                else
                {
                    _bgmAudioSource.volume = tempVolume;
                }
            }
            else
            {
                //stop this original music
                if (_additionalBGMAudioSource.isPlaying)
                {
                    // The crossfade ends when the main source reaches its target, stopping the
                    // additional source even if it has not faded fully.
                    _additionalBGMAudioSource.Stop();
                }
                _isFadePlayAdditional = false;
            }
        }

        // Play-through-pause effects and their cooldowns update every frame, the normal ones only
        // while the game runs.
        UpdateAlwaysSFXCooldowns();
        UpdateAlwaysAudioSources();
        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            //update cooldowns
            UpdateSFXCooldowns();
            // This runs before the resume below, so on the first unpaused frame the pause flag is
            // still true and UpdateAudioSources leaves the paused sources alone instead of pooling
            // them.
            UpdateAudioSources();

            //set all audiosources to playing
            if (_audioSourcesPaused)
            {
                ResumeAllActiveAudioSources();
                _audioSourcesPaused = false;
            }
        }
        else
        {
            //set all audiosources to paused
            if (_audioSourcesPaused == false)
            {
                PauseAllActiveAudioSources();
                _audioSourcesPaused = true;
            }
        }
    }

    /// <summary>
    /// Updates the list of audio sources; checks for inactive ones and pushes them into the stack and removes them from the previous list
    /// </summary>
    private void UpdateAudioSources()
    {
        // Walks backwards because PushToStackAndRemoveFromList removes the current entry from the
        // list.
        for (int i = _sfxAudioSources.Count - 1; i > -1; i--)
        {
            // A paused source reports isPlaying as false, so the pause flag keeps it from being
            // taken for finished.
            if (!_sfxAudioSources[i].isPlaying && !_audioSourcesPaused)
            {
                PushToStackAndRemoveFromList(_sfxAudioSources[i], _sfxAudioSources);
            }
        }
    }
    /// <summary>
    /// Updates the list of audio sources; checks for inactive ones and pushes them into the stack and removes them from the previous list
    /// </summary>
    private void UpdateAlwaysAudioSources()
    {
        for (int i = _sfxAlwaysAudioSources.Count - 1; i > -1; i--)
        {
            if (!_sfxAlwaysAudioSources[i].isPlaying)
            {
                PushToStackAndRemoveFromList(_sfxAlwaysAudioSources[i], _sfxAlwaysAudioSources);
            }
        }
    }
    /// <summary>
    /// Updates the list of cooldown handlers
    /// </summary>
    private void UpdateSFXCooldowns()
    {
        foreach (CooldownHandler cd in _sfxCoolDowns)
        {
            cd.UpdateCD();
        }
    }
    /// <summary>
    /// Updates the list of cooldown handlers that works during a pause
    /// </summary>
    private void UpdateAlwaysSFXCooldowns()
    {
        foreach (CooldownHandler cd in _sfxAlwaysUpdateCoolDowns)
        {
            cd.UpdateCDWhilePaused();
        }
    }
    private void PauseAllActiveAudioSources()
    {
        foreach (AudioSource audiosource in _sfxAudioSources)
        {
            if (audiosource.isPlaying)
            {
                audiosource.Pause();
            }
            else
            {
                // Finished sources lose their clip, so ResumeAllActiveAudioSources, which plays
                // any stopped source still holding a clip, does not replay them.
                audiosource.clip = null;
            }
        }
    }
    /// <summary>
    /// Stops and clears every effect without pooling it; a later Update moves them to the stack,
    /// the normal ones only once the game is unpaused.
    /// </summary>
    public void StopAllAudioSources()
    {
        foreach (AudioSource audiosource in _sfxAudioSources)
        {
            audiosource.loop = false;
            audiosource.clip = null;
            audiosource.Stop();

        }
        foreach (AudioSource audiosource in _sfxAlwaysAudioSources)
        {
            audiosource.loop = false;
            audiosource.clip = null;
            audiosource.Stop();
        }
    }
    private void ResumeAllActiveAudioSources()
    {
        
        foreach (AudioSource audiosource in _sfxAudioSources)
        {
            // This also starts effects that PlaySFX listed during the pause without playing them.
            if (!audiosource.isPlaying && audiosource.clip != null)
            {
                audiosource.Play();
            }
        }        
    }
    private void PushToStackAndRemoveFromList(AudioSource audioSource, List<AudioSource> _sfxListToRemove)
    {
        // Clearing the clip makes any FadeSFXCoroutine on this source see a changed clip and stop.
        audioSource.clip = null;
        _sfxStackAudioSources.Push(audioSource);
        _sfxListToRemove.Remove(audioSource);
    }

    public void PushAllInactiveAudioSources()
    {
        // Unlike UpdateAudioSources it ignores the pause flag, so effects paused with the game are
        // pooled as well.
        for (int i = _sfxAudioSources.Count - 1; i > -1; i--)
        {
            if (!_sfxAudioSources[i].isPlaying)
            {
                PushToStackAndRemoveFromList(_sfxAudioSources[i], _sfxAudioSources);
            }
        }
    }

    public void StopBGM()
    {
        _bgmAudioSource.Stop();
        if (_additionalBGMAudioSource != null)
        {
            if(_additionalBGMAudioSource.isPlaying)
            {
                _additionalBGMAudioSource.Stop();
            }
        }
    }
    public void PauseBGM()
    {
        _bgmAudioSource.Pause();
    }
    public void ResumeBGM()
    {
        _bgmAudioSource.Play();
    }
    public void PlayBGM(BgmAudioName clip, float volumeScale)
    {
        // A request for the clip already on the main source leaves it playing and keeps the
        // previous volume scale.
        if (_bgmAudioSource.clip != bgmAudioClips[(int)clip])
        {
            _bgmAudioSource.clip = bgmAudioClips[(int)clip];
            _bgmVolumeScale = volumeScale;
            _bgmAudioSource.volume = WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume * _bgmVolumeScale;
            _bgmAudioSource.loop = true;
            _bgmAudioSource.Play();
        }

        //stop if it's playing, don't want double
        if (_additionalBGMAudioSource.isPlaying)
        {
            _additionalBGMAudioSource.Stop();
        }
    }
    public void PlayBGMFade(BgmAudioName clip, float volumeScale)
    {
        // Only records the target; Update fades the current music out and then starts this clip. A
        // request for the current clip leaves the main source alone.
        if (_bgmAudioSource.clip != bgmAudioClips[(int)clip])
        {
            _fadeToThisClip = bgmAudioClips[(int)clip];
            _bgmVolumeScale = volumeScale;
            _bgmAudioSource.loop = true;
            _isFadePlay = true;
        }

        //stop if it's playing, don't want double
        if (_additionalBGMAudioSource.isPlaying)
        {
            _additionalBGMAudioSource.Stop();
        }
    }

    public void FadeBGMVolumeTo0()
    {
        // A null target makes Update's fade end in silence without changing the clip.
        _fadeToThisClip = null;
        _isFadePlay = true;
    }
    public void FadeBGMVolumeToOriginal()
    {
        // Cancels any fade-down in progress and lets Update raise the volume back to options
        // volume times the last scale.
        _isFadePlay = false;
        _isFadePlayIncrease = true;
    }

    public void PlayFadeStitchToBGM(BgmAudioName clip, float volumeScale)
    {
        // Applies even for the current clip: the main source drops to 0 at once and Update
        // crossfades it up from the additional source.
        _fadeToThisClip = bgmAudioClips[(int)clip];
        _bgmVolumeScale = volumeScale;
        _bgmAudioSource.volume = 0f;
        _bgmAudioSource.loop = true;
        _isFadePlayAdditional = true;
    }

    public void PlayBGMFadeStitch(BgmAudioName clip, float volumeScale, BgmAudioName stitchClip)
    {
        if (_bgmAudioSource.clip != bgmAudioClips[(int)clip])
        {
            _fadeToThisClip = bgmAudioClips[(int)clip];
            _bgmVolumeScale = volumeScale;
            _bgmAudioSource.loop = true;

            // The stitch clip waits on the additional source, and when Update's fade-down swaps in
            // the main clip it schedules this one to follow.
            _additionalBGMAudioSource.clip = bgmAudioClips[(int)stitchClip];
            _playAdditionalBGM = true;

            _isFadePlay = true;
        }
    }

    public void SetBGMLoop(bool isLoop) //set to false to let sound finish
    {
        _bgmAudioSource.loop = isLoop;
    }
    /// <summary>
    /// Change the master volume of the _bgmMusicVolume
    /// </summary>
    /// <param name="newVolume">
    /// New volume of the master volume: [0, 1]
    /// </param>
    public void ChangeBGMMasterVolume(float newVolume)
    {
        // Only the main source changes; the additional source keeps its volume until a later fade
        // or play sets it.
        _bgmAudioSource.volume = newVolume * _bgmVolumeScale;
    }
    public void ChangeSFXMasterVolume(float newVolume)
    {
        // Each source's volume is its own scale times the master, so dividing by the old master
        // and multiplying by the new keeps that scale: 0.4 under master 0.8 becomes 0.2 under
        // master 0.4.
        float originalSFXMasterVolume = _sfxMasterVolume;
        if (newVolume == 0)
        {
            // Muting leaves _sfxMasterVolume at its last nonzero value, and unmuting later
            // rescales from it.
            _isSFXMute = true;
        }
        else
        {
            _sfxMasterVolume = newVolume;
            _isSFXMute = false;
        }
        
        //set new volume
        foreach (AudioSource audioSource in _sfxAudioSources)
        {
            if (_isSFXMute)
            {
                audioSource.mute = true;
            }
            else
            {
                audioSource.mute = false;
                audioSource.volume = _sfxMasterVolume * (audioSource.volume / originalSFXMasterVolume);
            }
        }
        foreach (AudioSource audioSource in _sfxAlwaysAudioSources)
        {
            if (_isSFXMute)
            {
                audioSource.mute = true;
            }
            else
            {
                audioSource.mute = false;
                audioSource.volume = _sfxMasterVolume * (audioSource.volume / originalSFXMasterVolume);
            }
        }
    }
    /// <summary>
    /// Plays the desired clip.
    /// Copies a clip and sets the volume properly and updates the audio source list.
    /// </summary>
    /// <param name='clip'>
    /// Clip.
    /// </param>
    /// <param name='volumeScale'>
    /// Volume.
    /// </param>
    /// <param name='playThoughPause'>
    /// Keep the clip playing while the game is paused.
    /// </param>
    /// <param name='isLoop'>
    /// Set the audio clip to looped or not.
    /// </param>
    public AudioSource PlaySFX(SfxAudioName clip, float volumeScale, bool playThoughPause = false, bool isLoop = false)
    {
        // A full normal list drops ordinary one-shot effects and returns null; loops and
        // play-through-pause effects are not held to this cap.
        if (_sfxAudioSources.Count >= WingedSakuraDefence.Instance.GameOptionsAndSettings.MaxNumberOfSounds && !isLoop && !playThoughPause)
        {
            return null;
        }

        AudioSource audioSourceTemp = null;
        CooldownHandler cd = null;
        bool isReady = true;
        if (!playThoughPause)
        {
            // Cooldowns are looked up by the clip's enum name in the list for this mode; a ready
            // handler is restarted and a running one blocks the play.
            foreach (CooldownHandler coolDown in _sfxCoolDowns)
            {
                if (coolDown.Name.Equals(clip.ToString()))
                {
                    cd = coolDown;
                    if (coolDown.IsReady())
                    {
                        cd.SetCDToMax();
                    }
                    else
                    {
                        isReady = false;
                    }
                    break;
                }
            }
        }
        else
        {
            foreach (CooldownHandler coolDown in _sfxAlwaysUpdateCoolDowns)
            {
                if (coolDown.Name.Equals(clip.ToString()))
                {
                    cd = coolDown;
                    if (coolDown.IsReady())
                    {
                        cd.SetCDToMax();
                    }
                    else
                    {
                        isReady = false;
                    }
                    break;
                }
            }
        }

        // Equivalent to isReady: the effect plays when no handler exists or the found one was
        // ready. A blocked play returns null, such as a second bow_atk call while its handler is
        // still counting down.
        if (cd == null || (isReady == true && cd != null))
        {
            //get a new audiSource for this cicle
            if (_sfxStackAudioSources.Count == 0)
            {
                // An empty pool grows by PRESERVE_AMOUNT new sources on this object before one is
                // popped.
                for (int i = 0; i < PRESERVE_AMOUNT; ++i) //grow by amount
                {
                    audioSourceTemp = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
                    _sfxStackAudioSources.Push(audioSourceTemp);
                }
            }
            audioSourceTemp = _sfxStackAudioSources.Pop();
            audioSourceTemp.clip = sfxClips[(int)clip];
            audioSourceTemp.loop = isLoop;
            audioSourceTemp.mute = _isSFXMute;
            // The heartbeat volume uses the music volume scale from the last music play call
            // instead of the SFX master volume.
            if (clip == SfxAudioName.heartbeat)
            {
                audioSourceTemp.volume = _bgmVolumeScale * volumeScale;
            }
            else
            {
                audioSourceTemp.volume = _sfxMasterVolume * volumeScale;
            }
            // This comes down to not paused, or playThoughPause. A normal effect asked for during
            // a pause is listed unplayed, and ResumeAllActiveAudioSources starts it on unpause.
            if ((!WingedSakuraDefence.Instance.IsPaused && !playThoughPause) || playThoughPause)
            {
                audioSourceTemp.Play();
            }
            if (!playThoughPause)
            {
                _sfxAudioSources.Add(audioSourceTemp);
            }
            else
            {
                _sfxAlwaysAudioSources.Add(audioSourceTemp);
            }

            // With no handler for this clip, the first ready handler in the mode's list is renamed
            // and restarted for it, so handlers are reused across clips; a new one is added only
            // if all are running.
            if (cd == null)
            {
                bool found = false;
                if(!playThoughPause)
                {
                    foreach (CooldownHandler coolDown in _sfxCoolDowns)
                    {
                        if (coolDown.IsReady())
                        {
                            coolDown.Name = clip.ToString();
                            coolDown.SetCDToMax();
                            found = true;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (CooldownHandler coolDown in _sfxAlwaysUpdateCoolDowns)
                    {
                        if (coolDown.IsReady())
                        {
                            coolDown.Name = clip.ToString();
                            coolDown.SetCDToMax();
                            found = true;
                            break;
                        }
                    }
                }
                

                if (!found)
                {
                    cd = new CooldownHandler(clip.ToString(), 0.05f, 0.05f);
                    if (!playThoughPause)
                    {
                        _sfxCoolDowns.Add(cd);
                    }
                    else
                    {
                        _sfxAlwaysUpdateCoolDowns.Add(cd);
                    }
                }
            }
        }
        return audioSourceTemp;
    }

    /// <summary>
    /// Matches by clip asset name among normal effects only; finished sources still count until
    /// Update pools them and clears their clip. The length test only rejects early before Equals.
    /// </summary>
    public bool CheckAudio(string nameOfAudioClip)
    {
        foreach(AudioSource audioSource in _sfxAudioSources)
        {
            if(audioSource.clip != null)
            {
                if (audioSource.clip.name.Length == nameOfAudioClip.Length)
                {
                    if (audioSource.clip.name.Equals(nameOfAudioClip))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    public void StopSFX(AudioSource audioSource)
    {
        audioSource.loop = false;
        // Update returns the stopped source to the pool on a later frame.
        audioSource.Stop();
    }

    public void FadeSFX(AudioSource audioSource, float seconds)
    {
        // With loop off the clip ends at its natural length if the fade has not reached zero by
        // then, and that also ends the coroutine.
        audioSource.loop = false;
        StartCoroutine(FadeSFXCoroutine(audioSource, seconds));
    }
    /// <summary>
    /// Linear fade over the given seconds: a source at 0.6 with 2 seconds loses 0.3 per second. It
    /// ends when the volume reaches 0, the source is destroyed, or the source finishes or is given
    /// another clip.
    /// </summary>
    IEnumerator FadeSFXCoroutine(AudioSource audioSource, float seconds)
    {
        float originalAudioVolume = audioSource.volume;
        AudioClip fadingClip = audioSource.clip;
        while (audioSource != null)
        {
            // A changed clip means the source was pooled or reused for another effect, so the fade
            // stops rather than touching the new sound.
            if (audioSource.clip != fadingClip || (!audioSource.isPlaying && !_audioSourcesPaused))
            {
                break;
            }
            if (audioSource.volume > 0.0f)
            {
                audioSource.volume -= originalAudioVolume / seconds * Time.deltaTime;
            }
            else
            {
                audioSource.volume = 0.0f;
                audioSource.Stop();
                break;
            }
            // While the game is paused the fade holds, except when
            // PlayerController.Instance.BeginLevel is false; then it leaves this wait and keeps
            // lowering the paused source's volume.
            while (_audioSourcesPaused)
            {
                if (!PlayerController.Instance.BeginLevel)
                {
                    break;
                }
                yield return null;
            }
            yield return null;
        }
        
    }
}
