/*
 * Sets up an arrow or bolt projectile carrying a fire or wind tip. Initialize activates the tip
 * child whose index is the TipType value and takes that child's animator. It then chooses the
 * matching impact and tip clip names and the impact sound, passes everything to the base
 * Projectile, and finally sets the shaft sprite and the tip's sorting. Wind tips pass true for the
 * base's pierceShield argument. On impact the stored tip type selects the sound volume setting,
 * and the shaft sprite is hidden.
 */
using UnityEngine;
using System.Collections;

public class ProjectileWithTip : Projectile {

    public enum ProjectileType
    {
        Arrow,
        Bolt
    }

    public enum TipType
    {
        Fire,
        Wind
    }

    const string WIND_NAME = "Hurricane_Tip";
    const string WIND_IMPACT = "Hurricane_Impact";

    const string FIRE_NAME = "Fire_Arrow";
    const string FIRE_IMPACT = "Fire_Arrow_Fin";

    Transform _currentTip;

    tk2dSpriteAttachPoint _attachPoint;

    WSAudioManager.SfxAudioName _impactSFXName;

    TipType _tipType;

    private void Start()
    {

    }

    private void Update()
    {
        base.Update();
    }

    public void Initialize(ProjectileType projectileType_, TipType tipType_, 
                            Vector3 facingDirection_, WSDElements.Elements elementAttack_, float damage_, 
                            int armorToIgnore_, float velocity_, float distance_, 
                            int rowNumber_, Vector3 shadowAdjustment)
    {

        _dontRecycle = true;

        // The attach point component is looked up only while the field is unset, so later
        // Initialize calls on the same object reuse it.
        if(!_attachPoint)
            _attachPoint = (tk2dSpriteAttachPoint)GetComponent(typeof(tk2dSpriteAttachPoint));

        // The attachPoints order must match the TipType order. A new tip type without a matching
        // attach point would index out of range.
        _currentTip = _attachPoint.attachPoints[(int)tipType_];
        //values found in enum TipType
        //0 is fire
        //1 is wind

        _currentTip.gameObject.SetActive(true);

        // This replaces the base _animation field with the tip's animator, so later plays of
        // _animation drive the tip rather than the shaft.
        _animation = (tk2dSpriteAnimator)_currentTip.GetComponent(typeof(tk2dSpriteAnimator));

        string impact = string.Empty;
        string tipName = string.Empty;
        bool pierceShield = false;

        switch(tipType_)
        {
            case TipType.Fire:
            impact = FIRE_IMPACT;
            tipName = FIRE_NAME;
            _impactSFXName = WSAudioManager.SfxAudioName.fire_arrow_impact;
            break;

            case TipType.Wind:
            impact = WIND_IMPACT;
            tipName = WIND_NAME;
            _impactSFXName = WSAudioManager.SfxAudioName.wind_arrow_impact;
            pierceShield = true;
            break;
        }

        // The impact and tip clip names passed here come from the switch above. Only the wind case
        // sets pierceShield to true.
        base.Initialize(
                        facingDirection_, elementAttack_, damage_, 
                        armorToIgnore_, velocity_, distance_,
                        impact, tipName, rowNumber_, shadowAdjustment,
                        Vector3.one, pierceShield
                        );

        switch(projectileType_)
        {
            case ProjectileType.Arrow:
            _sprite.SetSprite("Arrow");
            break;

            case ProjectileType.Bolt:
            _sprite.SetSprite("Bolt");
            break;
        }

        _tipType = tipType_;

        // The tip uses the projectile's row layer with sorting order 1, so it draws above sprites
        // on that layer with a lower order.
        _currentTip.renderer.sortingLayerName = "PRow" + rowNumber_;

        _currentTip.renderer.sortingOrder = 1;

    }

    protected override IEnumerator ExtraCodeDuringImpact()
    {
        switch (_tipType)
        {
            case TipType.Fire:
                WSAudioManager.Instance.PlaySFX(_impactSFXName, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fire_Arrow_Impact, false, false);
                break;

            case TipType.Wind:
                WSAudioManager.Instance.PlaySFX(_impactSFXName, WingedSakuraDefence.Instance.GameOptionsAndSettings.Wind_Arrow_Impact, false, false);
                break;
        }

        // Only the shaft's renderer is turned off. The tip object is left active.
        _sprite.renderer.enabled = false;

        yield return null;
    }
}
