using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Placed on a wheel. It fails the level while this wheel rests on a collider tagged "PlayerTyre".
/// </summary>
public class ControllingTyreDust : MonoBehaviour
{
    public GameManager GM;
    WheelCollider wcl;
    void Start()
    {
        // Needs a WheelCollider on the same GameObject. Without one, wcl is null and Update throws
        // on every frame.
        wcl = GetComponent<WheelCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        WheelHit wh;
        // GetGroundHit returns false while the wheel is airborne, so nothing is checked then.
        if (wcl.GetGroundHit(out wh))
        {
            if (wh.collider.gameObject.tag == "PlayerTyre")
            {
                Debug.Log("hit htagasd");
                // Runs on every frame the contact lasts, so LevelFail can be called many times in
                // a row.
                GM.LevelFail();

            }

        }
    }
}
