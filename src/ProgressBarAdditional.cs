using UnityEngine;

public class ProgressBarAdditional : MonoBehaviour {

    public tk2dUIScrollbar scrollBar;
    public NumberIncreaseText mesh;

    private float curXP = 0f; //start at level 1
    private float xpTaken = 0f;
    private float levelXP = 100f;

    // Use this for initialization
    void Start () {

    }
    
    // Update is called once per frame
    void Update () {
        scrollBar.Value = (curXP + (mesh.number - xpTaken)) / levelXP;
        // When the bar fills, the XP so far is set aside and levelXP grows by 1000, e.g. from 100
        // to 1100.
        if (curXP + mesh.number > levelXP && scrollBar.Value >= 1)
        {
            xpTaken = levelXP;
            levelXP += 1000;
        }
    }
}
