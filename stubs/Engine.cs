// Stand-in for the Unity engine (UnityEngine): objects, components, behaviours, the transform hierarchy
// and the player loop that the host (example/) drives frame by frame. Not Unity; only what the game's
// scripts call, doing that work for real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	//! Base of everything the engine keeps.
	public class Object
	{
		public string name;

		//! Copies a GameObject with its children and components, as Unity's Instantiate does.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject kopie = ((GameObject)original).Kopiruj(null);
			kopie.name = original.name + "(Clone)";
			kopie.transform.position = position;
			kopie.transform.rotation = rotation;
			return kopie;
		}

		//! Removes a GameObject and its children from the level.
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				return;
			}
			foreach (Transform dite in go.transform.deti.ToArray())
			{
				Destroy(dite.gameObject);
			}
			go.transform.parent = null;
			GameObject.level.Remove(go);
		}

		internal Object Klon()
		{
			return (Object)MemberwiseClone();
		}
	}

	//! An object of the level, with a transform and components.
	public class GameObject : Object
	{
		//! The objects of the loaded level.
		internal static List<GameObject> level = new List<GameObject>();

		internal List<Component> komponenty = new List<Component>();
		bool aktivni = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			komponenty.Add(t);
			level.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Transform transform
		{
			get { return (Transform)komponenty[0]; }
		}

		public bool activeSelf
		{
			get { return aktivni; }
		}

		public bool activeInHierarchy
		{
			get { return aktivni && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return aktivni; }
			set { aktivni = value; }
		}

		public void SetActive(bool value)
		{
			aktivni = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			komponenty.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in komponenty)
			{
				if (c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		//! Finds an active object of the level by name.
		public static GameObject Find(string name)
		{
			foreach (GameObject go in level)
			{
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		//! Finds an active object of the level by tag.
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in level)
			{
				if (go.tag == tag && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		//! Calls the method of that name, private ones too, on every behaviour of this object.
		public void SendMessage(string methodName, object value)
		{
			bool prijato = false;
			foreach (Component c in komponenty.ToArray())
			{
				if (c is MonoBehaviour && ((MonoBehaviour)c).Zavolej(methodName, value))
				{
					prijato = true;
				}
			}
			if (!prijato)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal GameObject Kopiruj(Transform rodic)
		{
			GameObject kopie = new GameObject(name);
			kopie.aktivni = aktivni;
			kopie.tag = tag;
			kopie.transform.parent = rodic;
			kopie.transform.localPosition = transform.localPosition;
			kopie.transform.localScale = transform.localScale;
			kopie.transform.rotation = transform.rotation;
			for (int i = 1; i < komponenty.Count; i++)
			{
				Component c = (Component)komponenty[i].Klon();
				c.gameObject = kopie;
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null)
				{
					mb.probuzen = false;
					mb.spusten = false;
				}
				kopie.komponenty.Add(c);
			}
			foreach (Transform dite in transform.deti)
			{
				dite.gameObject.Kopiruj(kopie.transform);
			}
			return kopie;
		}
	}

	//! A part of a GameObject.
	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	//! A component that can be switched on and off.
	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	//! The position of an object in the hierarchy. Rotation and scale do not carry to the children.
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		Transform rodic;
		internal List<Transform> deti = new List<Transform>();

		//! Setting the parent keeps the world position, as in Unity.
		public Transform parent
		{
			get { return rodic; }
			set
			{
				Vector3 p = position;
				if (rodic != null)
				{
					rodic.deti.Remove(this);
				}
				rodic = value;
				if (rodic != null)
				{
					rodic.deti.Add(this);
				}
				position = p;
			}
		}

		public Vector3 position
		{
			get { return rodic == null ? localPosition : rodic.position + localPosition; }
			set { localPosition = rodic == null ? value : value - rodic.position; }
		}

		//! Finds a direct child by name.
		public Transform Find(string name)
		{
			foreach (Transform t in deti)
			{
				if (t.gameObject.name == name)
				{
					return t;
				}
			}
			return null;
		}

		public void Rotate(Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}

	//! Waits the given seconds of scaled time in a coroutine.
	public class WaitForSeconds
	{
		internal float sekundy;

		public WaitForSeconds(float seconds)
		{
			sekundy = seconds;
		}
	}

	//! A script: Awake, Start and Update run from the player loop; Invoke and coroutines on scaled time.
	public class MonoBehaviour : Behaviour
	{
		internal bool probuzen;
		internal bool spusten;

		class Cekani
		{
			public MonoBehaviour kdo;
			public string metoda;
			public IEnumerator rutina;
			public float kdy;
			public int snimek;
		}

		static List<Cekani> cekajici = new List<Cekani>();

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			Cekani c = new Cekani();
			c.kdo = this;
			c.metoda = methodName;
			c.kdy = Time.time + time;
			c.snimek = Time.frameCount;
			cekajici.Add(c);
		}

		//! Runs the coroutine to its first yield now, the rest from the player loop.
		public void StartCoroutine(IEnumerator routine)
		{
			Cekani c = new Cekani();
			c.kdo = this;
			c.rutina = routine;
			Pokracuj(c);
		}

		public void StopAllCoroutines()
		{
			cekajici.RemoveAll(delegate(Cekani c) { return c.kdo == this && c.rutina != null; });
		}

		static void Pokracuj(Cekani c)
		{
			if (!c.rutina.MoveNext())
			{
				return;
			}
			WaitForSeconds w = c.rutina.Current as WaitForSeconds;
			c.kdy = Time.time + (w == null ? 0 : w.sekundy);
			c.snimek = Time.frameCount;
			cekajici.Add(c);
		}

		//! Calls a method of this script by name, private ones too; false when it has none.
		internal bool Zavolej(string methodName, object value)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				return false;
			}
			m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			return true;
		}

		internal static void Zapomen()
		{
			cekajici.Clear();
		}

		//! Runs the Invokes and coroutines that are due, after Update.
		internal static void SpustCekajici()
		{
			foreach (Cekani c in cekajici.ToArray())
			{
				if (c.snimek >= Time.frameCount || c.kdy > Time.time || !cekajici.Remove(c)
				    || !GameObject.level.Contains(c.kdo.gameObject))
				{
					continue;
				}
				if (c.rutina == null)
				{
					c.kdo.Zavolej(c.metoda, null);
				}
				else
				{
					Pokracuj(c);
				}
			}
		}
	}

	//! The player loop the host drives: a fresh level, then one frame at a time at 60 frames a second.
	public static class PlayerLoop
	{
		//! Starts a fresh, empty level of the given name. Stored PlayerPrefs and Time.timeScale carry over.
		public static void NewLevel(string levelName)
		{
			GameObject.level.Clear();
			MonoBehaviour.Zapomen();
			Application.loadedLevelName = levelName;
		}

		//! One frame: Awake once, Start once, Update, then the due Invokes and coroutines.
		public static void Frame()
		{
			Time.frameCount++;
			Time.deltaTime = Time.timeScale / 60.0f;
			Time.time += Time.deltaTime;
			Input.DalsiSnimek();
			foreach (string krok in new string[] { "Awake", "Start", "Update" })
			{
				foreach (GameObject go in GameObject.level.ToArray())
				{
					foreach (Component c in go.komponenty.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb == null || !go.activeInHierarchy || !GameObject.level.Contains(go)
						    || (krok != "Awake" && !mb.enabled))
						{
							continue;
						}
						if (krok == "Awake" && !mb.probuzen)
						{
							mb.probuzen = true;
							mb.Zavolej(krok, null);
						}
						else if (krok == "Start" && !mb.spusten)
						{
							mb.spusten = true;
							mb.Zavolej(krok, null);
						}
						else if (krok == "Update" && mb.spusten)
						{
							mb.Zavolej(krok, null);
						}
					}
				}
			}
			MonoBehaviour.SpustCekajici();
		}
	}
}
