/*
 * Drives one level-selection button: it shows either a locked label or a two-digit level number,
 * tints the button, marks earned blossoms and spins those blossoms while the button is hovered.
 * Start caches the blossom transforms, their starting rotations and the level text's x position.
 * Init calls Start itself so it can run before Unity does, then resets the blossoms and applies
 * the lock state. Update rotates only the blossoms that Init put in the active list.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelSelectingHelper : MonoBehaviour {
	private const float Z_ROTATION_SPEED = 200f;

	public tk2dSprite levelText;
	public tk2dSprite firstDigit;
	public tk2dSprite secondDigit;
	public tk2dSprite[] blossomSprites;
	
	private Transform[]					_blossomTransforms;
	private Vector3[]					_blossomStartingLocalEularAngles;
	private List<Transform> 			_activeBlossomList;

	public tk2dSprite levelSprite;
	public Alpha alpha;
	public ButtonInfo buttonInfo;
	
	private Transform _levelTextTransform;
	private Transform blossom01Transform;
	private Transform blossom02Transform;
	private Transform blossom03Transform;
	private Transform blossom04Transform;
	
	private float	_levelTextStartLocalX;
	
	/// <summary>
	/// Guards the caching in Start so it runs once, whether Unity or Init calls Start first.
	/// </summary>
	private bool 	_hasStarted 			= false;
	private bool 	_hasChanged;
	private int 	_level 					= 0;
	
	private void Start() {
		if (!_hasStarted) {
			_activeBlossomList = new List<Transform>();
			
			_blossomTransforms = new Transform[blossomSprites.Length];
			_blossomStartingLocalEularAngles = new Vector3[blossomSprites.Length];
			
			for (int i=0; i<blossomSprites.Length; ++i) {
				_blossomTransforms[i] = blossomSprites[i].transform;
				_blossomStartingLocalEularAngles[i] = _blossomTransforms[i].localEulerAngles;
			}
			
			_levelTextTransform = levelText.transform;
			_levelTextStartLocalX = _levelTextTransform.localPosition.x;
			
			_hasStarted = true;
		}
	}
	
	public void Init(bool isLocked, int level, bool[] blossomData) {
		Start();
		
		_activeBlossomList.Clear();
		if (blossomData == null)
		{
			for (int i = 0; i < blossomSprites.Length; i++) 
			{
				blossomSprites[i].SetSprite("cherryblossom_black");
			}
		}
		else
		{
			// blossomData is indexed against blossomSprites, so it must not be longer than
			// blossomSprites; a shorter array leaves the remaining sprites as they were.
			for (int i = 0; i < blossomData.Length; i++) 
			{
				if (blossomData[i]) {
					blossomSprites[i].SetSprite("cherryblossom");
					_activeBlossomList.Add(_blossomTransforms[i]);
				} else {
					blossomSprites[i].SetSprite("cherryblossom_black");
				}
			}
		}
		// Spinning during an earlier hover changes these angles, so each Init puts every blossom
		// back at its starting rotation.
		for (int i=0; i<_blossomTransforms.Length; ++i) {
			_blossomTransforms[i].localEulerAngles = _blossomStartingLocalEularAngles[i];
		}
		_level = level;
		Lock(isLocked);
	}
	
	private void Update() {
		if (buttonInfo.IsHovered) {
			foreach (Transform t in _activeBlossomList) {
				// X and Y are forced to zero while z advances 200 degrees per second; for example,
				// a 0.02 second frame adds 4 degrees.
				t.localEulerAngles = new Vector3(0, 0, t.localEulerAngles.z + Z_ROTATION_SPEED * Time.deltaTime);
			}
		}
	}
	
	private void Lock(bool isLocked) {
		if (isLocked) {
			firstDigit.gameObject.SetActive(false);
			secondDigit.gameObject.SetActive(false);
			
			levelText.SetSprite("locked");
			
			// this restores levelText position in case it was moved by a previous invocation
			_levelTextTransform.localPosition = Vector3.zero;
			
			// Locked buttons get a darker grey than unlocked ones, and both keep the sprite's
			// current alpha.
			buttonInfo.SetOriginalColor(new Color(0.3019608f, 0.3019608f, 0.3019608f, buttonInfo.sprite.color.a));
			buttonInfo.index = -1;
		} else {
			firstDigit.gameObject.SetActive(true);
			secondDigit.gameObject.SetActive(true);
			
			// this will change firstDigit and secondDigit with the respective digit of the level
			ChangeDigit(_level);
			
			levelText.SetSprite("ent_lvl");
			
			// restores levelText position in case it was moved by a previous invocation
			_levelTextTransform.localPosition = new Vector3(_levelTextStartLocalX, 0, 0);
			
			buttonInfo.SetOriginalColor(new Color(0.64705884f, 0.64705884f, 0.64705884f, buttonInfo.sprite.color.a));
			buttonInfo.index = 0;
		}
	}
	
	public void ChangeDigit(int digit) {
		if (digit >= 0 && digit < 100) {
			// The "00" format pads to two characters, so 7 becomes "07", giving sprites "0" and
			// "7"; values outside 0–99 leave both digits unchanged.
			firstDigit.SetSprite(digit.ToString("00").Substring(0, 1));
			secondDigit.SetSprite(digit.ToString("00").Substring(1));
		}
	}
	
	public void ChangeImage(int entranceLevel)
	{
		// Any value other than 1–4 leaves levelSprite unchanged.
		if (entranceLevel == 1)
		{
			levelSprite.SetSprite("firstentrance_button");
		}
		else if (entranceLevel == 2)
		{
			levelSprite.SetSprite("secondentrance_button");
		}
		else if (entranceLevel == 3)
		{
			levelSprite.SetSprite("thirdentrance_button");
		}
		else if (entranceLevel == 4)
		{
			levelSprite.SetSprite("fourthentrance_button");
		}
	}
}
