using System;
using UnityEngine;
using Xunit;

// The engine's state is shared: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program's scene as the player does; the time scale, which outlives
/// a scene, is set back as a new game would have it.</summary>
public abstract class Play {
	protected Play () {
		Time.timeScale = 1;
	}

	protected static GameObject Find (string name) { return GameObject.Find(name); }

	protected static string Text (string name) { return Find(name).guiText.text; }

	protected static string LastReport () { return Engine.Log[Engine.Log.Count - 1]; }

	/// <summary>Hits the enemy with copies of the level's own bullet: green from 3 life up, yellow at 2,
	/// red at 1, and the hit that takes the last life destroys it.</summary>
	protected static void ColoursByLifeAndDiesOfTheLastHit (GameObject enemy, int life, Transform balle) {
		Assert.Equal(Color.green, enemy.renderer.material.color);
		for (int left = life - 1; left >= 0; left--) {
			UnityEngine.Object.Instantiate(balle, enemy.transform.position, Quaternion.identity);
			Player.Step();
			if (left > 0) Assert.Equal(left >= 3 ? Color.green : left == 2 ? Color.yellow : Color.red, enemy.renderer.material.color);
		}
		Assert.False(enemy);
	}

	/// <summary>From empty to large: one gold short of each step, the slot shows yellow and says the
	/// price; with the price, green, and it builds that tower in place of the last; then red.</summary>
	protected static void BuildsEachStepOrSaysItsPrice (string slot, Action<int> setGold, Func<int> gold, params string[] shortages) {
		int[] prices = { 300, 1000, 2500 };
		for (int i = 0; i < 3; i++) {
			setGold(prices[i] - 1);
			Player.Do("over " + slot);
			Assert.Equal(Color.yellow, Find(slot).renderer.material.color);
			Player.Do("click " + slot);
			Assert.Equal(shortages[i], Text("Txt"));
			setGold(prices[i] + 5);
			Player.Do("over " + slot);
			Assert.Equal(Color.green, Find(slot).renderer.material.color);
			Player.Do("click " + slot);
			Assert.Equal(5, gold());
			Assert.NotNull(Find(slot + "-" + (i + 1)));
			Assert.True(i == 0 || Find(slot + "-" + i) == null);
		}
		Player.Do("over " + slot);
		Assert.Equal(Color.red, Find(slot).renderer.material.color);
		Player.Do("exit " + slot);
		Assert.Equal(Color.white, Find(slot).renderer.material.color);
		Player.Wait(3);
		Assert.Equal("", Text("Txt"));
	}

	/// <summary>A small tower on the slot takes the first enemy that comes in range and shoots;
	/// it lets go when an enemy leaves, and its bullets kill.</summary>
	protected static void TakesTheFirstEnemyShootsAndDropsIt (string slot, Func<Transform> target, Func<int> score) {
		Player.Do("click " + slot);
		Player.Wait(2.5f);
		GameObject first = Find("ennemi(Clone)");
		Assert.Equal(first.transform, target());
		Assert.NotNull(Find("balle(Clone)"));
		first.transform.position = new Vector3(0, 0, 100);
		Player.Step();
		Assert.Null(target());
		int before = score();
		Player.Wait(20);
		Assert.True(score() > before);
	}
}
