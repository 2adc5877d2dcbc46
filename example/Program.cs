/*
 * Reads standard input line by line and runs each line as one command against the world that
 * Levels.Start built. Only click, press and release advance a frame, and wait runs the world for
 * the given seconds.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads the menu level, then carries out one command a line from standard input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Levels.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Execute(line, Console.Out);
	}

	/// <summary>click PATH MESSAGE | press | release | steer X | wait SECONDS | show</summary>
	public static void Execute(string line, TextWriter output)
	{
		// A null separator splits on any whitespace, and empty entries are dropped, so a blank
		// line does nothing.
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		float number;
		switch (words[0])
		{
			// A click with the wrong number of words falls through to the unknown command message.
			case "click" when words.Length == 3:
				GameObject button = GameObject.Find(words[1]);
				if (button == null) { output.WriteLine("no active object: " + words[1]); return; }
				if (!Runtime.Send(button, words[2])) { output.WriteLine("nothing at " + words[1] + " takes " + words[2]); return; }
				// A frame runs only after a click has reached a receiver.
				Runtime.Frame();
				break;
			case "press":
			case "release":
				Input.Touch(words[0] == "press");
				Runtime.Frame();
				break;
			// The number is parsed in the invariant culture, so "0.5" works in any locale. A word
			// that does not parse is reported as an unknown command. Steer runs no frame itself.
			case "steer" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number):
				Input.Steer(number);
				break;
			case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number):
				Runtime.Run(number);
				break;
			case "show":
				Show(output);
				break;
			default:
				output.WriteLine("unknown command: " + line.Trim());
				break;
		}
	}

	static void Show(TextWriter output)
	{
		output.WriteLine("level: " + Application.loadedLevelName);
		output.WriteLine("timeScale: " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		foreach (GameObject go in Runtime.Live())
		{
			UILabel label = go.GetComponent<UILabel>();
			// Disabled labels are skipped.
			if (label != null && label.enabled) output.WriteLine(go.Path + ": " + label.text);
			UISlider slider = go.GetComponent<UISlider>();
			if (slider != null) output.WriteLine(go.Path + " (slider): " + slider.value.ToString("0.00", CultureInfo.InvariantCulture));
			AudioSource audio = go.GetComponent<AudioSource>();
			if (audio != null && audio.isPlaying) output.WriteLine(go.Path + " (sound): playing, volume " + audio.volume.ToString(CultureInfo.InvariantCulture));
		}
	}
}
