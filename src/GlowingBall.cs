/*
 * Runs a projectile that stays idle until Initialize sets up the base Projectile, offsets its
 * shadow by row and plays a launch sound. Only after that does Update run the base movement. On
 * impact it plays a second sound.
 */
using UnityEngine;
using System.Collections;

public class GlowingBall : Projectile {

    const string INIT_BALL_NAME = "MysticSquirrel_Init_Ball";

    const string INIT_CHANNEL_NAME = "MysticSquirrel_Channel";

    bool _isReady;

    public StayStill shadowMove;

    private void Update()
    {
        // _isReady holds back base.Update until Initialize has filled in the base fields.
        if(_isReady)
        {
            base.Update();
        }
    }

    public void Initialize(Vector3 facingDirection_, WSDElements.Elements elementAttack_, float damage_, int armorToIgnore_, float velocity_, float distance_, string finishAnimationName_, int rowNumber_)
    {
        bool transformed = false;

        // This goes into the same last base argument that ProjectileWithTip fills with its
        // pierceShield flag.
        if(PlayerController.Instance.IsTransformed)
            transformed = true;

        base.Initialize(facingDirection_, elementAttack_, damage_, armorToIgnore_, velocity_, distance_, finishAnimationName_, string.Empty, rowNumber_, Vector3.zero, Vector3.one, transformed);

        renderer.sortingLayerName = "PRow" + rowNumber_;

        // The offset grows as the row number falls. Row 1 gives 135 * 5 + 30 = 705, and row 5
        // gives 135 * 1 + 30 = 165.
        shadowMove.Moved(135 * (6 - rowNumber_) + 30);

        _dontRecycle = true;

        _isReady = true;

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.photon, WingedSakuraDefence.Instance.GameOptionsAndSettings.Photon, false, false);
    }

    protected override IEnumerator ExtraCodeDuringImpact()
    {
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.photon_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Phonton_Impact, false, false);
        yield return null;
    }

}
