// A plain stand-in of the Unity engine's built-in components, not the engine itself: no renderer, no
// sound device, no animation; the components hold their values. Only what src/ and host/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component Copy()
		{
			var copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	/// <summary>Art is blank: a sprite is an empty placeholder.</summary>
	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>Keeps the last trigger and the bools; plays nothing.</summary>
	public class Animator : Component
	{
		public string lastTrigger { get; private set; }
		public Dictionary<string, bool> bools { get; private set; } = new Dictionary<string, bool>();

		public void SetTrigger(string name) => lastTrigger = name;

		public void SetBool(string name, bool value) => bools[name] = value;

		internal override Component Copy()
		{
			var copy = (Animator)base.Copy();
			copy.lastTrigger = null;
			copy.bools = new Dictionary<string, bool>();
			return copy;
		}
	}

	/// <summary>A clip is its name.</summary>
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>No sound device: playing a clip prints its name.</summary>
	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) =>
			Console.WriteLine("sound " + clip?.name);
	}

	/// <summary>A box, scaled with its object, centred at the offset; a disabled one touches nothing.</summary>
	public class Collider2D : Component
	{
		public bool isTrigger, enabled = true;
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal (float xMin, float yMin, float xMax, float yMax) Box()
		{
			var s = transform.lossyScale;
			var c = transform.position + Vector3.Scale(s, offset);
			float w = Math.Abs(s.x) * size.x / 2, h = Math.Abs(s.y) * size.y / 2;
			return (c.x - w, c.y - h, c.x + w, c.y + h);
		}
	}

	public class Rigidbody2D : Component
	{
		public float mass = 1, gravityScale = 1;
		public bool isKinematic;
		public Vector2 velocity;

		/// <summary>A force over one fixed step: adds force / mass x 0.02 s to the velocity.</summary>
		public void AddForce(Vector2 force)
		{
			velocity.x += force.x / mass * Engine.Step;
			velocity.y += force.y / mass * Engine.Step;
		}

		internal override Component Copy()
		{
			var copy = (Rigidbody2D)base.Copy();
			copy.velocity = new Vector2();
			return copy;
		}
	}
}
