// Stand-in for the Unity host (not a Unity API): the frame loop that calls the scripts' messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		// all Awakes of a frame before any Start, as when a scene loads; then Update, then OnGUI
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			GUI.drawn.Clear();
			Each(m => !m.awoken, m => { m.awoken = true; Call(m, "Awake", null); });
			Each(m => m.awoken && !m.started && m.enabled, m => { m.started = true; Call(m, "Start", null); });
			Each(m => m.started && m.enabled, m => Call(m, "Update", null));
			Each(m => m.started && m.enabled, m => Call(m, "OnGUI", null));
		}

		static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> act)
		{
			foreach (MonoBehaviour m in behaviours.ToList())
			{
				if (m.gameObject.activeInHierarchy && when(m)) act(m);
			}
		}

		internal static void Call(MonoBehaviour m, string method, object arg)
		{
			MethodInfo info = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			info?.Invoke(m, info.GetParameters().Length == 0 ? null : new[] { arg });
		}

		// drops every object, and the stored prefs, so that a new scene can be built
		public static void Reset()
		{
			GameObject.all.Clear();
			behaviours.Clear();
			PlayerPrefs.keys.Clear();
		}
	}
}
