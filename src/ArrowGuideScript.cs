/*
 * Moves an arrow marker back and forth along its own y axis while enabled; UpdateArrow switches
 * both the motion and the object's active state, and SetArrowLocation places and rotates it and
 * restarts on an upward stroke.
 */
using UnityEngine;

public class ArrowGuideScript : MonoBehaviour {
    private const float MAX_TRANSLATE_AMOUNT = 35.0f;
    private Transform _myTransform;

    private float translatedAmount = 0.0f;

    private bool _updateArrow = false;
    private bool isReverse = false;
    public Transform MyTransform {
        get {
            if (_myTransform == null)
                _myTransform = transform;

            return _myTransform;
        }
    }

    

    public bool UpdateArrow
    {

        get
        {
            return _updateArrow;
        }
        set
        {
            translatedAmount = 0;
            _updateArrow = value;
            gameObject.SetActive(value);
        }
    }


    void Update()
    {
        if (_updateArrow)
        {
            float delta = 100.0f * Time.deltaTime;

            translatedAmount += delta;
            // At 100 units per second each stroke is trimmed to end at exactly 35; e.g. at 33 with
            // a step of 4, the step becomes 2, the count resets and the direction flips below.
            if (translatedAmount >= MAX_TRANSLATE_AMOUNT)
            {
                delta -= translatedAmount - MAX_TRANSLATE_AMOUNT;
                translatedAmount = 0;
            }
            
            if (!isReverse)
            {
                MyTransform.Translate(new Vector3(0, delta, 0));
            }
            else
            {
                MyTransform.Translate(new Vector3(0, -delta, 0));
            }

            if (translatedAmount == 0.0f)
            {

                isReverse = !isReverse;
            }
        }
    }

    public void SetArrowLocation(Vector3 pos, float zRot)
    {
        translatedAmount = 0;
        isReverse = false;
        MyTransform.position = pos;
        MyTransform.eulerAngles = new Vector3(0f, 0f, zRot);
    }

}
