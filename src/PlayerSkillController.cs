/*
 * Runs the player's four skill slots. ManualStart builds a cooldown for each non-"Empty" active
 * skill, and key presses or the skill GUI call ActivateSkillFromIndex, which checks the cooldown,
 * the level state and Energy before PrepareRayCast. ACTIVE skills take effect at once; other
 * skills enter targeting on the ally, enemy or tile layer, and Update calls PerformRayCast until a
 * valid click applies the skill, spends its Energy and restarts its cooldown, or until Escape
 * cancels. ManualStart must run before Update, which dereferences the cooldown array and the
 * controller.
 */
using System;
using UnityEngine;

public class PlayerSkillController : MonoBehaviour {

    public PlayerSpiritController playerSpiritController;
    public AllySpiritPlacementIndicator skillPlacementIndicator;
    private PlayerController _playerController = null;
    private string _skillName;
    /// <summary>
    /// Energy cost of the selected skill, held from activation until the cast completes, then reset
    /// to 0.
    /// </summary>
    private int _energyUsed = 0;
    /// <summary>
    /// Slot currently being cast; -1 until a skill is selected.
    /// </summary>
    private int _skillIndex;
    /// <summary>
    /// Layer mask used by the targeting raycast, chosen per skill in PrepareRayCast.
    /// </summary>
    private LayerMask _currentLayerToHit;
    private LayerMask _hitOnlyAllyLayer;
    private LayerMask _hitOnlyEnemyLayer;
    private LayerMask _hitTileOnlyLayer;
    /// <summary>
    /// One entry per slot, null for an "Empty" slot, indexed in key-binding order 0..3.
    /// </summary>
    private CooldownHandler[] _cdSkillHandlers;
    /// <summary>
    /// Set only for Mine, which targets tiles and shows the placement indicator.
    /// </summary>
    private bool _isTileOnly = false;
    private bool _isPerformingRayCast = false;
    [HideInInspector]
    public bool HasStarted = false;

#region Properties
    /// <summary>
    /// Clearing the flag also hides the placement indicator; setting it true only raises the flag,
    /// without choosing a target layer.
    /// </summary>
    public bool IsPerformingRayCast
    {
        get
        {
            return _isPerformingRayCast;
        }
        set
        {
            _isPerformingRayCast = value;

            if(!_isPerformingRayCast)
            {
                StopRayCast();
            }
        }
    }
#endregion

    public void ManualStart()
    {
        _playerController = PlayerController.Instance;
        _energyUsed = 0;
        _skillIndex = -1;
        // Each mask has a single bit for its layer; layer 8, for example, gives 1 << 8 = 256.
        _hitOnlyAllyLayer = 1 << LayerMask.NameToLayer("Ally");
        _hitOnlyEnemyLayer = 1 << LayerMask.NameToLayer("Enemy");
        _hitTileOnlyLayer = 1 << LayerMask.NameToLayer("Tile");
        _currentLayerToHit = _hitOnlyAllyLayer;
        // Four slots matching the four key bindings; entry i of SkillDataList_ fills slot i, so
        // the list is expected to hold at most four skills.
        _cdSkillHandlers = new CooldownHandler[4];

        int index = 0;

        foreach (SkillData curSData in _playerController.Player.ActiveSkills.SkillDataList_)
        {
            if (!curSData.Name_.Equals("Empty"))
            {

                // The cooldown length comes from GetCDReflection on the class named "Skill" plus
                // the skill name, cast to float.
                _cdSkillHandlers[index] =
                    new CooldownHandler(
                        curSData.Name_ + " CD",
                        0,
                        (float)WingedSakuraDefence.Instance.InvokeMethod(
                            "Skill" + curSData.Name_,
                            "GetCDReflection"
                            )
                        );
            }
            else
            {
                _cdSkillHandlers[index] = null;
            }

            index++;
        }

        HasStarted = true;
    }

#region Game Loop Update
    void Update()
    {
        // Cooldowns tick every frame, even while keys are disabled.
        UpdateCDHandlers();

        if(!_playerController.DisableKeys)
        {
            CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.PlayerSkillSlot1, 0);
            CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.PlayerSkillSlot2, 1);
            CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.PlayerSkillSlot3, 2);
            CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.PlayerSkillSlot4, 3);
        }
        
        if(_isPerformingRayCast)
        {
            // Mine targeting shows the tile indicator under the mouse; any other targeting hides
            // the indicator if it was left visible.
            if (_isTileOnly)
            {
                PerformRayCastForCard();
            }
            else if (skillPlacementIndicator.gameObject.activeSelf)
            {
                skillPlacementIndicator.gameObject.SetActive(false);
            }

            PerformRayCast();

            // Escape cancels targeting without spending Energy or starting the cooldown, unless
            // pausing is disabled.
            if(Input.GetKeyDown(KeyCode.Escape) 
                && !WingedSakuraDefence.Instance.DisablePause)
            {
                StopRayCast();
            }
        }
    }
