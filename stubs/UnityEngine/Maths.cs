// A plain stand-in of the Unity engine's maths types, not the engine itself: only the members that
// src/ and host/ call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

	/// <summary>A rotation kept as its Euler angles; only the z angle turns vectors (the game is 2D).</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles { get; set; }
		public static Quaternion identity => new Quaternion();
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double a = q.eulerAngles.z * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
			return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color red => new Color(1, 0, 0, 1);
		public static Color operator *(Color p, Color q) => new Color(p.r * q.r, p.g * q.g, p.b * q.b, p.a * q.a);
		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public class Random
	{
		static readonly System.Random random = new System.Random();
		/// <summary>An int from min up to max, max left out; min when the two are equal.</summary>
		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
	}

	public enum KeyCode { None, Escape }
}
