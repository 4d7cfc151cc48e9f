/*
 * Plays the lvl2 scene through the Play helpers: each test loads the level, advances it with
 * Player.Wait or Player.Step or scripted over, click and exit actions, then checks HUD texts,
 * spawned clones and static counters. Shared statics such as Vie.vie and Or.or are set directly to
 * steer a run.
 */
using UnityEngine;
using Xunit;

public class UnityScriptPartTests : Play {
	static Transform Balle () {
		// Hits use the bullet that tile1's small tower fires, so the damage matches the level's
		// own.
		return Find("tile1").GetComponent<Ground>().small.GetComponent<turretAi>().balle;
	}

	[Fact]
	public void SpawnRunsItsWavesThenBravoAndTheNextLevel () {
		Player.Load("lvl2");
		// A hundred lives keep enemies that reach the goal from ending the level before wave 6.
		Vie.vie = 100;
		Assert.Equal("Vague : 1", Text("Vague"));
		Player.Wait(101);
		Assert.Equal("Vague : 6", Text("Vague"));
		Assert.Equal("Bravo", Text("Txt"));
		// The wait must come back false, and the level it ended on must be the one named fin.
		Assert.False(Player.Wait(2));
		Assert.Equal("LoadLevel fin", LastReport());
		Player.Load("lvl2");
		Assert.Equal("Vague : 1", Text("Vague"));
	}

	[Fact]
	public void WavesGrowAndEverySecondOneIsABoss () {
		Player.Load("lvl2");
		Player.Wait(2.1f);
		Assert.Equal(5, Find("ennemi(Clone)").GetComponent<AIscript>().life);
		Player.Wait(18.4f);
		AIscript boss = Find("boss(Clone)").GetComponent<AIscript>();
		Assert.Equal(20, boss.life);
		Assert.Equal(3, AIscript.speed);
		Assert.Equal(Color.blue, boss.renderer.material.color);
		Player.Wait(22);
		Assert.Equal(9, Find("ennemi(Clone)").GetComponent<AIscript>().life);
		Assert.Equal(130, AIscript.pts);
		Assert.Equal(5.3f, AIscript.speed, 3);
	}

	[Fact]
	public void EnemyWalksColoursByLifeAndPaysItsPointsOnTheKillingHit () {
		Player.Load("lvl2");
		Player.Wait(2.5f);
		GameObject enemy = Find("ennemi(Clone)");
		Assert.True(enemy.transform.position.x > 1);
		// Both counters are taken before the hits so that only the killing hit's pay is measured:
		// 110 points and 55 gold.
		int score = Score.score, gold = Or.or;
		ColoursByLifeAndDiesOfTheLastHit(enemy, 5, Balle());
		Assert.Equal(score + 110, Score.score);
		Assert.Equal(gold + 55, Or.or);
	}

	[Fact]
	public void TileBuildsEachStepForGoldOrSaysWhatItCosts () {
		Player.Load("lvl2");
		BuildsEachStepOrSaysItsPrice("tile1", gold => Or.or = gold, () => Or.or,
			"Il vous faut 300 OR pour construire une tour!",
			"Il vous faut 1000 OR pour upgrader cette tour !",
			"Il vous faut 2500 OR pour upgrader cette tour !");
	}

	[Fact]
	public void TurretAiTakesTheFirstEnemyInRangeShootsAndDropsIt () {
		Player.Load("lvl2");
		TakesTheFirstEnemyShootsAndDropsIt("tile1", () => Find("tile1-1").GetComponent<turretAi>().cible, () => Score.score);
	}

	[Fact]
	public void HudAndTheLastLifeLostEndTheLevel () {
		Player.Load("lvl2");
		Assert.Equal("Or : 400", Text("Or"));
		Assert.Equal("Score : " + Score.score, Text("Score"));
		Assert.Equal("Vie : 10", Text("Vie"));
		Vie.vie = 1;
		Player.Wait(2.1f);
		GameObject enemy = Find("ennemi(Clone)");
		// One Step with the enemy on arrivee takes the last life, which ends the level.
		enemy.transform.position = Find("arrivee").transform.position;
		Player.Step();
		Assert.False(enemy);
		Assert.Equal("Vie : 0", Text("Vie"));
		Assert.Equal("Vous avez perdu !", Text("Txt"));
		Assert.False(Player.Wait(2.1f));
		Assert.Equal("LoadLevel gameover", LastReport());
	}
}
