/*
 * Sets up the driving scene from the saved PlayerPrefs "Car" value. Awake first chooses between
 * car and bike on-screen controls and cameras. It then activates the chosen vehicle from Cars,
 * hides the rest, and points the matching camera at it. Values 1–5 select cars and drive
 * RCC_Camera; values 6–8 select bikes and drive BikeCamera with a rider from Bikers. resetCar is a
 * public method that rights the currently selected car.
 */
using UnityEngine;



public class DisplayingSelectedCars : MonoBehaviour {


    /// <summary>
    /// Indexed by the saved value minus one: entries 0–4 are cars and 5–7 are bikes. Each entry
    /// must carry the name its Awake branch keeps, because the keep test compares names, not
    /// indices.
    /// </summary>
    public GameObject[] Cars;
    public RCC_Camera camObj;
    public BikeCamera CamObj2; 
    /// <summary>
    /// Riders for the bikes, where Bikers[n] is paired with Cars[n + 5].
    /// </summary>
    public GameObject[] Bikers;
   
    public GameObject Car_Brake;
    public GameObject Car_Accel;
    public GameObject Car_Right;
    public GameObject Car_Left;
    public GameObject Car_Camera;
    public GameObject Car_ResetBtn;

    public GameObject Bike_Accel;
    public GameObject Bike_Brake;
    public GameObject Bike_Right;
    public GameObject Bike_Left;
    public GameObject BikeCameraObj;
    public GameObject CarCamera;
    public GameObject control_ui;


