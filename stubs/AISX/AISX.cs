// Stand-in for the maker's AISX SDK: input switch, tweens, animation curve, preferences, screen and
// delayed calls, as the game's scripts call them. Small working replacements, nothing drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace AISX {

	public static class InputX {
		public static bool enabled = true;
		public static Vector3 mousePosition { get { return Input.mousePosition; } }
		public static bool GetKeyDown(KeyCode key) { return enabled && Input.GetKeyDown(key); }
		public static bool GetKeyUp(KeyCode key) { return enabled && Input.GetKeyUp(key); }
		public static bool GetMouseButtonDown(int button) { return enabled && Input.GetMouseButtonDown(button); }
		public static bool GetMouseButtonUp(int button) { return enabled && Input.GetMouseButtonUp(button); }
	}

	[Serializable]
	public class PRIDALINAnimationCurve {
		// Values at evenly spaced times from 0 to 1; between two of them the value is interpolated.
		public float[] values = { 0, 1 };

		public float Evaluate(float time) {
			float position = Mathf.Clamp(time, 0, 1) * (values.Length - 1);
			int i = Math.Min((int)position, values.Length - 2);
			return values[i] + (values[i + 1] - values[i]) * (position - i);
		}
	}

	public static class Animation2D {
		public enum AnimationMode { LocalPosition, LocalScale }

		static readonly Dictionary<Transform, List<Coroutine>> running = new Dictionary<Transform, List<Coroutine>>();

		// Tweens the local position or scale to the target, after the delay, over the length, along the curve.
		public static void DoAnimate(Transform target, Vector3 to, AnimationMode mode, bool loop, float startDelay, PRIDALINAnimationCurve curve, float length, Vector3 axisWeight) {
			List<Coroutine> list;
			if (!running.TryGetValue(target, out list))
				running[target] = list = new List<Coroutine>();
			list.RemoveAll(c => c.done);
			list.Add(CallBackDelay.Instance.StartCoroutine(Animate(target, to, mode, startDelay, curve, length, axisWeight)));
		}

		static IEnumerator Animate(Transform target, Vector3 to, AnimationMode mode, float startDelay, PRIDALINAnimationCurve curve, float length, Vector3 axisWeight) {
			yield return new WaitForSeconds(startDelay);
			Vector3 from = mode == AnimationMode.LocalScale ? target.localScale : target.localPosition;
			Vector3 change = Vector3.Scale(to - from, axisWeight);
			for (float elapsed = 0; elapsed < length && target; elapsed += Time.deltaTime) {
				Set(target, mode, from + change * curve.Evaluate(elapsed / length));
				yield return null;
			}
			if (target)
				Set(target, mode, from + change);
		}

		static void Set(Transform target, AnimationMode mode, Vector3 value) {
			if (mode == AnimationMode.LocalScale)
				target.localScale = value;
			else
				target.localPosition = value;
		}

		public static void StopAndRemoveAllAnimations(Transform target) {
			List<Coroutine> list;
			if (!running.TryGetValue(target, out list))
				return;
			foreach (Coroutine c in list)
				CallBackDelay.Instance.StopCoroutine(c);
			running.Remove(target);
		}
	}

	// Over PlayerPrefs with the same keys; a stored value that doesn't read as a number reads as missing.
	public static class PlayerPrefsX {
		public static void SetInt(string key, int value) { PlayerPrefs.SetString(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { PlayerPrefs.SetString(key, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static bool GetInt(string key, out int value) { return int.TryParse(PlayerPrefs.GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value); }
		public static bool GetFloat(string key, out float value) { return float.TryParse(PlayerPrefs.GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value); }
		public static void Save() { PlayerPrefs.Save(); }
	}

	public static class ScreenX {
		public static void SetResolutionWithFactor(float factor, bool fullScreen) {
			Debug.Log("Resolution set to " + factor + " of the screen" + (fullScreen ? ", full screen" : ""));
		}
	}

	// The SDK's own object: it runs delayed calls and the other stand-ins' coroutines across scenes.
	public class CallBackDelay : MonoBehaviour {
		static CallBackDelay instance;

		public static CallBackDelay Instance {
			get {
				if (!instance) {
					GameObject go = new GameObject("CallBackDelay");
					DontDestroyOnLoad(go);
					instance = go.AddComponent<CallBackDelay>();
				}
				return instance;
			}
		}

		public void WaitAndCall(float delay, Action callback) { StartCoroutine(CallAfter(delay, callback)); }

		IEnumerator CallAfter(float delay, Action callback) {
			yield return new WaitForSeconds(delay);
			callback();
		}
	}
}
