// Stand-in for UnityEngine.Transform: where an object stands; no parents, so local is the same as world.
using System;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return position; } set { position = value; } }

		public Vector3 forward
		{
			get
			{
				double x = rotation.eulerAngles.x * Math.PI / 180, y = rotation.eulerAngles.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(y) * Math.Cos(x)), (float)-Math.Sin(x), (float)(Math.Cos(y) * Math.Cos(x)));
			}
		}

		public void Rotate(float x, float y, float z)
		{
			rotation.eulerAngles += new Vector3(x, y, z);
		}
	}
}
