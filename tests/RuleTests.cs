/*
 * Checks the garage's money rules through PlayerPrefs and PlayerData: the exact-price boundary,
 * the unlock checks on a locked car, and deducting at zero and positive balances.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the garage's jobs rest on: prices, the unlock checks and deducting.
/// </summary>
public class RuleTests
{
	[Fact]
	public void ABalanceExactlyEqualToAPriceIsEnoughAndLeavesZero()
	{
		Game.Start();
		Game.Run("click Play", "click color", "click red");
		// 549 is one short of red's 550, so colour 1 stays locked.
		PlayerPrefs.SetInt("Currency", 549);
		Game.Run("click buyColor");
		Assert.False(PlayerData.CheckUnlockColor(1, 1));
		Assert.True(Game.Shown("notEnoughPanel"));

		// Exactly 550 is enough and leaves 0.
		PlayerPrefs.SetInt("Currency", 550);
		Game.Run("click closeNotEnoughPanel", "click buyColor");
		Assert.True(PlayerData.CheckUnlockColor(1, 1));
		Assert.Equal(0, PlayerPrefs.GetInt("Currency"));
		Assert.Equal("0", Game.Text("SP"));
	}

	[Fact]
	public void TheUnlockChecksRefuseAnyPartOfALockedCar()
	{
		Game.Start();
		Game.Run("click Play");
		// The garage has stored the free paint, rim and decal of every car, car 2's included.
		Assert.True(PlayerPrefs.HasKey("CarColor25") && PlayerPrefs.HasKey("CarRim21") && PlayerPrefs.HasKey("CarDecal21"));

		// Every part check fails while car 2 itself is locked, even with its keys stored.
		Assert.False(PlayerData.CheckUnlockColor(2, 5));
		Assert.False(PlayerData.CheckUnlockRim(2, 1));
		Assert.False(PlayerData.CheckUnlockDecal(2, 1));
		// Unlocking the car lets its free parts pass; rim 2, never bought, still fails.
		PlayerData.Unlock("CarType", 2);
		Assert.True(PlayerData.CheckUnlockColor(2, 5) && PlayerData.CheckUnlockRim(2, 1) && PlayerData.CheckUnlockDecal(2, 1));
		Assert.False(PlayerData.CheckUnlockRim(2, 2));
	}

	[Fact]
	public void DeductingAtABalanceOfZeroTakesNothingButAboveZeroTakesTheWholeAmount()
	{
		Game.Start();
		// At a balance of 0 nothing is taken, and 0 is stored.
		PlayerData.currency = 0;
		PlayerData.DeductCurrency(500);
		Assert.Equal(0, PlayerData.currency);
		Assert.Equal(0, PlayerPrefs.GetInt("Currency", -1));

		// Any positive balance takes the whole amount: 100 − 500 stores −400.
		PlayerData.currency = 100;
		PlayerData.DeductCurrency(500);
		Assert.Equal(-400, PlayerPrefs.GetInt("Currency"));
	}
}
