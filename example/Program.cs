// Does the engine's part for one of the five scripts: builds what a scene would hold, feeds the typed input, runs frames and prints the result.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Build looks each name up as a namespace-less type in the assembly holding FlightMover.
	/// </summary>
	static readonly string[] scripts = { "AutoFlyBots", "FlightMover", "FlightMover1", "RandomDirectionFlyer", "VehicleMove" };

	/// <summary>
	/// Clears the scene so Time.time restarts at 0; the script's Awake runs inside AddComponent,
	/// before the prefab fields are set.
	/// </summary>
	public static MonoBehaviour Build(string script)
	{
		Scene.Clear();
		Screen.width = 1024;
		Screen.height = 768;
		GameObject plane = new GameObject(script);
		var slots = new (string name, Vector3 offset)[] { ("FiringSlotF1", new Vector3(-1, 0, 2)), ("FiringSlotF2", new Vector3(1, 0, 2)), ("FiringSlotF1_l1", new Vector3(-3, 0, 1)), ("FiringSlotF1_l2", new Vector3(3, 0, 1)), ("firePos1_Enimy", new Vector3(0, -1, 0)) };
		foreach (var slot in slots)
		{
			GameObject child = new GameObject(slot.name);
			// With the plane at the origin and unrotated, the parent setter keeps this as the
			// slot's local offset.
			child.transform.position = slot.offset;
			child.transform.parent = plane.transform;
		}
		GameObject bullet = new GameObject("Bullet");
		bullet.AddComponent<Rigidbody>();
		Transform flare = new GameObject("Flare").transform;
		MonoBehaviour behaviour = (MonoBehaviour)plane.AddComponent(typeof(FlightMover).Assembly.GetType(script));
		Set(behaviour, "bullitPrefab", bullet.transform);
		Set(behaviour, "bullitPrefab1", bullet.transform);
		Set(behaviour, "bullitPrefab_firepos", flare);
		Set(behaviour, "bullitPrefab_firepos1", flare);
		return behaviour;
	}

	/// <summary>
	/// Fields the script lacks are skipped through ?., so each script gets only the prefab fields
	/// it declares.
	/// </summary>
	static void Set(MonoBehaviour behaviour, string field, object value) => behaviour.GetType().GetField(field)?.SetValue(behaviour, value);

	public static int Main(string[] args)
	{
		// Makes parsing and printing use '.' as the decimal mark on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length == 0 || !scripts.Contains(args[0]))
		{
			Console.WriteLine("usage: dotnet run --project example -- <" + string.Join("|", scripts) + "> [field=value ...] < input");
			return 1;
		}
		MonoBehaviour behaviour = Build(args[0]);
		// Each extra argument is field=value, converted to that field's type; an unknown name
		// throws here, unlike in Set.
		foreach (string[] pair in args.Skip(1).Select(a => a.Split('=')))
			Set(behaviour, pair[0], Convert.ChangeType(pair[1], behaviour.GetType().GetField(pair[0]).FieldType));
		// Objects after these are clones the script spawned.
		int built = Scene.objects.Count;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Fields are frames, mouse x, mouse y and held buttons, then optionally both axes (six
			// fields, else both are 0); shorter lines are skipped.
			string[] p = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (p.Length < 4)
				continue;
			Input.mousePosition = new Vector3(float.Parse(p[1]), float.Parse(p[2]), 0);
			Input.mouseButtons = p[3];
			Input.axes["Horizontal"] = p.Length > 5 ? float.Parse(p[4]) : 0;
			Input.axes["Vertical"] = p.Length > 5 ? float.Parse(p[5]) : 0;
			// At 1/60 s a frame, 60 frames advance Time.time by about 1.
			for (int i = 0; i < int.Parse(p[0]); i++)
				Scene.Step(1 / 60f);
			Transform t = behaviour.transform;
			Console.WriteLine($"t={Time.time:F2} pos={t.position} fwd={t.forward} clones={Scene.objects.Count - built} hud={GUI.text?.Replace('\n', ' ')}");
		}
		foreach (GameObject clone in Scene.objects.Skip(built))
			Console.WriteLine($"{clone.name} pos={clone.transform.position}");
		return 0;
	}
}
