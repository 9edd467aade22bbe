// The host example: plays the engine's and the scene's part. It builds the scene, runs its first frame,
// then takes one line a frame from standard input (see README.md) until the input ends.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static void BuildScene()
	{
		new GameObject("AdManager").AddComponent<AdManager>();
		new GameObject("AManager").AddComponent<AManager>();
		new GameObject("AdService").AddComponent<AdService>();
		new GameObject("Unlock").AddComponent<Unlock>();
	}

	public static void LoadScene()
	{
		GameObject.scene.RemoveAll(gameObject => !gameObject.kept);
		BuildScene();
	}

	static void Main()
	{
		BuildScene();
		// The first pass, with no line read yet, runs the first frame.
		for (string line = ""; line != null; line = Console.ReadLine())
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (line == "LoadScene")
				LoadScene();
			else if (words.Length > 0)
			{
				string[] name = words[0].Split('.');
				Type type = Type.GetType(name[0]);
				object instance = type.GetProperty("Instance")?.GetValue(null) ?? type.GetField("Instance")?.GetValue(null);
				MethodInfo method = type.GetMethod(name[1]);
				if (method == null)
					Console.WriteLine(words[0] + " = " + type.GetField(name[1]).GetValue(instance));
				else
					method.Invoke(instance, method.GetParameters().Select((parameter, i) => Convert.ChangeType(words[i + 1], parameter.ParameterType)).ToArray());
			}
			GameObject.RunFrame();
		}
	}
}
