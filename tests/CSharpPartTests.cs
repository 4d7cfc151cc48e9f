using UnityEngine;
using Xunit;

public class CSharpPartTests : Play {
	static Transform Balle () {
		// Scenes arms all six turrets of level 1 with the one inactive bullet, so this reaches it
		// through slot1's small tower.
		return Find("slot1").GetComponent<Construct>().small.GetComponent<TurretShooter>().balle;
	}

	[Fact]
	public void MenuLoadsScene1OrOpensTheSite () {
		// Player.Load has already run the scene's first frame, so every Start and the first Update
		// are done before the first click.
		Player.Load("0");
		Player.Do("click Site");
		Assert.Equal("OpenURL http://www.training-site.example", LastReport());
		Assert.Null(Find("Attaque"));
		Player.Do("click Jouer");
		Assert.NotNull(Find("Attaque"));
	}

	[Fact]
	public void AttaqueSpawnsItsWavesThenBravoAndTheNextLevel () {
		Player.Load("1");
		// This is set after the first frame, so whatever the scene's scripts set at Start is
		// overridden.
		LifeDisplay.Lives = 100;
		// 1.9 / 0.02 rounds to 95 frames; the next 0.2 seconds add 10 more, which passes the
		// two-second mark.
		Player.Wait(1.9f);
		Assert.Null(Find("ennemi(Clone)"));
		Player.Wait(0.2f);
		Assert.True(Find("ennemi(Clone)").GetComponent<EnemyController>().enabled);
		Assert.Equal(4, Find("ennemi(Clone)").GetComponent<EnemyController>().life);
		Player.Wait(40.5f);
		Assert.Equal(5, Find("ennemi(Clone)").GetComponent<EnemyController>().life);
		Player.Wait(168.5f);
		Assert.Equal("Bravo !", Text("Txt"));
		Assert.Equal(75, LifeDisplay.Lives);
		Player.Wait(2);
		Assert.NotNull(Find("spawn"));
	}

	[Fact]
	public void LevelWaveSpawnerHandsOnItsWaveToo () {
		// Unlike Player.Load, Engine.Load runs no frame. Attaque is deactivated inside the build,
		// so Load's wake pass skips it and only the added spawner works.
		Engine.Load(() => {
			Scenes.All["1"]();
			GameObject attaque = Find("Attaque");
			attaque.SetActive(false);
			LevelWaveSpawner spawner = new GameObject("Vagues").AddComponent<LevelWaveSpawner>();
			spawner.prefab = attaque.GetComponent<Attaque>().prefab;
			spawner.nbwaves = 2;
		});
		Player.Wait(42.5f);
		Assert.Equal(5, Find("ennemi(Clone)").GetComponent<EnemyController>().life);
		Player.Wait(49);
		Assert.Equal("Bravo", Text("Txt"));
	}

	[Fact]
	public void EnemyWalksColoursByLifeAndPaysOnTheKillingHit () {
		Player.Load("1");
		Player.Wait(2.5f);
		GameObject enemy = Find("ennemi(Clone)");
		Assert.True(enemy.transform.position.x > 3);
		int score = MonScore.score, gold = GoldDisplay.Gold;
		ColoursByLifeAndDiesOfTheLastHit(enemy, 4, Balle());
		Assert.Equal(score + 10, MonScore.score);
		Assert.Equal(gold + 50, GoldDisplay.Gold);
	}

	[Fact]
	public void SlotBuildsEachStepForGoldOrSaysWhatItCosts () {
		Player.Load("1");
		BuildsEachStepOrSaysItsPrice("slot1", gold => GoldDisplay.Gold = gold, () => GoldDisplay.Gold,
			"Il vous faut 300 OR pour construire cette tour !",
			"Il vous faut 1000 OR pour construire cette tour !",
			"Il vous faut 2500 OR pour construire cette tour !");
	}

	[Fact]
	public void EnemiesThroughTheEndTakeLivesAndTheLastOneLosesTheGame () {
		Player.Load("1");
		LifeDisplay.Lives = 1;
		Player.Wait(2.1f);
		GameObject first = Find("ennemi(Clone)");
		Player.Wait(10.4f);
		// The implicit bool of Object is false once the engine has marked the object dead.
		Assert.False(first);
		Assert.Equal("Vie : 0", Text("Vie"));
		Assert.Equal("Vous avez perdu !", Text("Txt"));
		Player.Wait(2);
		Assert.NotNull(Find("Jouer"));
	}

	[Fact]
	public void HudShowsGoldScoreLivesTheMessageAndAShadow () {
		Player.Load("1");
		Txt.texte = "message";
		// Txt.texte is static and only reaches the HUD text on a later frame.
		Player.Step();
		Assert.Equal("Or : 600", Text("Or"));
		Assert.Equal("Score : " + MonScore.score, Text("Score"));
		Assert.Equal("Vie : 20", Text("Vie"));
		Assert.Equal("message", Text("Txt"));
		Player.Load("runner");
		MonScore.score = 7;
		Player.Step();
		Assert.Equal("Score : 7", Text("Ombre"));
		Assert.Equal(Find("Score").transform.position.z - 1, Find("Ombre").transform.position.z);
	}

