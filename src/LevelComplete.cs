/*
 * Acts as the finishing trigger. On the first frame a Player-tagged collider is inside it, it
 * reports completion to GameManager and then scores the time; PlayerEnter stops later frames from
 * repeating this.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{

    public GameManager GM;
    private bool PlayerEnter;
    public bool PlayerEnterbool;
    // Use this for initialization
    void Start()
    {
        PlayerEnter = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            if (!PlayerEnter)
            {
                PlayerEnterbool = true;
                // LevelComplete runs first and sets the flag that keeps any later LevelFail from
                // muting or logging a failure.
                GM.LevelComplete();
                GM.CheckTime();
                PlayerEnter = true;
            }
        }
    }

}
