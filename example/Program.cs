// Plays Unity's part: builds scene 0, runs frames, taps the objects named on the command line one
// after another, a second and a half apart, and prints what the scripts show as it changes.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	static readonly Dictionary<GUIText, string> s_texts = new Dictionary<GUIText, string>();
	static int s_level, s_requests, s_barTenths;
	static string s_wheel;

	public static void Main(string[] args)
	{
		Host.Reset();
		Host.AddScene(1, Scenes.Level);
		Scenes.Menu();
		Console.WriteLine("scene 0 loaded");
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
		}
		List<KeyValuePair<eEXTERNAL_REQ_TYPE, string>> requests = ExternalInterfaceHandler.Instance.Requests;
		for (; s_requests < requests.Count; s_requests++)
			Console.WriteLine("request " + requests[s_requests].Key + (string.IsNullOrEmpty(requests[s_requests].Value) ? "" : " " + requests[s_requests].Value));
		GameObject bar = GameObject.Find("Loading Screen/loading bar");
		int tenths = bar == null ? -1 : (int)(bar.transform.localScale.x * 10);
		if (tenths != s_barTenths)
		{
			Console.WriteLine(tenths < 0 ? "loading bar gone" : "loading bar " + bar.transform.localScale.x.ToString("F2"));
			s_barTenths = tenths;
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
}
