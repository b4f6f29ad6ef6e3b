/*
 * Checks the separate rules the job tests rest on, each from a fresh Boot. FightCpuRules covers
 * the CPU fight's pin drain, the unlock prompt and the video coin cap. LockingRules covers which
 * picks each unlock level allows, and StoreRules covers purchases and ad removal.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules the jobs rest on: unlock levels, the CPU fight's pins and coin, purchases and ads.
public class FightCpuRules
{
    // Presses, pins the CPU thumb and lets go, until the round ends.
    public static bool WinTheRound()
    {
        // Player 1 presses on the CPU thumb for 60 frames and lets go for 60, and
        // PinUntilTheRoundEnds repeats this at most ten times.
        return Game.PinUntilTheRoundEnds("downthumb1", "enter thumb1", "touch thumb2 thumb1", "60", "untouch thumb2 thumb1", "upthumb1", "60");
    }

    [Fact]
    public void APinDrainsTheCpuPowerBarOnlyWhileThePlayerHasStamina()
    {
        Game.ToFight("fightingcpu");
        // Each pass pins for 100 frames until powerbar2 leaves 1, at most ten passes. The bar
        // stops at 0.5, because the drain ends with player 1's stamina.
        for (int i = 0; i < 10 && Game.Fill("powerbar2") == 1; i++)
        {
            Game.Run("downthumb1", "enter thumb1", "touch thumb2 thumb1", "100");
        }
        Assert.Equal(0.5f, Game.Fill("powerbar2"), 3);
    }

    [Fact]
    public void AFullCoinShowsTheUnlockPromptUntilUnlokInBothFights()
    {
        foreach (string mode in new[] { "fighting", "fightingcpu" })
        {
            Game.ToFight(mode);
            // The coin is filled after the fight has started, and the scene is then reloaded
            // before the prompt is checked. unlok hides the prompt within 10 frames.
            fightcpu.coinamount = 1;
            Game.Run("reloadscene", "2");
            Assert.True(Game.Shown("thumbunlock"));
            Game.Run("unlok", "10");
            Assert.False(Game.Shown("thumbunlock"));
        }
    }

    [Fact]
    public void AVideoRewardNeverFillsPastOneCoin()
    {
        Game.ToHome(() => fightcpu.coinamount = 0.9f);
        Game.Run("ShowVideoAd");
        // 0.9 plus one 0.2 step would be 1.1, but the reward is capped, so the coin is exactly 1.
        Assert.Equal(1f, fightcpu.coinamount);
    }
}

public class LockingRules
{
    /// <summary>
    /// For level L, the overlays at 0..L-1 are gone from both rows and those at L..4 remain, and
    /// both picks at L enable ok2. Below 5, one step past L in either row is refused; at level 2,
    /// picks (3, 2) and then (2, 3) both leave ok2 disabled.
    /// </summary>
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void EachLevelRemovesItsOverlaysAndAllowsPicksUpToIt(int level)
    {
        Game.ToHome(() => Locking.fillnumber = level);
        Game.Run("fighting", "3");
        for (int i = 0; i < 5; i++)
        {
            Assert.Equal(i >= level, Engine.Objects.Any(o => o.name == "unlocking1[" + i + "]"));
            Assert.Equal(i >= level, Engine.Objects.Any(o => o.name == "unlocking2[" + i + "]"));
        }
        Assert.True(JobTests.Pick(level, level));
        if (level < 5)
        {
            Assert.False(JobTests.Pick(1, 0));
            Game.Run("left");
            Assert.False(JobTests.Pick(0, 1));
        }
    }
}

public class StoreRules
{
    /// <summary>
    /// With payments declined, no banner is hidden, the level and lock stay 0, and restoring finds
    /// nothing owned.
    /// </summary>
    [Fact]
    public void AnUnpaidPurchaseChangesNothing()
    {
        Game.ToHome();
        string printed = Game.Printed("pack1", "pack5", "removeads", "restorepur");
        Assert.Contains("store: payment for pack1 declined", printed);
        Assert.Contains("store: payment for pack5 declined", printed);
        Assert.Contains("store: payment for removeads declined", printed);
        Assert.DoesNotContain("hidden", printed);
        Assert.Equal(0, Locking.fillnumber);
        Assert.Equal(0, Locking.locking);
        Assert.Equal(0, GlobalValues.RemoveAds);
    }

    /// <summary>
    /// The purchase handlers act on the product's position. Consumable or non-consumable position 1
    /// changes nothing, and position 5 throws ArgumentOutOfRangeException. Position 0 raises the
    /// level from 0 to 1, and position 4 followed by 0 brings it to 5.
    /// </summary>
    [Fact]
    public void CoinsManagerActsByTheProductsPosition()
    {
        Game.ToHome();
        CoinsManager coins = CoinsManager.This;
        coins.OnComsumeablePurchaseComplete(1);
        Assert.Equal(0, Locking.fillnumber);
        coins.OnNonComsumeablePurchaseComplete(1);
        Assert.Equal(0, GlobalValues.RemoveAds);
        Assert.Throws<ArgumentOutOfRangeException>(() => coins.OnComsumeablePurchaseComplete(5));
        coins.OnComsumeablePurchaseComplete(0);
        Assert.Equal(1, Locking.fillnumber);
        coins.OnComsumeablePurchaseComplete(4);
        coins.OnComsumeablePurchaseComplete(0);
        Assert.Equal(5, Locking.fillnumber);
    }

    [Fact]
    public void RemovedAdsShowNoBannerAndNoFullScreenAd()
    {
        Game.Boot(() => GlobalValues.RemoveAds = 1);
        // With RemoveAds seeded to 1, loading, Home and the first trip toward a fight print no ad
        // line at all.
        Assert.DoesNotContain("ad:", Game.Printed("110", "fighting", "1"));
    }
}
