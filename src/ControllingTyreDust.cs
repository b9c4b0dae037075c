using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Placed on a wheel. It fails the level while this wheel rests on a collider tagged "PlayerTyre".
/// </summary>
public class ControllingTyreDust : MonoBehaviour
{
    public GameManager GM;
    WheelCollider wheelCollider;
    void Start()
    {
        // Needs a WheelCollider on the same GameObject. Without one, wheelCollider is null and
        // Update throws on every frame.
        wheelCollider = GetComponent<WheelCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        WheelHit wheelHit;
        // GetGroundHit returns false while the wheel is airborne, so nothing is checked then.
        if (wheelCollider.GetGroundHit(out wheelHit))
        {
            if (wheelHit.collider.gameObject.tag == "PlayerTyre")
            {
                Debug.Log("hit htagasd");
                // Runs on every frame the contact lasts, so LevelFail can be called many times in
                // a row.
                GM.LevelFail();

            }

        }
    }
}