	[Fact]
	public void RunnerBusCostsTheLifeAndRecommencerStartsAgain () {
		Player.Load("runner");
		Collisions player = Find("perso").GetComponent<Collisions>();
		Player.Wait(10);
		Assert.Equal("Vie : 0", Text("Vie"));
		Assert.Equal("Game Over !", Text("GameOver"));
		Assert.Equal(0, Time.timeScale);
		// Do sets the pending label and runs a frame; GUI.Button returns true once for it during
		// OnGUI, and Step clears it afterwards.
		Player.Do("button Recommencer");
		Assert.NotNull(Find("Jouer"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("", player.gameover.text);
		Assert.Equal(1, player.Lives);
	}

	[Fact]
	public void EscapePausesAndResumesButNotAfterGameOver () {
		Player.Load("runner");
		Player.Do("key Escape");
		Assert.Equal(0, Time.timeScale);
		Player.Do("key Escape");
		Assert.Equal(1, Time.timeScale);
		Find("perso").GetComponent<Collisions>().Lives = 0;
		// With no lives left, the two presses must leave the game paused, unlike the pair above.
		Player.Do("key Escape");
		Player.Do("key Escape");
		Player.Wait(1);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void RunnerFinishLineLoadsFin () {
		Player.Load("runner");
		// In the next Step, Triggers sends OnTriggerEnter. Loading "fin" finds no scene of that
		// name in Scenes.All, so Player.Load prints the end and Step returns false.
		Find("fin").transform.position = Find("perso").transform.position;
		Assert.False(Player.Step());
		Assert.Equal("LoadLevel fin", LastReport());
	}

	[Fact]
	public void TouchPushesThePlayerUp () {
		Player.Load("runner");
		Player.Do("click ecran");
		Player.Wait(1);
		Assert.True(Find("perso").transform.position.y > 1);
	}

	[Fact]
	public void DecorBusesAndFinishMoveLeft () {
		Player.Load("runner");
		Find("perso").GetComponent<Collisions>().Lives = 100;
		GameObject[] buses = Find("spawner").GetComponent<Spawner>().enemies;
		// At z 50 and z -50, the copies stay far from the player's collider, so no hit interrupts
		// the motion checks.
		Transform bus = ((GameObject) Object.Instantiate(buses[0], new Vector3(0, 0, 50), Quaternion.identity)).transform;
		Rigidbody car = ((GameObject) Object.Instantiate(buses[1], new Vector3(0, 0, -50), Quaternion.identity)).rigidbody;
		GameObject decor = Find("env_Bank");
		// 50 frames of 0.02 s; the ranges allow about five units of leftward travel in that
		// second.
		Player.Wait(1);
		Assert.InRange(Find("fin").transform.position.x, 294.8f, 295.2f);
		Assert.InRange(bus.position.x, -5.2f, -4.8f);
		Assert.InRange(decor.transform.position.x, -5.2f, -4.8f);
		float speed = car.velocity.x;
		// One more frame of AddForce must make the car's negative x velocity larger in size.
		Player.Step();
		Assert.True(car.velocity.x < speed && speed < 0);
		Player.Wait(8.6f);
		Assert.False(decor);
		Assert.InRange(Find("env_Bank").transform.position.x, 47, 47.9f);
	}

	[Fact]
	public void SpawnerSendsABusAfterItsDelayAndPlaysItsFlames () {
		Player.Load("runner");
		ParticleSystem flames = Find("flammes").particleSystem;
		Assert.Equal("Foreground", flames.renderer.sortingLayerName);
		Player.Wait(2.9f);
		Assert.False(flames.isPlaying);
		Player.Wait(0.2f);
		Assert.True(Find("bus(Clone)") || Find("car(Clone)"));
		Assert.True(flames.isPlaying);
	}

	[Fact]
	public void TurretTakesTheFirstEnemyInRangeShootsAndDropsIt () {
		Player.Load("1");
		TakesTheFirstEnemyShootsAndDropsIt("slot1", () => Find("slot1-1").GetComponent<TurretShooter>().cible, () => MonScore.score);
	}

	[Fact]
	public void BulletGoesShortlyAfterAHitOrAfterFourSeconds () {
		Player.Load("1");
		// At z 100, the bullet overlaps no collider, so only its timeout can remove it.
		Transform missed = (Transform) Object.Instantiate(Balle(), new Vector3(0, 0, 100), Quaternion.identity);
		Player.Wait(2.5f);
		Transform hit = (Transform) Object.Instantiate(Balle(), Find("ennemi(Clone)").transform.position, Quaternion.identity);
		// Destroy takes effect at the end of a frame, so two frames cover the hit and its removal.
		Player.Step();
		Player.Step();
		Assert.False(hit);
		Assert.True(missed);
		// With the 2.5 s and the two frames already passed, 1.5 s more takes the missed bullet
		// past four seconds of game time.
		Player.Wait(1.5f);
		Assert.False(missed);
	}
}