    // Use this for initialization
    void Awake()
    {
        // Any value above 5 is treated as a bike. Zero, negatives and 1–5 all fall to the car
        // branch, so an unset key (which GetInt reads as 0) shows car controls.
        if (PlayerPrefs.GetInt("Car") > 5)
        {
			//Bikes
			//Display UI
			control_ui.SetActive(true);
			BikeCameraObj.SetActive(true);
			//Car controls
			Car_Brake.GetComponent<UnityEngine.UI.Image>().enabled = false;
			Car_Accel.GetComponent<UnityEngine.UI.Image>().enabled = false;
			Car_Right.GetComponent<UnityEngine.UI.Image>().enabled = false;
			Car_Left.GetComponent<UnityEngine.UI.Image>().enabled = false;
			//Camera
			Car_Camera.GetComponent<UnityEngine.UI.Image>().enabled = false;
			//reset button
			Car_ResetBtn.GetComponent<UnityEngine.UI.Image>().enabled = false;
			//Bike controls
			Bike_Accel.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Bike_Brake.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Bike_Right.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Bike_Left.GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
        else
        {
			//car
			CarCamera.SetActive(true);
			//Bike controls
			Bike_Brake.GetComponent<UnityEngine.UI.Image>().enabled = false;
			Bike_Accel.GetComponent<UnityEngine.UI.Image>().enabled = false;
			Bike_Right.GetComponent<UnityEngine.UI.Image>().enabled = false;
			Bike_Left.GetComponent<UnityEngine.UI.Image>().enabled = false;
			//Car controls buttons
			Car_Brake.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Car_Accel.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Car_Right.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Car_Left.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Car_Camera.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Car_ResetBtn.GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
        //Cars
        if (PlayerPrefs.GetInt("Car") == 1)
        {
            // The loop keeps only the object named "GreenCar", so Cars[0] must carry that name or
            // it is hidden again right after being activated. A value outside 1–8 matches no
            // branch, and every vehicle then keeps its scene state.
            Cars[0].SetActive(true);
            // RCC_Camera follows the selected car through playerCar; the bike branches set
            // BikeCamera instead and leave this camera untouched.
            camObj.playerCar = Cars[0].transform;
            foreach (GameObject deactivate in Cars)
            {
				if (deactivate.name != "GreenCar")
				{
				   deactivate.SetActive(false);
				}
            }
        }
        else if (PlayerPrefs.GetInt("Car") == 2)
        {
			Cars[1].SetActive(true);
			camObj.playerCar = Cars[1].transform;
			foreach (GameObject deactivate in Cars)
			{
				if (deactivate.name != "BlueCar")
				{
					deactivate.SetActive(false);
				}
			}
		}
        else if (PlayerPrefs.GetInt("Car") == 3)
        {
			Cars[2].SetActive(true);
			camObj.playerCar = Cars[2].transform;
			foreach (GameObject deactivate in Cars)
			{
				if (deactivate.name != "RedCar")
				{
					deactivate.SetActive(false);
				}
			}
		}
        else if (PlayerPrefs.GetInt("Car") == 4)
        {
			Cars[3].SetActive(true);
			camObj.playerCar = Cars[3].transform;
			foreach (GameObject deactivate in Cars)
			{
				if (deactivate.name != "BlackCar")
				{
					deactivate.SetActive(false);
				}
			}
		}
        else if (PlayerPrefs.GetInt("Car") == 5)
        {
			Cars[4].SetActive(true);
			camObj.playerCar = Cars[4].transform;
			foreach (GameObject deactivate in Cars)
			{
				if (deactivate.name != "LightBlueCar")
				{
					deactivate.SetActive(false);
				}
			}
		}
        else if (PlayerPrefs.GetInt("Car") == 6) //Bikes
        {
			// Bikes set both the followed target and the rider transform on BikeCamera; for
			// example, value 7 pairs Cars[6] with Bikers[1].
			Cars[5].SetActive(true);
			CamObj2.target = Cars[5].transform;
			CamObj2.BikerMan = Bikers[0].transform;
			foreach (GameObject deactivate in Cars)
			{
				if (deactivate.name != "bike1")
				{
				   deactivate.SetActive(false);
				}
			}
		}
        else if (PlayerPrefs.GetInt("Car") == 7) //Bikes
        {
			Cars[6].SetActive(true);
			CamObj2.target = Cars[6].transform;
			CamObj2.BikerMan = Bikers[1].transform;
			foreach (GameObject deactivate in Cars)
			{
				if (deactivate.name != "bike2")
				{
				   deactivate.SetActive(false);
				}
			}
		}
        else if (PlayerPrefs.GetInt("Car") == 8) 
        {
			Cars[7].SetActive(true);
			CamObj2.target = Cars[7].transform;
			CamObj2.BikerMan = Bikers[2].transform;
			foreach (GameObject deactivate in Cars)
			{
				if (deactivate.name != "bike3")
				{
				   deactivate.SetActive(false);
				}
			}
		}
    }

    /// <summary>
    /// Lifts the selected car 3 units straight up and sets its rotation to Quaternion.identity; for
    /// example, a car on its roof at y = 0.5 ends upright at y = 3.5, facing world forward. Only
    /// values 1–5 act, so bikes and any other value are left untouched.
    /// </summary>
    public void resetCar()
    {
        if (PlayerPrefs.GetInt("Car") == 1)
        {
            // The position is rebuilt from the car's own x and z, so only the height changes.
            Cars[0].transform.position = new Vector3(Cars[0].transform.position.x, Cars[0].transform.position.y + 3.0f, Cars[0].transform.position.z);
            Cars[0].transform.rotation = Quaternion.identity;
        }
        else if (PlayerPrefs.GetInt("Car") == 2)
        {
            Cars[1].transform.position = new Vector3(Cars[1].transform.position.x, Cars[1].transform.position.y + 3.0f, Cars[1].transform.position.z);
            Cars[1].transform.rotation = Quaternion.identity;
        }
        else if (PlayerPrefs.GetInt("Car") == 3)
        {
            Cars[2].transform.position = new Vector3(Cars[2].transform.position.x, Cars[2].transform.position.y + 3.0f, Cars[2].transform.position.z);
            Cars[2].transform.rotation = Quaternion.identity;
        }
        else if (PlayerPrefs.GetInt("Car") == 4)
        {
            Cars[3].transform.position = new Vector3(Cars[3].transform.position.x, Cars[3].transform.position.y + 3.0f, Cars[3].transform.position.z);
            Cars[3].transform.rotation = Quaternion.identity;
        }
        else if (PlayerPrefs.GetInt("Car") == 5)
        {
            Cars[4].transform.position = new Vector3(Cars[4].transform.position.x, Cars[4].transform.position.y + 3.0f, Cars[4].transform.position.z);
            Cars[4].transform.rotation = Quaternion.identity;
        }
    }
    // Update is called once per frame
    void Update()
    {
    }

}
