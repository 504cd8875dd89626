/*
 * Keeps a generator's hit points in a child Health component that SetUpFieldGenerator sets up.
 * DealDamage subtracts hits and spawns red damage text. Once hit points reach zero, Update flags
 * LevelManager and destroys this object. Until setup runs, damage is ignored and GetHealth returns
 * 0.
 */
using System;
using UnityEngine;

public class FieldGenerator : MonoBehaviour {

    public GameObject damageTextPrefab;

	private Health _health;
    private LevelManager _levelManager;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if(_health != null && _health.HitPoints <= 0) {
            if (_levelManager == null) {
                // Found by object name, and only on the first frame at zero hit points.
                _levelManager = (LevelManager)GameObject.Find("LevelManager").GetComponent(typeof(LevelManager));
            }
            _levelManager.FieldGeneratorDestroyed = true;
			Destroy(this.gameObject);
		}
	}

    public void SetUpFieldGenerator(Int32 health_) {
	    _health = this.gameObject.GetComponentInChildren<Health>();
	    _health.SetUp(health_, 0f);
	}

	public void DealDamage(Int32 amount_) {
		String damageText = String.Empty;
		if(_health != null) {
			if(amount_ < 0) {
				// A negative amount empties hit points and shows no text, so 40 becomes 0.
				_health.HitPoints -= _health.HitPoints;
			} else {
				_health.HitPoints -= amount_;
				damageText = amount_.ToString();
			}

			// If there is damageText, instantiate it.
			if(String.IsNullOrEmpty(damageText) == false) {
				GameObject go = Instantiate(damageTextPrefab, transform.position, Quaternion.identity) as GameObject;
				go.GetComponent<DamageText>().CommitString(damageText);
				go.GetComponent<DamageText>().TextMeshColor = Color.red; // If enemy hits our tower. :(
			}
		}
	}

	public float GetHealth() {
		if(_health == null) {
			return 0;
		} else {
			return _health.HitPoints;
		}
	}
}
