/*
 * Swaps the HUD portrait sprite and the background music when the player's transformed state
 * changes. Each frame the sprite id is compared with the one for the current state, so the swap
 * and the music call happen once per change. The LevelManager is found by tag on first need and
 * then cached.
 */
using UnityEngine;

public class TransformationPortraitSwitch : MonoBehaviour
{
  private const int PORTRAIT_ID = 186;
  private const int TRANS_PORTRAIT_ID = 184;
  public tk2dSprite sprite;

  private LevelManager _levelManager;

	void Update ()
  {
    if (PlayerController.Instance.IsTransformed)
    {
      if (sprite.spriteId != TRANS_PORTRAIT_ID)
      {
        sprite.SetSprite(TRANS_PORTRAIT_ID);
        WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.transform, WingedSakuraDefence.Instance.GameOptionsAndSettings.Transform_BGM);
      }
    }
    else
    {
      if (sprite.spriteId != PORTRAIT_ID)
      {
        if (_levelManager == null)
        {
          _levelManager = (LevelManager)GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager));
        }

        if (_levelManager != null)
        {
          _levelManager.PlayBGM();
        }

        sprite.SetSprite(PORTRAIT_ID);

      }
    }
	}
}
