/*
 * Groups GameObject references and Vector3 values into one plain class that Unity can save and
 * show in the Inspector when a component holds it as a field; the class itself has no behaviour.
 */
using UnityEngine;

/// <summary>
/// Without this attribute, Unity would neither save nor show a field of this plain class.
/// </summary>
[System.Serializable]
public class OtherOffroadElements
{
	/// <summary>
	/// Any reference left unassigned stays null, so code reading these fields must expect null.
	/// </summary>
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
	/// These Vector3 fields default to zero vectors until assigned.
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
