// Stand-in for the game Cities: Skylines, its Unity engine and its ICities and ColossalFramework APIs:
// only what the two mods call, and a Main that loads the mods and a city as the game does.
using System;
using System.Collections.Generic;
using System.Reflection;
using ColossalFramework.UI;
using ICities;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEngine {
	public class Object {
		public static List<Component> scene = new List<Component>();
		public string name;

		/// <summary>
		/// Only null tests false here; Unity also makes a destroyed object test false, but this
		/// stub never marks objects destroyed.
		/// </summary>
		public static implicit operator bool(Object obj) {
			return (object)obj != null;
		}

		public static Object FindObjectOfType(Type type) {
			return scene.Find(type.IsInstanceOfType);
		}

		public static T FindObjectOfType<T>() where T : Object {
			return (T)FindObjectOfType(typeof(T));
		}

		/// <summary>
		/// Removes at once every component whose gameObject is the argument, so passing a component
		/// removes nothing; Unity also destroys a component passed directly and waits until the end
		/// of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			scene.RemoveAll(component => component.gameObject == obj);
		}
	}

	public class GameObject : Object {
		public Transform transform = new Transform();

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			scene.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
	}

	public class Transform {
		public Transform parent;
	}

	public struct Vector3 {
		public float x, y;

		public Vector3(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Color32 {
		/// <summary>
		/// The channel arguments are ignored and nothing is stored, unlike Unity, which keeps r, g,
		/// b and a.
		/// </summary>
		public Color32(byte r, byte g, byte b, byte a) {
		}
	}
}

namespace ICities {
	public interface IUserMod {
		string Name { get; }
		string Description { get; }
	}

	public interface ILoading {
	}

	public enum LoadMode { LoadGame }

	public interface ILoadingExtension {
		void OnCreated(ILoading loading);
		void OnLevelLoaded(LoadMode mode);
		void OnLevelUnloading();
		void OnReleased();
	}

	public class LoadingExtensionBase : ILoadingExtension {
		public virtual void OnCreated(ILoading loading) { }
		public virtual void OnLevelLoaded(LoadMode mode) { }
		public virtual void OnLevelUnloading() { }
		public virtual void OnReleased() { }
	}
}

namespace ColossalFramework {
	public class Singleton<T> where T : MonoBehaviour {
		public static T instance {
			get { return Object.FindObjectOfType<T>(); }
		}
	}
}

namespace ColossalFramework.UI {
	public class UIView : MonoBehaviour {
		public float fixedWidth;
	}

	public class UIButton : MonoBehaviour {
		public Vector3 absolutePosition;
		public string text, normalBgSprite, disabledBgSprite, hoveredBgSprite, focusedBgSprite, pressedBgSprite;
		public float width, height;
		public Color32 textColor;
		public event Action<UIButton, object> eventClick;

		public void Click() {
			eventClick(this, null);
		}
	}
}

public class RenderProperties : MonoBehaviour {
	public bool m_useVolumeFog = true;
}

public class FogEffect : MonoBehaviour {
	public bool m_edgeFog = true;
}

public class Game {
	public static void Main(string[] args) {
		List<ILoadingExtension> extensions = new List<ILoadingExtension>();
		foreach (string path in args) {
			foreach (Type type in Assembly.LoadFrom(path).GetExportedTypes()) {
				if (typeof(IUserMod).IsAssignableFrom(type)) {
					IUserMod mod = (IUserMod)Activator.CreateInstance(type);
					Console.WriteLine(mod.Name + ": " + mod.Description);
				}
				if (typeof(ILoadingExtension).IsAssignableFrom(type))
					extensions.Add((ILoadingExtension)Activator.CreateInstance(type));
			}
		}

		Object.scene.Clear();
		new GameObject().AddComponent<UIView>().fixedWidth = 1920;
		GameObject city = new GameObject();
		RenderProperties renderProperties = city.AddComponent<RenderProperties>();
		FogEffect fogEffect = city.AddComponent<FogEffect>();
		Action print = () => {
			UIButton button = Object.FindObjectOfType<UIButton>();
			Console.WriteLine("volume fog: " + renderProperties.m_useVolumeFog + ", fog: " + fogEffect.enabled
				+ ", edge fog: " + fogEffect.m_edgeFog
				+ (button ? ", button: " + button.text + " at " + button.absolutePosition.x : ", no button"));
		};
		foreach (ILoadingExtension extension in extensions) {
			extension.OnCreated(null);
			extension.OnLevelLoaded(LoadMode.LoadGame);
		}
		print();

		string line;
		while ((line = Console.ReadLine()) != null) {
			UIButton button = Object.scene.Find(component => component.name == line) as UIButton;
			if (button) {
				button.Click();
				print();
			} else {
				Console.WriteLine("no such button");
			}
		}

		foreach (ILoadingExtension extension in extensions) {
			extension.OnLevelUnloading();
			extension.OnReleased();
		}
		print();
	}
}
