/*
 * Checks global game rules: gold and soul clamping, GameReTurn_All raising every class's refresh
 * flag, and timers counting down per frame and saving to prefs.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GameTests
{
	public GameTests()
	{
		Scene.Reset();
	}

	[Fact]
	public void GoldAndSoulAreClampedAtBothEnds()
	{
		Game.Vip_timer = 0;
		Game.GetGold(500);
		// Gold stops at 0: 500 - 800 gives 0, not -300.
		Game.GetGold(-800);
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
		PlayerPrefs.SetInt("Soul", 999999990);
		Game.GetSoul(100);
		// Soul is capped at 999999999; losing 9 then gives 999999990.
		Assert.Equal(999999999, PlayerPrefs.GetInt("Soul"));
		Game.GetSoul(-9);
		Assert.Equal(999999990, PlayerPrefs.GetInt("Soul"));
	}

	[Fact]
	public void ReTurnAllRaisesEveryClassFlag()
	{
		// Reflection collects every static bool named ReTurn in the assembly; the count check
		// guards against finding too few.
		FieldInfo[] flags = typeof(Game).Assembly.GetTypes()
			.Select(t => t.GetField("ReTurn", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
			.Where(f => f != null && f.FieldType == typeof(bool)).ToArray();
		foreach (FieldInfo f in flags)
			f.SetValue(null, false);
		Game.GameReTurn_All();
		Assert.True(flags.Length > 40);
		Assert.All(flags, f => Assert.True((bool)f.GetValue(null), f.DeclaringType.Name));
	}

	[Fact]
	public void TimersLoadCountDownAndSave()
	{
		PlayerPrefs.SetFloat("Vip_timer", 10f);
		PlayerPrefs.SetFloat("Scene_P2_ReTurnTimer", 0.5f);
		Scene.Make<Game>();
		// 50 frames are about one second: VIP time drops from 10 to about 9, and the 0.5 s timer
		// stops at 0 rather than going negative.
		Host.Frames(50);
		Assert.InRange(Game.Vip_timer, 8.95f, 9.05f);
		Assert.Equal(Game.Vip_timer, PlayerPrefs.GetFloat("Vip_timer", 0));
		Assert.Equal(0f, PlayerPrefs.GetFloat("Scene_P2_ReTurnTimer", 1));
	}
}
