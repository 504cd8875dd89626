/*
 * Writes the player's play statistics (total playtime, challenge mode attempts and completions,
 * and fastest clear time) into a text mesh, refreshing them once per cooldown cycle.
 */
using UnityEngine;

public class PrototypeTitleScreenText : MonoBehaviour
{
	private tk2dTextMesh _textMesh;

	private PlayerController _playerController;

	private CooldownHandler _textUpdateHandler;

	private void Start()
	{
		this._textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
		this._playerController = PlayerController.Instance;
		// Update writes the text whenever IsReady reports true and then calls SetCDToMax to
		// restart the wait. On the other frames, UpdateCD counts the wait down.
		this._textUpdateHandler = new CooldownHandler("Text Update Handler", 0f, 1f);
	}

	private void Update()
	{
		if (this._textUpdateHandler.IsReady())
		{
			this._textMesh.text = string.Concat(new object[]
			{ "Total Playtime: ", 
				this._playerController.GetTime(), 
				"\nPlayed Challenge Mode ", 
				this._playerController.Player.NumberOfTries, 
				" Times\nCompleted Challenge Mode ", 
				this._playerController.Player.NumberOfTimesCompleted, 
				" Times\nFastest Clear Time: ", 
				this._playerController.GetClearTime()
			});
			this._textMesh.Commit();
			this._textUpdateHandler.SetCDToMax();
		}
		else
		{
			this._textUpdateHandler.UpdateCD();
		}
	}
}
