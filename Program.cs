// The start: plays the engine's part. It builds each scene in code with blank placeholder art,
// reads one command a line and steps the frames.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program {

	public static void Main() {
		Run(Console.In);
	}

	public static void Run(TextReader input) {
		Engine.Reset();
		Engine.sceneBuilder = Build;
		Engine.Load("title");
		string line;
		while ((line = input.ReadLine()) != null) Command(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
	}

	static void Command(string[] w) {
		if (w.Length == 0) return;
		float n;
		if (w.Length < 2 || !float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out n)) n = 1;
		switch (w[0]) {
		case "up": Stick("Vertical", n); break;
		case "down": Stick("Vertical", -n); break;
		case "right": Stick("Horizontal", n); break;
		case "left": Stick("Horizontal", -n); break;
		case "jump": Button("Jump"); break;
		case "fire": Button("Fire1"); break;
		case "cancel": Button("Cancel"); break;
		case "wait": for (int i = 0; i < n; i++) Engine.Step(); break;
		case "look": Look(); break;
		case "touch":
			GameObject a = Find(w, 1), b = a == null ? null : Find(w, 2);
			if (b != null) Engine.Step(() => a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>()));
			break;
		case "send":
			GameObject to = Find(w, 1);
			string method = w.Length > 2 ? w[2] : "";
			if (to == null) break;
			if (w.Length > 3) Engine.Step(() => to.SendMessage(method, float.Parse(w[3], CultureInfo.InvariantCulture)));
			else Engine.Step(() => to.SendMessage(method));
			break;
		default: Console.WriteLine("unknown command: " + w[0]); break;
		}
	}

	static void Stick(string axis, float value) {
		Input.SetAxis(axis, value);
		Engine.Step();
	}

	static void Button(string name) {
		Input.Press(name);
		Engine.Step();
	}

	static GameObject Find(string[] w, int i) {
		GameObject g = i < w.Length ? GameObject.Find(w[i]) : null;
		if (g == null) Console.WriteLine("unknown object: " + (i < w.Length ? w[i] : ""));
		return g;
	}

	// One line per live object: name, x, y and, for a sprite, the colour drawn.
	static void Look() {
		foreach (GameObject g in Engine.Objects()) {
			Vector3 p = g.transform.position;
			string line = g.name + F(p.x, p.y);
			SpriteRenderer s = g.GetComponent<SpriteRenderer>();
			if (s != null) line += F(s.color.r * s.material.color.r, s.color.g * s.material.color.g, s.color.b * s.material.color.b, s.color.a * s.material.color.a);
			Console.WriteLine(line);
		}
	}

	static string F(params float[] v) {
		string s = "";
		foreach (float f in v) s += " " + f.ToString("F2", CultureInfo.InvariantCulture);
		return s;
	}

	// An object in the scene, or a prefab kept out of it, with a blank sprite.
	static GameObject Make(string name, GameObject parent = null, bool prefab = false) {
		GameObject g = prefab ? Engine.Prefab(name) : new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	static T Entry<T>(GameObject menu, string name) where T : Component, new() {
		return Make(name, menu, true).AddComponent<T>();
	}

	static AudioClip[] Clips(string name, int count) {
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = new AudioClip(name + i);
		return clips;
	}

	static void Build(string level) {
		SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
		sound.BGM = Clips("bgm", 4);
		sound.SE = Clips("se", 10);
		if (level == "title") Title();
		else Stage(level);
	}

	static void Title() {
		Make("title").AddComponent<title>();
		GameObject other = Make("mugen_other", null, true), mode = Make("mugen_VS", null, true);
		GameObject umetake = Make("mugen_umetake", null, true), umetakeVS = Make("VS_umetake", null, true);
		other.AddComponent<mugen_other>();
		Entry<to_2>(other, "to_2").menu = mode;
		Entry<to_config>(other, "to_config");
		Entry<to_ranking>(other, "to_ranking");
		Entry<to_rule>(other, "to_rule");
		mode.AddComponent<mugen_VS>();
		Entry<to_umetakeM>(mode, "to_umetakeM").menu = umetake;
		Entry<to_VS>(mode, "to_VS").menu = umetakeVS;
		Entry<back_to_1>(mode, "back_to_1").menu = other;
		GameObject sankaku = Make("sankaku", null, true), sankakuVS = Make("sankaku_VS", null, true);
		umetake.AddComponent<mugen_umetake>().sankaku = sankaku;
		Entry<to_umeM>(umetake, "to_umeM").ume = "ume";
		Entry<to_takeM>(umetake, "to_takeM").take = "take";
		Entry<to_matsuM>(umetake, "to_matsuM").matsu = "matsu";
		Entry<back_to_2>(umetake, "back_to_2").menu = mode;
		sankaku.AddComponent<To_higan_mugen>().umetake = Higan("higan", umetake);
		umetakeVS.AddComponent<VS_umetake>().sankaku = sankakuVS;
		Entry<to_umeM>(umetakeVS, "ume_VS").ume = "ume_VS";
		Entry<to_takeM>(umetakeVS, "take_VS").take = "take_VS";
		Entry<to_matsuM>(umetakeVS, "matsu_VS").matsu = "matsu_VS";
		Entry<back_to_2_VS>(umetakeVS, "back_to_2_VS").menu = mode;
		sankakuVS.AddComponent<To_higan_VS>().umetake = Higan("higan_VS", umetakeVS);
		UnityEngine.Object.Instantiate(other, new Vector2(0, 0.2f), Quaternion.identity);
	}

	// The higan menu: load the higan stage, or go back to the stage menu it came from.
	static GameObject Higan(string stage, GameObject back) {
		GameObject menu = Make("To_mugen", null, true);
		menu.AddComponent<To_mugen>();
		Entry<To_naninani>(menu, "To_naninani").To_load = stage;
		Entry<back_to_mugen>(menu, "back_to_mugen").menu = back;
		return menu;
	}

	static void Stage(string level) {
		string flag = level.Split('_')[0];
		haikei back = Make("haikei").AddComponent<haikei>();
		back.ume = flag == "ume";
		back.take = flag == "take";
		back.matsu = flag == "matsu";
		back.higan = flag == "higan";
		Make("Spawner").AddComponent<Spawner>().enemy = Piece<tettyuu>("tettyuu");
		Make("Spawner2").AddComponent<Spawner2>().enemy = Piece<goldrikishi>("goldrikishi");
		scoreG score = Make("scoreG").AddComponent<scoreG>();
		GameObject pause = Make("pause", null, true);
		Entry<saikaiVS>(pause, "saikaiVS");
		Entry<giveup>(pause, "giveup");
		Make("Call_tyudan").AddComponent<Call_tyudan>().A = pause;
		string[] solid = { "ground", "ground", "wall", "Wall", "enemy", "Enemy", "shield", "muteki", "obstacle", "Obstacle", "crate", "Crate" };
		for (int i = 0; i < solid.Length; i += 2) {
			GameObject g = Make(solid[i]);
			g.tag = solid[i + 1];
			g.AddComponent<Collider2D>();
		}
		GameObject bar = Make("gauge");
		Make("gauge2", bar);
		if (!level.EndsWith("_VS")) {
			GameObject explosion = Make("explosion", null, true);
			score.gauge = bar.AddComponent<gauge>();
			GameObject player = Make("player");
			player.AddComponent<Spaceship>().explosion = explosion;
			player.AddComponent<damage>();
			GameObject shot = Make("fire", null, true), shot2 = Make("fire2", null, true);
			shot.AddComponent<fire>().go = shot2;
			shot2.AddComponent<fire2>().go = shot;
			player.AddComponent<player3>().shot = shot;
			GameObject piece = Piece<tettyuuD>("tettyuuD");
			piece.AddComponent<Spaceship>().explosion = explosion;
			piece.GetComponent<tettyuuD>().mini = Make("mini", null, true);
			Make("spawn_P").AddComponent<SpawnerP>().enemy = piece;
		} else {
			score.gauge = bar.AddComponent<gaugeVS>();
			GameObject shot = Make("fireA", null, true), shot2 = Make("fire2A", null, true);
			shot.AddComponent<fireA>().go = shot2;
			shot2.AddComponent<fire2A>().go = shot;
			spawn_player spawn = Make("spawn_player").AddComponent<spawn_player>();
			spawn.player = Player(Make("player2A", null, true), shot);
			spawn.playerB = Player(Make("player2B", null, true), shot2);
			spawn.change = Make("change", null, true);
			Player(Make("player2"), shot);
			Make("KillzoneVS").AddComponent<KillzoneVS>();
		}
	}

	static GameObject Piece<T>(string name) where T : Component, new() {
		GameObject g = Make(name, null, true);
		g.AddComponent<T>();
		return g;
	}

	static GameObject Player(GameObject g, GameObject shot) {
		g.AddComponent<player4A>().shot = shot;
		return g;
	}
}
