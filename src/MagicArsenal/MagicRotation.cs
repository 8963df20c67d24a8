/*
 * Turns its object each frame by rotateVector degrees per second, scaled by the frame's time,
 * about its own axes or the world's as rotateSpace chooses.
 */
using UnityEngine;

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

			if (rotateSpace == spaceEnum.Local)
				transform.Rotate(rotateVector * Time.deltaTime, Space.Self);

			if (rotateSpace == spaceEnum.World)
				transform.Rotate(rotateVector * Time.deltaTime, Space.World);

		}
	}
}
