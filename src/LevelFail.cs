using UnityEngine;

public class LevelFail : MonoBehaviour
{

    public GameManager GM;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Any Player collider entering fails the level, even after completion.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            GM.LevelFail();
        }
    }

}
