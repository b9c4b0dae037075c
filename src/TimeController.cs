using UnityEngine;

/// <summary>
/// Counts the level's time on scaled time, so it stops when GameManager stops time.
/// </summary>
public class TimeController : MonoBehaviour {

    public float timer;

    // Update is called once per frame
    void Update () {
        timer += Time.deltaTime;
    }
}
