// Stand-in for the car-controller asset's settings: only the two steering flags that GameManager sets.
public class RCC_Settings
{
	public static RCC_Settings instance = new RCC_Settings ();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
