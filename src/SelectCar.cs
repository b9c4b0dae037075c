using UnityEngine;

/// <summary>
/// Saves the chosen vehicle under "Car" as the number DisplayingSelectedCars reads: 1 to 5 are
/// cars, 6 to 8 are bikes.
/// </summary>
public class SelectCar : MonoBehaviour {

    public void GreenCar()
    {
        PlayerPrefs.SetInt("Car", 1);
    }
    public void BlueCar()
    {
        PlayerPrefs.SetInt("Car", 2);
    }
    public void RedCar()
    {
        PlayerPrefs.SetInt("Car", 3);
    }
    public void BlackCar()
    {
        PlayerPrefs.SetInt("Car", 4);
    }
    public void LightBlueCar()
    {
        PlayerPrefs.SetInt("Car", 5);
    }
    public void bike1()
    {
        PlayerPrefs.SetInt("Car", 6);
    }
    public void bike2()
    {
        PlayerPrefs.SetInt("Car", 7);
    }
    public void bike3()
    {
        PlayerPrefs.SetInt("Car", 8);
    }
}
