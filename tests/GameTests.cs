using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	// From the title: mode menu, endless stage menu (starts on take), VS stage menu.
	const string Mode = "jump;wait 30;";
	const string Endless = Mode + "jump;wait 30;";
	const string Versus = Mode + "right;jump;wait 30;";
	const string Take = Endless + "jump;wait 30;";
	const string TakeVS = Versus + "jump;wait 30;";

	// Runs the start on the commands (';' between them) and returns what it printed.
	static string Play(string commands) {
		return Output(() => Program.Run(new StringReader(commands.Replace(';', '\n'))));
	}

	static string Output(Action run) {
		StringWriter output = new StringWriter();
		TextWriter was = Console.Out;
		Console.SetOut(output);
		try { run(); }
		finally { Console.SetOut(was); }
		return output.ToString();
	}

	static Color Drawn(string name) {
		return GameObject.Find(name).GetComponent<SpriteRenderer>().material.color;
	}

	static int Count(string text, string line) {
		return text.Split('\n').Length - text.Replace(line + "\n", "").Split('\n').Length;
	}

	[Theory]
	[InlineData("left", "hidari", "to_config")]
	[InlineData("right", "migi", "to_ranking")]
	[InlineData("down", "shita", "to_rule")]
	public void TitleMenuSelectsAndConfirmsWithSoundAndFlash(string stick, string log, string entry) {
		string output = Play(stick + ";jump;look");
		Assert.Contains(log + "\nplay se1\nplay se4\nplay se3\n", output);
		Assert.Contains(entry + " 0.00 0.20 0.50 0.50 0.50 1.00", output);
		Play(stick + ";jump;wait 30");
		Assert.Equal(1f, Drawn(entry).r);
		Assert.Equal(0.5f, Drawn("to_2").r);
		Assert.NotNull(GameObject.Find("mugen_other(Clone)"));
	}

	[Fact]
	public void StartOpensModeMenuAndBackReturnsToTitleMenu() {
		string output = Play(Mode + "look;down;jump;wait 30");
		Assert.Contains("\nto_VS ", output);
		Assert.NotNull(GameObject.Find("mugen_other(Clone)"));
		Assert.Null(GameObject.Find("mugen_VS(Clone)"));
	}

	[Theory]
	[InlineData("up;jump", "mugen_umetake(Clone)", "sankaku(Clone)")]
	[InlineData("right;jump", "VS_umetake(Clone)", "sankaku_VS(Clone)")]
	public void ModeMenuOpensStageMenus(string commands, string menu, string marker) {
		Play(Mode + commands + ";wait 30");
		Assert.NotNull(GameObject.Find(menu));
		Assert.NotNull(GameObject.Find(marker));
		Assert.Null(GameObject.Find("mugen_VS(Clone)"));
	}

	// A second press during the flash: its kettei can end on the same frame as the first one.
	[Theory]
	[InlineData("wait 1;jump;jump", "mugen_VS(Clone)")]
	[InlineData(Mode + "right;jump;jump", "VS_umetake(Clone)")]
	public void SecondJumpDuringFlashOpensMenuOnce(string commands, string menu) {
		Play(commands + ";wait 60");
		Assert.Single(Engine.Objects(), g => g.name == menu);
	}

	[Theory]
	[InlineData("left 0.5", "load ume\nplay bgm0")]
	[InlineData("up", "load take\nplay bgm1")]
	[InlineData("right 0.5", "load matsu\nplay bgm2")]
	[InlineData("down", "destroy\n")]
	public void StageMenuLoadsStageOrGoesBack(string stick, string expected) {
		Assert.Contains(expected, Play(Endless + stick + ";jump;wait 30"));
		Assert.Equal(stick == "down", GameObject.Find("mugen_VS(Clone)") != null);
	}

	[Fact]
	public void FullPushOpensHiganMenuThatLoadsHiganStage() {
		Play(Versus + "right 0.5");
		Assert.Null(GameObject.Find("To_mugen(Clone)"));
		Assert.Equal(1f, Drawn("matsu_VS").r);
		Assert.Contains("load higan_VS\nplay bgm3", Play(Versus + "right;wait 1;jump;wait 30"));
	}

	[Fact]
	public void HiganMenuGoesBackToItsStageMenu() {
		Play(Endless + "left;wait 1;down;jump;wait 30");
		Assert.Null(GameObject.Find("To_mugen(Clone)"));
		Assert.NotNull(GameObject.Find("mugen_umetake(Clone)"));
		Assert.NotNull(GameObject.Find("sankaku(Clone)"));
	}

	[Fact]
	public void StageBackgroundSetsMusicFrameRateAndDarkens() {
		Assert.Contains("load take\nplay bgm1", Play(Take + "send haikei Finish"));
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(0.3f, Drawn("haikei").r);
	}

	[Fact]
	public void HaikeiWithNoFlagPlaysNoMusic() {
		string output = Output(() => {
			Program.Run(new StringReader(""));
			Application.LoadLevel("plain");
			Engine.Step();
			Engine.Step();
		});
		Assert.Contains("load plain", output);
		Assert.DoesNotContain("play bgm", output);
	}

	[Fact]
	public void EndlessGaugeSpawnsAtHalfArmsNearFullAndResets() {
		string output = Play(Take + "wait 80");
		Assert.DoesNotContain("harf", output);
		output = Play(Take + "wait 90;wait 90;send gauge AddgaugeNow 0;wait 90");
		Assert.Contains("harf\nplay se8\n", output);
		Assert.NotNull(GameObject.Find("tettyuu(Clone)"));
		Assert.NotNull(GameObject.Find("goldrikishi(Clone)"));
		Assert.NotNull(GameObject.Find("tettyuuD(Clone)"));
		Assert.Contains("MAX_on", output);
		Assert.Equal(2, Count(output, "harf"));
		Assert.True(GameObject.Find("gauge2").transform.localScale.x < 0.6f);
	}

	[Fact]
	public void AddliveStopsArmingTheShot() {
		string output = Play(Take + "send gauge Addlive;wait 180;fire");
		Assert.Contains("MAX", output);
		Assert.DoesNotContain("MAX_on", output);
		Assert.Null(GameObject.Find("fire(Clone)"));
	}

	[Fact]
	public void ShotFliesIsReflectedByShieldAndExpires() {
		Play(Take + "wait 180;fire;wait 10");
		Assert.True(GameObject.Find("fire(Clone)").transform.position.x > 0.1f);
		Play(Take + "wait 180;fire;wait 10;touch fire(Clone) ground;touch fire(Clone) shield");
		Assert.Null(GameObject.Find("fire(Clone)"));
		Assert.NotNull(GameObject.Find("fire2(Clone)"));
		Play(Take + "wait 180;fire;wait 70");
		Assert.Null(GameObject.Find("fire(Clone)"));
	}

	[Theory]
	[InlineData("enemy")]
	[InlineData("wall")]
	public void ShotIsRemovedByEnemyOrWall(string target) {
		Play(Take + "wait 180;fire;wait 1;touch fire(Clone) " + target + ";wait 1");
		Assert.Null(GameObject.Find("fire(Clone)"));
		Assert.Null(GameObject.Find("fire2(Clone)"));
	}

	[Fact]
	public void GroundExplodesShipWhichReturnsBlinksAndIsSafeForASecond() {
		Play(Take + "wait 1;touch player ground;wait 5;touch player ground");
		Assert.Single(Engine.Objects(), g => g.name == "explosion(Clone)");
		Vector3 p = GameObject.Find("player").transform.position;
		Assert.Equal(-1f, p.x);
		Assert.Equal(1f, p.y);
		Assert.True(GameObject.Find("player").GetComponent<SpriteRenderer>().color.a < 1f);
		Play(Take + "wait 1;touch player ground;wait 65");
		Assert.Equal(1f, GameObject.Find("player").GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void PiecesGoOnObstacleAndTettyuuDLeavesMiniOnCrate() {
		Play(Take + "wait 90;touch tettyuu(Clone) obstacle;touch goldrikishi(Clone) obstacle;touch tettyuuD(Clone) obstacle;wait 1");
		Assert.Null(GameObject.Find("tettyuu(Clone)"));
		Assert.Null(GameObject.Find("goldrikishi(Clone)"));
		Assert.NotNull(GameObject.Find("tettyuuD(Clone)"));
		Play(Take + "wait 90;touch tettyuuD(Clone) crate");
		Assert.Null(GameObject.Find("tettyuuD(Clone)"));
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Assert.NotNull(GameObject.Find("mini(Clone)"));
	}

	// One VS turn: fire when armed, the shot bursts on the wall, the gauge fills again.
	const string Turn = "fire;wait 1;touch fireA(Clone) wall;touch fire2A(Clone) wall;wait 180;";
	const string Armed = TakeVS + "wait 180;";

	[Fact]
	public void VersusTurnsAlternateSidesWithRedCoinBonus() {
		string output = Play(Armed + Turn);
		Assert.Contains("Black\nnotB", output);
		Assert.Equal(new Vector3(-5, 5, 0), GameObject.Find("player2A(Clone)").transform.position);
		Assert.Null(GameObject.Find("player2"));
		output = Play(Armed + Turn + "send spawn_player Red_coin;" + Turn + Turn);
		Assert.Contains("White\nplay se6\nB\n", output);
		Assert.Equal(1, Count(output, "play se6"));
		Assert.NotNull(GameObject.Find("player2A(Clone)"));
		Assert.True(FindKillzone().black);
	}

	static KillzoneVS FindKillzone() { return UnityEngine.Object.FindObjectOfType<KillzoneVS>(); }

	[Fact]
	public void VersusPlacesNobodyWithoutBurstOrAfterSpawnPUntilSaikai() {
		string output = Play(TakeVS + "wait 180");
		Assert.Contains("spawn\nturnend", output);
		Assert.DoesNotContain("SPAWN", output);
		output = Play(Armed + "send spawn_player spawnP;" + Turn);
		Assert.DoesNotContain("SPAWN", output);
		Assert.Null(GameObject.Find("player2A(Clone)"));
		Play(Armed + "send spawn_player spawnP;" + Turn + "send spawn_player saikai");
		Assert.NotNull(GameObject.Find("player2A(Clone)"));
	}

	[Fact]
	public void PauseStopsGaugeResumeRestartsItGiveUpGoesToTitle() {
		string output = Play(Take + "cancel;wait 100");
		Assert.NotNull(GameObject.Find("saikaiVS"));
		Assert.DoesNotContain("harf", output);
		output = Play(Take + "cancel;wait 100;jump;wait 120");
		Assert.Null(GameObject.Find("pause(Clone)"));
		Assert.Contains("harf", output);
		output = Play(Take + "cancel;down;jump;wait 30");
		Assert.Contains("stop bgm1\nload title", output);
		Assert.NotNull(GameObject.Find("mugen_other(Clone)"));
	}
}
