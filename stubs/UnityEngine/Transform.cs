// Stand-in for the Unity engine: Transform, Vector3 and Quaternion. Objects have no parents here, so
// local values are the world values.
using System;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public Vector3 localPosition { get => position; set => position = value; }
        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

        /// <summary>Moves along the object's own axes: turned about z, then x, then y.</summary>
        public void Translate(Vector3 translation)
        {
            double rx = eulerAngles.x * Math.PI / 180, ry = eulerAngles.y * Math.PI / 180, rz = eulerAngles.z * Math.PI / 180;
            double x = translation.x * Math.Cos(rz) - translation.y * Math.Sin(rz);
            double y = translation.x * Math.Sin(rz) + translation.y * Math.Cos(rz);
            double z = y * Math.Sin(rx) + translation.z * Math.Cos(rx);
            y = y * Math.Cos(rx) - translation.z * Math.Sin(rx);
            position += new Vector3((float)(x * Math.Cos(ry) + z * Math.Sin(ry)), (float)y, (float)(z * Math.Cos(ry) - x * Math.Sin(ry)));
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    /// <summary>A rotation kept as its Euler angles in degrees.</summary>
    public struct Quaternion
    {
        internal Vector3 euler;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };
    }
}
