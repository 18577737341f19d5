// A stand-in for the Unity engine: objects, components and the parts the scripts call on them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void Destroy(Object o)
		{
			// The object is removed at once, and a component passed in is ignored. Unity destroys
			// after the current Update loop, and Destroy on a component removes that component.
			if (o is GameObject g) { g.destroyed = true; Host.objects.Remove(g); }
		}

		// a copy of a prefab's object and components, joined to the scene; fields that held the original hold the copy
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var g = (GameObject)original;
			var copy = new GameObject(g.name, g.tag);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in g.components)
			{
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				foreach (var f in k.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(k) == g) f.SetValue(k, copy);
				copy.components.Add(k);
			}
			Host.objects.Add(copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		internal bool live => activeSelf && !destroyed;

		public GameObject(string name, string tag = "Untagged") { this.name = name; this.tag = tag; }
		public GameObject gameObject => this;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject FindWithTag(string tag) => Host.objects.Find(o => o.activeSelf && o.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Rigidbody2D : Component { public Vector2 velocity; }
	public class CircleCollider2D : Component { public float radius; }
	public class Collider : Component { }
	public class SphereCollider : Collider { public float radius; public bool isTrigger; }
	public class Collision2D { public GameObject gameObject; }
	public struct RaycastHit { public Collider collider; }
	public class Renderer : Component { public bool enabled = true; }
	/// <summary>
	/// This prints the clip name instead of playing it.
	/// </summary>
	public class Animation : Component { public void Play(string name) => Console.WriteLine(name); }
	public class GUISkin { }
	public class Texture2D { }
	public class GUITexture { public Texture2D texture; }
	public class AudioClip { }
	/// <summary>
	/// This plays nothing, unlike Unity, which plays the clip.
	/// </summary>
	public class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { } }
}
