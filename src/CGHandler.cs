/*
 * Shows full-screen CG images and fades them in and out by tweening the sprite's alpha with
 * HOTween. Initialize loads the image data and TweenTo starts an alpha tween kept in _tweener. The
 * coroutines chain these steps with a FadeController, waiting for its TweenComplete and then for
 * this tween before moving on.
 */
using Holoville.HOTween;
using UnityEngine;
using System.Collections;

public class CGHandler : MonoBehaviour 
{
	public tk2dSprite sprite;
	
	public Transform spriteTransform;
	
	private Tweener _tweener;

	/// <summary>
	/// Reads _tweener, so it is valid only after TweenTo has run.
	/// </summary>
	public bool TweenCompelete
	{
		get{ return _tweener.isComplete;}
	}

	void Awake () 
	{
		SixteenTenAspectRatioCheck();
	}
	
	public void SixteenTenAspectRatioCheck()
	{
		if(tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10)
		{
			spriteTransform.position = new Vector3(0, 60f ,0);
		}
		else
		{
			spriteTransform.position = new Vector3(0, 0 ,0);
		}
	}
	
	public void Initialize(int cgNumber)
	{
		gameObject.SetActive(true);
		
		//Load data of sprite onto CG
		GameObject cg = Instantiate(Resources.Load("CG" + cgNumber +"Data"), Vector3.zero, Quaternion.identity) as GameObject;
		// cgNumber 3, for example, loads the CG3Data resource and sets the sprite named cg3; the
		// temporary instance is destroyed after its data is read.
		SpriteCollectionDataHolder cgdata = null;
		if(cg != null)
		{
			cgdata = (SpriteCollectionDataHolder)cg.GetComponent(typeof(SpriteCollectionDataHolder));
		}
		
		if(cgdata != null)
		{
			sprite.SetSprite(cgdata.spriteCollectionData, "cg" + cgNumber);
		}
		if(cg != null)
		{
			Destroy(cg);
		}
	}

	public void Initialize()
	{
		gameObject.SetActive(true);
	}	

	public void TweenTo(float alpha, float seconds)
	{
		// Only alpha changes and the current RGB is kept. Each call replaces _tweener, so any wait
		// follows the latest tween.
		_tweener = HOTween.To(sprite, seconds, new TweenParms().NewProp("color", new Color(sprite.color.r, sprite.color.g, sprite.color.b, alpha)));
	}
	
	/// <summary>
	/// Unlike FadeCutsceneInOut, this fades the controller back in once the CG has faded out again.
	/// </summary>
	public IEnumerator FadeCutscene(FadeController fadeController, int cgNumber, float tweenSeconds)
	{
		fadeController.FadeOut(0.25f, 1f, 100);
		gameObject.SetActive(true);
		
		yield return StartCoroutine(FadeCutsceneInAndOut(fadeController, cgNumber, tweenSeconds));
		
		fadeController.FadeIn(1f, 0f);
	}
	
	public IEnumerator FadeCutsceneInOut(FadeController fadeController, int cgNumber, float tweenSeconds)
	{
		fadeController.FadeOut(0.25f, 1f, 100);
		gameObject.SetActive(true);

		yield return StartCoroutine(FadeCutsceneInAndOut(fadeController, cgNumber, tweenSeconds));
	}
	
	/// <summary>
	/// Runs the full fade-in, then tweens alpha to 0 and yields each frame until that tween
	/// completes.
	/// </summary>
	private IEnumerator FadeCutsceneInAndOut(FadeController fadeController, int cgNumber, float tweenSeconds)
    {
		yield return StartCoroutine(FadeCutsceneIn(fadeController, cgNumber, tweenSeconds));
		TweenTo(0, tweenSeconds);

		while( !TweenCompelete)
		{
			yield return null;
		}
    }
	
	public IEnumerator FadeCutsceneIn(FadeController fadeController, int cgNumber, float tweenSeconds)
    {
        // wait until controller is done
        while(!fadeController.TweenComplete)
        {
            yield return null;
        }
		
		// The CG is loaded only after the controller's fade has finished.
		Initialize(cgNumber);
		TweenTo(1f, tweenSeconds);
		
		while(!_tweener.isComplete)
		{
			yield return null;
		}
    }
	
	/// <summary>
	/// Starts the tween without waiting; TweenCompelete can be polled to see when it ends.
	/// </summary>
	public void TweenCutsceneIn(int cgNumber, float tweenSeconds)
	{
		Initialize(cgNumber);
		TweenTo(1f, tweenSeconds);
	}
	
	public void TweenCutsceneOut(float tweenSeconds)
	{
		TweenTo(0, tweenSeconds);
	}
	
	public IEnumerator FadeCutsceneInOutScene(FadeController fadeController, int cgNumber, float tweenSeconds, string sceneName, GameObject[] objectsToSetFalse)
	{
		fadeController.FadeOut(0.25f, 1f, 100);
		
		// wait until controller is done
        while(!fadeController.TweenComplete)
        {
            yield return null;
        }
		
		gameObject.SetActive(true);
		// These objects are hidden only after the controller has finished fading out.
		foreach (GameObject go in objectsToSetFalse)
		{
			go.SetActive(false);
		}
			
		yield return StartCoroutine(FadeCutsceneIn(fadeController, cgNumber, tweenSeconds));
		// The scene change starts once the CG is fully shown.
		fadeController.FadeLevelOut(sceneName);
	}
}
