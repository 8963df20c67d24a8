using UnityEngine;


#pragma warning disable CS0168 // Variable is declared but never used

/// <summary>
/// Serializable so the Inspector shows and saves these references inside the owning component.
/// </summary>
[System.Serializable]
public class OtherOffroadElements
{
	public GameObject FrontCardan1, FrontCardan2, FrontCardan3, FrontCardan4;
	public GameObject RearCardan1, RearCardan2, RearCardan3, RearCardan4;
	public GameObject RearRearCardan1, RearRearCardan2, RearRearCardan3, RearRearCardan4;
	public GameObject SteeringWheel;
	public GameObject SteeringRod;
	public GameObject SteeringShaft1, SteeringShaft2;
	public GameObject TieRod1, TieRod2, TieRod3, TieRod4;

	public GameObject FrontLeftAxle;
	public GameObject FrontMiddleAxle;
	public GameObject FrontRightAxle;
	public GameObject CenterLeft;
	public GameObject CenterRight;
	public GameObject CenterMiddle;
	public GameObject RearLeftAxle;
	public GameObject RearMiddleAxle;
	public GameObject RearRightAxle;
	public GameObject RearRearLeftAxle;
	public GameObject RearRearMiddleAxle;
	public GameObject RearRearRightAxle;
	public GameObject Steering;

	/// <summary>
	/// These hold rest positions for the parts above. Only the left and middle axles, steering,
	/// center and steering wheel have one.
	/// </summary>
	public Vector3 FrontLeftAxleDefPos;
	public Vector3 FrontMiddleAxleDefPos;
	public Vector3 RearLeftAxleDefPos;
	public Vector3 RearMiddleAxleDefPos;
	public Vector3 RearRearLeftAxleDefPos;
	public Vector3 RearRearMiddleAxleDefPos;
	public Vector3 SteeringDefPos;
	public Vector3 CenterDefPos;
	public Vector3 SteeringWheelDefPos;
}

namespace MagicArsenal
{
	public class MagicRotation : MonoBehaviour
	{
		public enum spaceEnum {Local, World}
		
		[Header ("Rotate axises by degrees per second")]
		public Vector3 rotateVector = Vector3.zero;
		public spaceEnum rotateSpace;


		// Use this for initialization
		void Start () {
		}

		// Update is called once per frame
		void Update () {

			// Scaling by Time.deltaTime makes rotateVector a rate in degrees per second, so the
			// spin speed does not depend on frame rate. For example, (0, 90, 0) turns a quarter
			// circle each second.
			if (rotateSpace == spaceEnum.Local)
				transform.Rotate(rotateVector * Time.deltaTime, Space.Self);

			// Space.World turns about the fixed world axes, so the spin axis stays put while the
			// parent moves. Space.Self turns about the object's own axes.
			if (rotateSpace == spaceEnum.World)
				transform.Rotate(rotateVector * Time.deltaTime, Space.World);

		}
	}
}
