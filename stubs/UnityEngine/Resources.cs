// Stand-in for the Unity engine (UnityEngine): Resources. There are no asset files: Load returns a blank
// placeholder named after the path (the same object for the same path and kind), unless the scene or
// prefab builder registered a real object for that path. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>Width and height of a placeholder texture (the game composes uniform and logo textures of
		/// up to 512x512 pixels from them).</summary>
		public const int PlaceholderTextureSize = 512;

		private static readonly Dictionary<string, Object> s_Registered = new Dictionary<string, Object>();
		private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

		/// <summary>Loads without a type: every such call in the game loads a texture, so the placeholder is
		/// a Texture2D (or the object registered for the path).</summary>
		public static Object Load(string path)
		{
			Object registered;
			if (path != null && s_Registered.TryGetValue(path, out registered) && registered) return registered;
			return Load(path, typeof(Texture2D));
		}

		/// <summary>The object registered for the path when it is of the type; else a placeholder of the type:
		/// an inactive GameObject template, a blank Texture2D, a Material, a Mesh, a Font, ...</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) throw new ArgumentNullException("path");
			Type type = systemTypeInstance ?? typeof(Object);
			Object registered;
			if (s_Registered.TryGetValue(path, out registered) && registered && type.IsInstanceOfType(registered)) return registered;
			Type kind = PlaceholderKind(type);
			if (kind == null) return null;
			string key = kind.FullName + "|" + path;
			Object cached;
			if (s_Cache.TryGetValue(key, out cached) && cached) return cached;
			Object made = MakePlaceholder(kind, path);
			s_Cache[key] = made;
			return made;
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		/// <summary>Makes Load(path) return this object (the scene or prefab builder's part, e.g. a prefab
		/// template GameObject, kept inactive).</summary>
		public static void Register(string path, Object asset)
		{
			if (asset == null) s_Registered.Remove(path);
			else s_Registered[path] = asset;
		}

		public static void UnloadUnusedAssets()
		{
		}

		private static Type PlaceholderKind(Type type)
		{
			if (type == typeof(Object) || type == typeof(Texture) || type == typeof(Texture2D)) return typeof(Texture2D);
			if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
			if (typeof(Component).IsAssignableFrom(type)) return type;
			return type;
		}

		private static Object MakePlaceholder(Type kind, string path)
		{
			string name = path;
			int slash = path.LastIndexOf('/');
			if (slash >= 0) name = path.Substring(slash + 1);
			if (kind == typeof(Texture2D))
			{
				return new Texture2D(PlaceholderTextureSize, PlaceholderTextureSize, TextureFormat.ARGB32, true) { name = path };
			}
			if (kind == typeof(GameObject) || typeof(Component).IsAssignableFrom(kind))
			{
				// A prefab: an inactive template in the scene.
				GameObject template = new GameObject(name);
				template.SetActive(false);
				if (kind == typeof(GameObject)) return template;
				return template.AddComponent(kind);
			}
			if (kind == typeof(Material)) return new Material(Shader.Find("Diffuse")) { name = name };
			if (kind == typeof(Shader)) return Shader.Find(path);
			Object o = (Object)Activator.CreateInstance(kind, true);
			o.name = name;
			return o;
		}

		internal static void ClearCache()
		{
			s_Cache.Clear();
			s_Registered.Clear();
		}
	}
}
