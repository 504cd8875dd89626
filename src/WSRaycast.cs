/*
 * Shared hover and press handling for raycast-driven buttons. Subclasses call Awake to get the
 * layer numbers and build _layerMask. Each frame they pass the collider under the cursor to
 * HoveredButton before their own CheckInput, then call Update so a mouse release clears the press
 * state and reaches UpdateLMouseUp. _button tracks the hovered ButtonInfo and swaps its image on
 * enter and leave. ScaleButton runs as a coroutine that shrinks a pressed button and grows it
 * back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public abstract class WSRaycast : MonoBehaviour {
    /// <summary>
    /// True while ScaleButton is running; cleared on mouse release in Update.
    /// </summary>
    protected bool _buttonHeldDown;

    protected int _layerMask;

    /// <summary>
    /// The hovered ButtonInfo, or null when nothing with that component is under the cursor.
    /// </summary>
    protected ButtonInfo _button;
    /// <summary>
    /// The button that received the mouse-down; cleared on every release.
    /// </summary>
    protected ButtonInfo _heldDownButton;
    protected ButtonInfo _previousHoverButton;

    protected string _heldDownButtonNameCache;

    protected int _buttonLayer;
    protected int _charButtonLayer;
    protected int _bgButtonLayer;
    protected int _textButtonLayer;
    protected int _raycastBlockLayer;

    protected int _allowToolTipLayer;

    /// <summary>
    /// When set, ScaleButton snaps the button back to its starting scale once and clears the flag.
    /// </summary>
    protected bool _resetScale;

    
    protected abstract void CheckInput(string code);
    protected abstract void UpdateLMouseUp();

    /// <summary>
    /// Not virtual, so subclasses that declare their own Awake must call it.
    /// </summary>
    protected void Awake() {
        _buttonLayer = 13;
        _charButtonLayer = 18;
        _bgButtonLayer = 19;
        _textButtonLayer = 20;
        _raycastBlockLayer = 21;
        _allowToolTipLayer = 17;
        _heldDownButtonNameCache = string.Empty;
        _resetScale = false;
    }

    /// <summary>
    /// Subclasses should check for clicks before calling this, because a release clears
    /// _heldDownButton here.
    /// </summary>
    protected void Update() {
        if (Input.GetMouseButtonUp(0)) {
            _buttonHeldDown = false;
            _heldDownButton = null;

            UpdateLMouseUp();
        }
    }

    // Change the image of the button the player is hovering over and play a hover sound
    //-------------------------------------------------------------------------
    protected virtual void HoveredButton(Transform _collider) {       
        // If the collider has no ButtonInfo, _button stays null and the lookup repeats next frame
        // without a sound.
        if (_button == null) {
            _button = (ButtonInfo)_collider.GetComponent(typeof(ButtonInfo));

            if (_button != null) {
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_hover, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Hover);
                _button.ChangeImage(true);
            }
        } else if (_button.name.Length != _collider.name.Length || !_button.name.Contains(_collider.name)) {     // Different object
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_hover, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Hover);

            _previousHoverButton = _button;

            _button.ChangeImage(false);

            // The new object may lack ButtonInfo, leaving _button null until something is hovered
            // again.
            _button = (ButtonInfo)_collider.GetComponent(typeof(ButtonInfo));
            if (_button != null) _button.ChangeImage(true);
        }
    }

    // Reset the opacity of the buttons
    //-------------------------------------------------------------------------
    protected void ResetHoveredButton() {
        if (_button != null) {
            _previousHoverButton = _button;
            _button.ChangeImage(false);
            _button = null;
        }
    }

    /// <summary>
    /// Shrinks the button by Time.deltaTime on each axis per frame down to 0.05 below its starting
    /// scale, then after release grows it back at the same rate. Example: from 1 at a deltaTime of
    /// 0.0167 it goes to 0.983, then 0.967, then clamps at 0.95.
    /// </summary>
    protected IEnumerator ScaleButton(ButtonInfo button) {
        _buttonHeldDown = true;

        Vector3 defaultBtnScale = _button.scale;
        Vector3 scaleTo = _button.scale - new Vector3(0.05f, 0.05f, 0.05f);

        while (_buttonHeldDown) {
            if (button.scale.x > scaleTo.x) {
                Vector3 newScale = new Vector3(button.scale.x - Time.deltaTime, button.scale.y - Time.deltaTime, button.scale.z - Time.deltaTime); // because I can't be bothered to use logs atm

                if (newScale.x < scaleTo.x) newScale = new Vector3(scaleTo.x, scaleTo.y, scaleTo.z);

                button.scale = newScale;
            }

            if (_resetScale) {
                button.scale = defaultBtnScale;
                _resetScale = false;
            }

            yield return null;
        }

        // Runs once _buttonHeldDown clears on release; only the x component decides when the
        // starting scale is reached.
        while (button.scale.x < defaultBtnScale.x) {
            Vector3 newScale = new Vector3(button.scale.x + Time.deltaTime, button.scale.y + Time.deltaTime, button.scale.z + Time.deltaTime);

            if (newScale.x > defaultBtnScale.x) newScale = new Vector3(defaultBtnScale.x, defaultBtnScale.y, defaultBtnScale.z);

            button.scale = newScale;

            yield return null;
        }
    }
}
