// Stand-ins for the car camera and bike camera assets (bought, not rebuilt): the fields that
// src/ points at the vehicle.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
}

public class BikeCamera : MonoBehaviour
{
    public Transform target;
    public Transform BikerMan;
}
