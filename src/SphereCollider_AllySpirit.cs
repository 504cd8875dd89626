/*
 * Destroys the parent spirit at once when an enemy on that spirit's row enters this trigger; the
 * row is read once in Start.
 */
using UnityEngine;

public class SphereCollider_AllySpirit : MonoBehaviour {

    private int _rowNumber;

    void Start()
    {
        _rowNumber = ((Spirit)transform.parent.GetComponent(typeof(Spirit))).OnRowNumber;
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("Enemy") && ((EnemySpirit)collider.GetComponent(typeof(EnemySpirit))).OnRowNumber == _rowNumber)
            Destroy(transform.parent.gameObject);

    }

}