#endregion

    private void UpdateCDHandlers()
    {
        foreach(CooldownHandler ch in _cdSkillHandlers)
        {
            if(ch != null)
            {
                ch.UpdateCD();
            }
        }
    }

    public CooldownHandler GetCooldownHandler(int skillIndex_)
    {
        // Returns null for an empty slot.
        return _cdSkillHandlers[skillIndex_];
    }

    // Called by player skill gui controller
    public bool ActivateSkillFromIndex(int skillIndex_)
    {
        // Returns true only when the skill took effect or targeting began; an empty slot or one
        // still cooling down returns false with no sound. Energy is checked here but spent only
        // when the cast completes.
        if (_cdSkillHandlers[skillIndex_] != null &&
            _cdSkillHandlers[skillIndex_].IsReady())
        {
            _skillIndex = skillIndex_;

            // Cancels spirit placement, so only one targeting mode is active at a time.
            if(playerSpiritController.IsPerformingRayCast)
            {
                playerSpiritController.IsPerformingRayCast = false;
            }

            // Outside a running level, or while keys are disabled, nothing happens and false is
            // returned.
            if (_playerController.BeginLevel &&
               !_playerController.DisableKeys)
            {
                _skillName = _playerController.Player.ActiveSkills.SkillDataList_[skillIndex_].Name_;

                if (_skillName != "Empty" && _cdSkillHandlers[skillIndex_].IsReady())
                {
                    // The cost comes from GetEnergyReflection on the skill class; with 40 Energy,
                    // a cost of 50 fails and plays the error sound if CD error sounds are enabled.
                    _energyUsed = Convert.ToInt32(
                    WingedSakuraDefence.Instance.InvokeMethod(
                        "Skill" + _skillName,
                        "GetEnergyReflection"
                        )
                    );

                    if (_playerController.Energy >= _energyUsed)
                    {
                        // EnergyConversion also needs enough SpiritualEnergy for its conversion
                        // cost, checked up front because PrepareRayCast spends it immediately.
                        if (_skillName.Equals("EnergyConversion")
                            && _playerController.SpiritualEnergy < SkillEnergyConversion.GetSpritualEnergyCost())
                        {
                            // PLAY ERROR NOISE
                            if (WingedSakuraDefence.Instance.GameOptionsAndSettings.CDErrorSFX)
                            {
                                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error, WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error);
                            }

                            return false;
                        }

                        // Returns true even though an ACTIVE skill has already finished inside
                        // PrepareRayCast.
                        PrepareRayCast();
                        return true;
                    }
                    else
                    {
                        // PLAY ERROR NOISE
                        if (WingedSakuraDefence.Instance.GameOptionsAndSettings.CDErrorSFX)
                        {
                            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error, WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error);
                        }
                    }
                }
                else
                {
                    // play denial noise
                    if (WingedSakuraDefence.Instance.GameOptionsAndSettings.CDErrorSFX)
                    {
                        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error, WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error);
                    }

                    StopRayCast();
                }
            }
        }

        return false;
    }

    private void CheckInput(KeyCode keyCode_, int skillIndex_)
    {
        if (Input.GetKeyDown(keyCode_))
        {
            ActivateSkillFromIndex(skillIndex_);
        }
    }

