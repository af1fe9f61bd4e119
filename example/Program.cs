/*
 * Runs the game plugin and an arrow from standard input, one command per line. After Awake and
 * Start, "frame" moves the target and runs one arrow Update, "gdpr" sets the ad consent state, and
 * any other first word calls that plugin method by reflection. The Host helpers are shared with
 * the tests.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Keeps parsed and printed decimals on '.' whatever the machine's locale is.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Time.deltaTime = 0.02f;
var plugin = new OziPlugin { name = "OziPlugin" };
Host.Send(plugin, "Awake");
var arrow = Host.CreateArrow();
string line;
while ((line = Console.ReadLine()) != null)
{
	var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0)
		continue;
	if (w[0] == "frame")
	{
		// Needs w[1] and w[2]; "frame 10 0 reverse" puts the target at x 10, z 0 with reversing
		// on.
		Host.Frame(arrow, float.Parse(w[1]), float.Parse(w[2]), w.Contains("reverse"));
		Console.WriteLine($"{arrow.arrow.transform.localEulerAngles.z:0.##} {(arrow.arrow.activeSelf ? "shown" : "hidden")} {arrow.destinationPoint_Materials[0].mainTextureOffset.x:0.###}");
	}
	else if (w[0] == "gdpr")
	{
		MoPubAndroid.IsGdprApplicable = bool.Parse(w[1]);
		MoPubAndroid.CurrentConsentStatus = Enum.Parse<MoPubBase.Consent.Status>(w[2]);
		// The dialog is wanted for every status but Consented, and GDPR applicability is not
		// consulted here.
		MoPubAndroid.ShouldShowConsentDialog = MoPubAndroid.CurrentConsentStatus != MoPubBase.Consent.Status.Consented;
	}
	else
	{
		var result = Host.Send(plugin, w[0], w.Skip(1).ToArray());
		if (result != null)
			Console.WriteLine(result);
	}
}

public static class Host
{
	public static Arrow CreateArrow()
	{
		var arrow = new Arrow { arrow = new GameObject(), Bikes = new GameObject(), outsideControls = new controlHub(), destinationPoint_Materials = new[] { new Material() } };
		// Made before Start so that an object tagged "Target" already exists when Start runs.
		new GameObject { tag = "Target" };
		Send(arrow, "Start");
		return arrow;
	}

	public static void Frame(Arrow arrow, float x, float z, bool reverse)
	{
		arrow.Target.transform.position = new Vector3(x, 0, z);
		arrow.outsideControls.reverse = reverse;
		Send(arrow, "Update");
	}

	public static object Send(object target, string method, params string[] words)
	{
		var m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
		var p = m.GetParameters();
		// Words convert to parameter types in order, and enums convert by name, so "SubmitScore
		// 120" passes the int 120. Extra words throw on p[i], and void methods return null, so
		// nothing is printed.
		return m.Invoke(target, words.Select((w, i) => p[i].ParameterType.IsEnum ? Enum.Parse(p[i].ParameterType, w) : Convert.ChangeType(w, p[i].ParameterType)).ToArray());
	}
}
