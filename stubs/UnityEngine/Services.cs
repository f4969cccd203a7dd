// Stand-in for the Unity engine (UnityEngine): Time, Debug (to standard output), Input (set by the host),
// Physics.Raycast (the collider under the host's pointer), Application (scenes the host registers),
// PlayerPrefs (kept in a file), WWW (HTTP GET and POST, answered before the next frame) and the rest
// of the engine's small services and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace UnityEngine {

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedTime { get; internal set; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public enum KeyCode { None, A, B, Escape, Space }

	public static class Input {
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static bool mouseDown, mouseUp;
		public static Vector3 mousePosition;
		// The collider under the pointer, as the host moves it.
		public static Collider pointer;

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		/// <summary>
		/// Buttons other than 0 are always false; Unity reads every mouse button.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		public static void PressKey(KeyCode key) { down.Add(key); }
		public static void ReleaseKey(KeyCode key) { up.Add(key); }
		public static void PressMouse() { mouseDown = true; }
		public static void ReleaseMouse() { mouseUp = true; }

		internal static void EndFrame() {
			down.Clear();
			up.Clear();
			mouseDown = mouseUp = false;
		}

		internal static void Clear() {
			EndFrame();
			pointer = null;
		}
	}

	public struct Ray { }

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		// The ray from the camera through the pointer hits the collider the host's pointer is on.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			// The ray is ignored: the hit is whatever usable collider the host put under the
			// pointer, unlike Unity, which casts the ray.
			hitInfo = new RaycastHit { collider = Engine.Usable(Input.pointer) };
			return hitInfo.collider != null;
		}
	}

	public static class Application {
		public static bool isPlaying { get { return true; } }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(int index) { Engine.LoadScene(index.ToString()); }
		public static void LoadLevel(string name) { Engine.LoadScene(name); }
		/// <summary>
		/// Only logs the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Open URL: " + url); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> values;
		static string file;

		// Reads the preferences kept in the given folder (by default PLAYERPREFS_DIR, else the user's data folder).
		public static void UseFolder(string folder) {
			Directory.CreateDirectory(folder);
			file = Path.Combine(folder, "playerprefs.json");
			values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
		}

		static Dictionary<string, string> Values {
			get {
				if (values == null)
					UseFolder(Environment.GetEnvironmentVariable("PLAYERPREFS_DIR")
						?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RiderGame"));
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static string GetString(string key, string defaultValue = "") {
			string value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}
		public static void Save() {
			string json = JsonSerializer.Serialize(Values);
			File.WriteAllText(file, json);
		}
	}

	public sealed class WWW : IDisposable {
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly string url;
		readonly byte[] data = new byte[0];
		public string error { get; private set; }

		public WWW(string url) : this(url, null) { }

		public WWW(string url, byte[] postData) {
			this.url = url;
			try {
				HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (postData != null)
					request.Content = new ByteArrayContent(postData);
				// The request runs to the end inside the constructor, so the answer is there at
				// once; Unity's WWW loads asynchronously.
				using (HttpResponseMessage response = http.Send(request)) {
					if (response.IsSuccessStatusCode)
						data = response.Content.ReadAsByteArrayAsync().Result;
					else
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (Exception e) {
				error = e.Message;
			}
		}

		public string text { get { return Encoding.UTF8.GetString(data); } }
		/// <summary>
		/// A new empty texture named after the address, not an image decoded from the downloaded
		/// bytes as in Unity.
		/// </summary>
		public Texture2D texture { get { return new Texture2D { name = url }; } }
		public void Dispose() { }
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class RenderSettings {
		public static bool fog;
	}

	public static class Resources {
		public static void UnloadUnusedAssets() { }
	}

	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) { }
	}

	public sealed class HideInInspector : Attribute { }

	public sealed class ContextMenu : Attribute {
		public ContextMenu(string itemName) { }
	}
}
