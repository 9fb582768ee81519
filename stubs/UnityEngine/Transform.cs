// Stand-in for the Unity engine (not Unity's code): a Transform without parents, so its local
// position is its position; rotations are kept as Euler angles in degrees.
using System;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		Vector3 euler;

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public Vector3 eulerAngles {
			get { return euler; }
			set { euler = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z)); }
		}

		public void Rotate (Vector3 eulers)
		{
			eulerAngles = euler + eulers;
		}

		public void LookAt (Transform target)
		{
			LookAt (target.position);
		}

		// Turns forward (+z) toward the point: yaw about y, then a pitch about x that is positive
		// downward.
		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.x == 0 && d.y == 0 && d.z == 0) {
				return;
			}
			float degrees = 180f / (float)Math.PI;
			float flat = (float)Math.Sqrt (d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3 (-(float)Math.Atan2 (d.y, flat) * degrees, (float)Math.Atan2 (d.x, d.z) * degrees, 0f);
		}

		static float Wrap (float angle)
		{
			return (angle % 360f + 360f) % 360f;
		}
	}
}
