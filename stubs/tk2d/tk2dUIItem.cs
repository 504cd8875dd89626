// Stand-in for 2D Toolkit's tk2dUIItem (a clickable UI element) together with the part of tk2d's UI
// manager that drives it: a ray from the main camera through the mouse finds the nearest collider;
// the left button going down over this item's collider raises OnDownUIItem, and going up over it
// again after that raises OnClick.
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
    public event System.Action OnClick;
    public event System.Action<tk2dUIItem> OnDownUIItem;

    private bool _isPressed;

    private void OnDisable()
    {
        _isPressed = false;
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            _isPressed = IsUnderMouse();
            if (_isPressed && OnDownUIItem != null)
            {
                OnDownUIItem(this);
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            bool clicked = _isPressed && IsUnderMouse();
            _isPressed = false;
            if (clicked && OnClick != null)
            {
                OnClick();
            }
        }
    }

    private bool IsUnderMouse()
    {
        Camera cam = Camera.main;
        if (cam == null || collider == null || !collider.enabled)
        {
            return false;
        }
        RaycastHit hit;
        Ray ray = cam.ScreenPointToRay(Input.mousePosition);
        return Physics.Raycast(ray, out hit, Mathf.Infinity, Physics.DefaultRaycastLayers) && hit.collider == collider;
    }
}
