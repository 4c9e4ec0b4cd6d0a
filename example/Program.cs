// Plays Unity's part: builds scene 0, runs frames, taps the objects named on the command line one
// after another, a second and a half apart, and prints what the scripts show as it changes: the
// objects that come up or go at the scene's root, texts, bars, the wheel, the sound and scene loads.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	static readonly Dictionary<GUIText, string> s_texts = new Dictionary<GUIText, string>();
	static readonly HashSet<GameObject> s_roots = new HashSet<GameObject>();
	static int s_level, s_requests, s_barTenths, s_levelBarTenths = -1;
	static float s_volume = 1;
	static string s_wheel;

	public static void Main(string[] args)
	{
		Host.Reset();
		Host.AddScene(1, Scenes.Level);
		Scenes.Menu();
		Console.WriteLine("scene 0 loaded");
		Roots(false);
		Run(75);
		foreach (string name in args)
		{
			GameObject target = GameObject.Find(name);
			if (target == null) { Console.WriteLine("no object \"" + name + "\" to tap"); continue; }
			Console.WriteLine("tap " + name);
			Vector3 p = target.transform.position - Camera.main.transform.position;
			Host.Press(p.x, p.y);
			Run(4);
			Host.Release();
			Run(75);
		}
		if (args.Length == 0) Run(150);
	}

	static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Host.Frame();
			Watch();
		}
	}

	static void Watch()
	{
		if (Application.loadedLevel != s_level)
		{
			s_level = Application.loadedLevel;
			Console.WriteLine("scene " + s_level + " loaded");
			Roots(false);
			return;
		}
		Roots(true);
		List<KeyValuePair<eEXTERNAL_REQ_TYPE, string>> requests = ExternalInterfaceHandler.Instance.Requests;
		for (; s_requests < requests.Count; s_requests++)
			Console.WriteLine("request " + requests[s_requests].Key + (string.IsNullOrEmpty(requests[s_requests].Value) ? "" : " " + requests[s_requests].Value));
		Bar("loading bar", ref s_barTenths);
		Bar("level bar", ref s_levelBarTenths);
		if (AudioListener.volume != s_volume)
		{
			s_volume = AudioListener.volume;
			Console.WriteLine("sound volume " + s_volume);
		}
		GameObject circle = GameObject.Find("MainPage/Circle");
		string wheel = circle == null ? null : circle.GetComponent<GuiRotate>()._circlePosition + " at " + circle.transform.eulerAngles.y.ToString("F0") + " degrees";
		if (wheel != s_wheel && (circle == null || !circle.GetComponent<GuiRotate>().m_rotate && !circle.GetComponent<GuiRotate>().m_rotateRight))
		{
			if (wheel != null) Console.WriteLine("wheel " + wheel);
			s_wheel = wheel;
		}
		foreach (GUIText text in Host.All<GUIText>())
		{
			string last;
			if (s_texts.TryGetValue(text, out last) ? last != text.text : text.text != "")
				Console.WriteLine("text " + text.name + ": " + text.text);
			s_texts[text] = text.text;
		}
	}

	// The objects at the scene's root; those that came up or went are printed when show is set.
	static void Roots(bool show)
	{
		HashSet<GameObject> now = new HashSet<GameObject>();
		foreach (Transform t in Host.All<Transform>()) if (t.parent == null) now.Add(t.gameObject);
		if (show)
		{
			foreach (GameObject go in now) if (!s_roots.Contains(go)) Console.WriteLine("up " + go.name);
			foreach (GameObject go in s_roots) if (!now.Contains(go)) Console.WriteLine("gone " + go.name);
		}
		s_roots.Clear();
		s_roots.UnionWith(now);
	}

	static void Bar(string name, ref int lastTenths)
	{
		GameObject bar = GameObject.Find(name);
		int tenths = bar == null ? -1 : (int)(bar.transform.localScale.x * 10);
		if (tenths != lastTenths)
		{
			Console.WriteLine(tenths < 0 ? name + " gone" : name + " " + bar.transform.localScale.x.ToString("F2"));
			lastTenths = tenths;
		}
	}
}