#region Ray Casting Methods

    /// <summary>
    /// Chooses the mode from the skill class's TYPE member: SUPPORT targets allies, and OFFENSIVE
    /// targets enemies or, for Mine, tiles; these wait for a click. ACTIVE skills apply their
    /// effect, pay their Energy cost, restart their cooldown and leave targeting, all within this
    /// call.
    /// </summary>
    private void PrepareRayCast()
    {
        _isTileOnly = false;

        WSAudioManager.Instance.PlaySFX(
            WSAudioManager.SfxAudioName.select_icon,
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Select_Icon);
        
        _isPerformingRayCast = true;
        // TYPE is read through InvokeMember, cast to int, then to Skill.Type.
        Skill.Type skillType = (Skill.Type)(int)WingedSakuraDefence.Instance.InvokeMember("Skill" + _skillName, "TYPE");
        
        switch(skillType)
        {
            // ally spirit layer
            case Skill.Type.SUPPORT:
                _currentLayerToHit = _hitOnlyAllyLayer;
                break;

            // tiles or enemy layer
            case Skill.Type.OFFENSIVE:

                if (_skillName.Equals("Mine"))
                {
                    _currentLayerToHit = _hitTileOnlyLayer;
                    _isTileOnly = true;
                    skillPlacementIndicator.ChangeSpriteImage(SkillMine.GetIndicatorName());
                }
                else
                {
                    _currentLayerToHit = _hitOnlyEnemyLayer;
                }
                break;

            case Skill.Type.ACTIVE:

                // Comparing Length first is a quick pre-check; Equals decides the match.
                if (_skillName.Length == "FreezeAll".Length
                && _skillName.Equals("FreezeAll"))
                {
                    // Freeze is broadcast to the LevelManager object and its children, with the
                    // duration from SkillFreezeAll.
                    GameObject.FindGameObjectWithTag("LevelManager").BroadcastMessage("Freeze", SkillFreezeAll.GetDurationReflection());
                }
                else if (_skillName.Length == "EnergyConversion".Length
                        && _skillName.Equals("EnergyConversion"))
                {
                    // Each Energy and SpiritualEnergy write is clamped to 0..999 on its own,
                    // before the skill's Energy cost is taken below.
                    _playerController.Energy += SkillEnergyConversion.GetConversionEnergy();
                    _playerController.SpiritualEnergy -= SkillEnergyConversion.GetSpritualEnergyCost();
                }
                else if (_skillName.Length == "SpiritualEnergyConversion".Length
                     && _skillName.Equals("SpiritualEnergyConversion"))
                {
                    _playerController.SpiritualEnergy += SkillSpiritualEnergyConversion.GetSpritualEnergyConversion();
                }
                else if (_skillName.Length == "StopFieldTime".Length
                     && _skillName.Equals("StopFieldTime"))
                {
                    _playerController.SetStopFieldTime(SkillStopFieldTime.GetDurationReflection());
                }
                else if (_skillName.Length == "ResetCooldown".Length && _skillName.Equals("ResetCooldown"))
                {
                    // ResetCooldown(false) zeroes every other slot but skips this skill's own
                    // handler, then the spirit controller is reset too; this skill's cooldown is
                    // set to max below.
                    ResetCooldown(false);
                    playerSpiritController.ResetCooldown();
                }           

                // An ACTIVE skill matching none of the names above still pays its cost and starts
                // its cooldown here.
                _playerController.Energy -= _energyUsed;
                _energyUsed = 0;
                _cdSkillHandlers[_skillIndex].SetCDToMax();
                StopRayCast();
                break;
        }

    }

    private void StopRayCast()
    {
        _isPerformingRayCast = false;
        skillPlacementIndicator.gameObject.SetActive(false);
    }

    /// <summary>
    /// Fires only on a left mouse release over something in the current layer mask.
    /// </summary>
    private void PerformRayCast()
    {
        Ray ray_ = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (Input.GetMouseButtonUp(0) 
            && Physics.Raycast(ray_, out hit, Mathf.Infinity, _currentLayerToHit))
        {
            bool hasBeenCalled = false;

            if (!_isTileOnly)        
            {
                // Non-tile skills attach the component named "Skill" plus the skill name to the
                // clicked object.
                hit.transform.gameObject.AddComponent("Skill" + _skillName);
                hasBeenCalled = true;
            }
            else if (_skillName.Equals("Mine"))
            {
                TileGenerator tileObject = hit.transform.GetComponent<TileGenerator>();

                // An occupied tile plays the error sound (when enabled) and leaves targeting
                // active, so another tile can be chosen.
                if (!tileObject.occupied)
                {
                    GameObject mineGO_ = Instantiate
                    (
                        _playerController.skillObjectCache.mineGO,
                        Vector3.zero,
                        Quaternion.identity) as GameObject;

                    StandaloneMine mine_ = mineGO_.GetComponent<StandaloneMine>();

                    SkillData mineSD_ = 
                        _playerController.Player.GetSkill("Mine", false);

                    // Mine damage comes from the player's Mine skill level; the position is offset
                    // from the tile's position.
                    mine_.Init(
                        SkillMine.GetDamage(mineSD_.Level_),
                        tileObject.MyTransform.position + new Vector3(69, -65, 0),
                        tileObject.rowNumber,
                        tileObject
                    );

                    hasBeenCalled = true;
                }
                else if (WingedSakuraDefence.Instance.GameOptionsAndSettings.CDErrorSFX)
                {
                    WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error, WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error);
                }
            }

            // Cost and cooldown are applied only after a successful cast, so a missed or rejected
            // click costs nothing.
            if(hasBeenCalled)
            {
                StopRayCast();
                _playerController.Energy -= _energyUsed;
                _energyUsed = 0;
                _cdSkillHandlers[_skillIndex].SetCDToMax();
            }
        }
    }

    /// <summary>
    /// Zeroes the current cooldown of each non-null slot; with false, the handler named
    /// "ResetCooldown CD" (skill name plus " CD", from ManualStart) is left as it is.
    /// </summary>
    public void ResetCooldown(bool resetSkillCooldownToo)
    {
        foreach(CooldownHandler cdHandler in _cdSkillHandlers)
        {
            if (cdHandler != null)
            {
                if (!resetSkillCooldownToo
                    &&
                    cdHandler.Name.Length == "ResetCooldown CD".Length
                    &&
                    cdHandler.Name.Equals("ResetCooldown CD"))
                {
                    // skip set cooldown for user skill
                    continue;
                }

                cdHandler.Cooldown = 0;
            }
        }
    }

    /// <summary>
    /// Runs every frame during Mine targeting, without needing a click, to follow the tile under
    /// the mouse; the indicator is hidden when no tile is hit.
    /// </summary>
    public void PerformRayCastForCard()
    {
        Ray ray_ = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (Physics.Raycast(ray_, out hit, Mathf.Infinity, _hitTileOnlyLayer))
        {

            Vector3 pos_ = Vector3.zero;
            Transform transform_ = hit.transform;
            // Starts at the tile centre, then shifts by the indicator's bound centre times its
            // scale; a bound centre of (10, 20) at scale (2, 2) moves it by (-20, -40). z keeps
            // the indicator's own depth.
            pos_ = transform_.position + new Vector3(WSStatic.TILE_WIDTH / 2, WSStatic.TILE_HEIGHT / 2, 0);

            // Compensate offset first
            pos_.x -= (skillPlacementIndicator.Bound.center.x * skillPlacementIndicator.GetScale().x);
            pos_.y -= (skillPlacementIndicator.Bound.center.y * skillPlacementIndicator.GetScale().y);
            pos_.z = skillPlacementIndicator.MyTransform.position.z;

            skillPlacementIndicator.RenderAt(pos_, transform_.position);

            if(!skillPlacementIndicator.gameObject.activeSelf)
            {
                skillPlacementIndicator.gameObject.SetActive(true);
            }
        }
        else if(skillPlacementIndicator.gameObject.activeSelf)
        {
            skillPlacementIndicator.gameObject.SetActive(false);
        }
    }
#endregion
}
