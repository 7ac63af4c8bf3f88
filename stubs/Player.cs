// Stand-in for the Unity player and the game's scene, which are not in this project: it builds in
// code the scene the game's scene file would hold, runs frames of 0.02 s and takes typed commands
// on standard input (see README.md). Physics is a stand-in too: each bullet pushed in an earlier
// frame meets the target once.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Player
{
	public GameObject game, source, target, bullet, explosion;
	public shoot shoot;
	readonly HashSet<GameObject> started = new HashSet<GameObject>();
	readonly HashSet<GameObject> met = new HashSet<GameObject>();

	// A new start of the player: the scene anew, PlayerPrefs read again from the file.
	public Player()
	{
		GameObject.scene.Clear();
		Time.time = 0;
		PlayerPrefs.prefs = null;

		game = InScene("game", 0, 0, 0);
		shoot = game.AddComponent<shoot>();
		shoot.music = game.AddComponent<AudioSource>();
		source = InScene("source", 0, 1, -1.5f);
		target = InScene("target", 6, 1, -1.5f);
		target.AddComponent<target>().cc = game.transform;
		shoot.source = source.transform;
		shoot.target = target.transform;

		explosion = new GameObject("explosion");
		explosion.AddComponent<ParticleEmitter>();
		explosion.AddComponent<particle_self_destroy>();
		bullet = new GameObject("Bullet");
		bullet.AddComponent<Renderer>();
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<rocket>().explosionPrefab = explosion.transform;
		shoot.Bullet = bullet.transform;

		shoot.cat = Monster("cat");
		shoot.dog = Monster("dog");
		shoot.cow = Monster("cow");
		shoot.bear = Monster("bear");
		shoot.rabbit = Monster("rabbit");
		shoot.pig = Monster("pig");
		shoot.elephant = Monster("elephant");
		shoot.girl = Monster("girl");
		shoot.boy = Monster("boy");
		shoot.soldier = Monster("soldier");
		shoot.car = Monster("car");
		shoot.car.renderer.materials = new[] { new Material(), new Material() };
		shoot.house1 = Monster("house1");
		shoot.house2 = Monster("house2");
		shoot.house3 = Monster("house3");
		shoot.house4 = Monster("house4");
		shoot.house5 = Monster("house5");
		shoot.house6 = Monster("house6");

		Frame(null);
	}

	static GameObject InScene(string name, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		GameObject.scene.Add(go);
		return go;
	}

	static Transform Monster(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Renderer>();
		return go.transform;
	}

	// One frame: physics, Start, Update, OnGUI, then the frame's destroys.
	public void Frame(Vector2? click)
	{
		Time.deltaTime = 0.02f;
		Time.time += Time.deltaTime;
		Input.click = click;
		foreach (GameObject go in GameObject.scene.ToArray())
		{
			Rigidbody body = go.GetComponent<Rigidbody>();
			if (body == null || (body.force.x == 0 && body.force.y == 0 && body.force.z == 0) || !met.Add(go))
				continue;
			Collision hit = new Collision { contacts = new[] { new ContactPoint { point = target.transform.position, normal = new Vector3(-1, 0, 0) } } };
			target.SendMessage("OnCollisionEnter", hit);
			go.SendMessage("OnCollisionEnter", hit);
		}
		GameObject[] all = GameObject.scene.ToArray();
		foreach (GameObject go in all)
			if (started.Add(go))
				go.SendMessage("Start");
		foreach (GameObject go in all)
			go.SendMessage("Update");
		GUI.BeginFrame();
		game.SendMessage("OnGUI");
		UnityEngine.Object.DestroyDue();
	}

	// The last frame's controls, one a line.
	public string Show()
	{
		return string.Join(Environment.NewLine, GUI.controls);
	}

	// Runs one command line; false once the player has quit.
	public bool Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		switch (words[0])
		{
			case "click":
				string[] xy = words[1].Split(' ');
				Frame(new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)));
				break;
			case "wait":
				for (int n = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / 0.02); n > 0; n--)
					Frame(null);
				break;
			case "show":
				Console.WriteLine(Show());
				break;
			case "focus":
				Broadcast("OnApplicationFocus", words[1] == "on");
				break;
			case "kongregate":
				game.SendMessage("OnKongregateAPILoaded", words[1]);
				break;
			case "quit":
				Broadcast("OnApplicationQuit", null);
				return false;
		}
		return true;
	}

	static void Broadcast(string methodName, object value)
	{
		foreach (GameObject go in GameObject.scene.ToArray())
			go.SendMessage(methodName, value);
	}

	public static void Main()
	{
		Player player = new Player();
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!player.Command(line))
				return;
		player.Command("quit");
	}
}
