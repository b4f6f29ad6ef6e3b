/*
 * Plays each feature through text commands from a fresh Boot. It checks what the scenes show, what
 * is printed and the statics the scripts keep. Numeric commands run that many frames, and several
 * tests trace bars and scene changes by those counts. Pick is shared with LockingRules for trying
 * the two-player picks.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test a job, played through player/'s scenes and commands.
public class JobTests
{
    /// <summary>
    /// After 50 frames the loading bar is half full. After 51 more the game is still in scene 0,
    /// and one more frame reaches Home. After Escape on Home and a trip into a fight, exactly one
    /// ads(Clone) exists.
    /// </summary>
    [Fact]
    public void LoadingFillsTheBarAndLoadsHomeKeepingOneAdsObject()
    {
        Game.Boot();
        Game.Run("50");
        Assert.Equal(0.5f, Game.Fill("filled"), 3);
        Game.Run("51");
        Assert.Equal(0, Game.Scene);
        Game.Run("1");
        Assert.Equal(1, Game.Scene);
        Game.Run("key Escape", "2", "110");
        Assert.Equal(1, Game.Scene);
        Game.Run("fighting", "1");
        Assert.Single(Engine.Objects, o => o.name == "ads(Clone)");
    }

    /// <summary>
    /// The coin fill shows the value seeded before boot. Left moves the carousel from select[0] to
    /// select[1] and right moves it back, and only the shown entry has its Animator enabled.
    /// </summary>
    [Fact]
    public void HomeCarouselWrapsAndShowsTheSavedCoin()
    {
        Game.ToHome(() => fightcpu.coinamount = 0.4f);
        Assert.Equal(0.4f, Game.Fill("coin"), 3);
        Game.Run("left");
        Assert.True(Game.Shown("select[1]") && Game.Find("select[1]").GetComponent<Animator>().enabled);
        Assert.False(Game.Shown("select[0]") || Game.Find("select[0]").GetComponent<Animator>().enabled);
        Game.Run("right");
        Assert.True(Game.Shown("select[0]"));
        Assert.False(Game.Shown("select[1]"));
        Game.Run("settingson");
        Assert.True(Game.Shown("setting"));
        Game.Run("settingsoff");
        Assert.False(Game.Shown("setting"));
    }

    /// <summary>
    /// Leaving Home for the first time prints an interstitial. fightingcpu opens select with
    /// countno[1] and ok1, fighting opens it with countno[0] and ok2, and Escape there goes back to
    /// Home. morethumbs opens MoreThumbs with the shop shown, and home from there prints an
    /// interstitial again.
    /// </summary>
    [Fact]
    public void NavigationShowsAnAdFirstAndTheBackKeyLoadsThePreviousScene()
    {
        Game.ToHome();
        Assert.Contains("ad: full-screen interstitial shown", Game.Printed("fightingcpu", "2"));
        Assert.True(Game.Shown("countno[1]") && Game.Shown("ok1") && !Game.Shown("ok2"));
        Game.Run("key Escape", "1");
        Assert.Equal(1, Game.Scene);
        Game.Run("fighting", "2");
        Assert.True(Game.Shown("countno[0]") && Game.Shown("ok2") && !Game.Shown("ok1"));
        Game.Run("morethumbs", "2");
        Assert.Equal("MoreThumbs", SceneManager.GetActiveScene().name);
        Assert.True(Game.Shown("shop"));
        Assert.Contains("ad: full-screen interstitial shown", Game.Printed("home", "1"));
        Assert.Equal(1, Game.Scene);
    }

    /// <summary>
    /// count is seeded to 2 before boot. The panel is hidden on the first fight, shown after one
    /// reload, count reads 1 after another reload, and ratelater sets it to 0.
    /// </summary>
    [Fact]
    public void RatingPanelShowsOnTheFourthFightVisit()
    {
        Game.ToFight("fighting", () => scenecontroller.count = 2);
        Assert.False(Game.Shown("panel"));
        Game.Run("reloadscene", "2");
        Assert.True(Game.Shown("panel"));
        Game.Run("reloadscene", "2");
        Assert.Equal(1, scenecontroller.count);
        Game.Run("ratelater");
        Assert.Equal(0, scenecontroller.count);
    }

    [Fact]
    public void SettingsShopAndPausePanelsOpenAndClose()
    {
        Game.ToHome();
        Game.Run("settingon", "shopon");
        Assert.True(Game.Shown("setting") && Game.Shown("shop"));
        Game.Run("settingoff", "shopoff");
        Assert.False(Game.Shown("setting") || Game.Shown("shop"));
        // Each mode starts from its own fresh ToFight.
        foreach (string mode in new[] { "fighting", "fightingcpu" })
        {
            Game.ToFight(mode);
            Game.Run("panel");
            Assert.True(Game.Shown("puss"));
            Game.Run("panel1");
            Assert.False(Game.Shown("puss"));
        }
    }

    /// <summary>
    /// Picks are indices that wrap over 0..5, and the published ativecheck values are those indices
    /// plus one. The first row goes left from 0 to 5, right to 0, and left again to 5, giving 6.
    /// The second row goes up to 5 and then down three times, 5 to 0 to 1 to 2, giving 3. Ten runs
    /// of 6 frames must show at least two CPU picks. After OK the pick stays frozen: the scene is
    /// still 2 after 99 frames and becomes scene 4 on the 100th.
    /// </summary>
    [Fact]
    public void SelectWrapsThePicksRerollsTheCpuAndPublishesThePicks()
    {
        Game.ToHome();
        Game.Run("fightingcpu", "2", "left");
        Assert.True(Game.Shown("select[5]") && !Game.Shown("select[0]"));
        Game.Run("right");
        Assert.True(Game.Shown("select[0]") && !Game.Shown("select[5]"));
        Game.Run("up");
        Assert.True(Game.Shown("select1[5]") && !Game.Shown("select1[0]"));
        Game.Run("down", "down", "down", "left", "1");
        string[] rolls = Enumerable.Range(0, 10).Select(i => { Game.Run("6"); return CpuPick(); }).ToArray();
        Assert.True(rolls.Distinct().Count() > 1);
        Game.Run("OK");
        string frozen = CpuPick();
        Game.Run("99");
        Assert.Equal(2, Game.Scene);
        Assert.Equal(frozen, CpuPick());
        Game.Run("1");
        Assert.Equal(4, Game.Scene);
        Assert.Equal(6, selectthumb.ativecheck);
        Assert.Equal(3, selectthumb.ativecheck1);
        Assert.Equal("selectcpu[" + (selectthumb.ativecheck2 - 1) + "]", frozen);
    }

    static string CpuPick()
    {
        // Single throws unless exactly one selectcpu object is active, so this also checks that
        // only one CPU pick shows.
        return Engine.Objects.Single(o => o.activeSelf && o.name.StartsWith("selectcpu")).name;
    }

    /// <summary>
    /// Seeded with a full coin and level 2, three frames in select spend the coin. The level
    /// becomes 3 and the coin 0, the index 2 overlays are removed and the index 3 ones stay. Both
    /// picks at 3 enable ok2, and moving the first pick on to 4 disables it.
    /// </summary>
    [Fact]
    public void AFullCoinUnlocksTheNextTwoPlayerPick()
    {
        Game.ToHome(() => { fightcpu.coinamount = 1; Locking.fillnumber = 2; });
        Game.Run("fighting", "3");
        Assert.Equal(3, Locking.fillnumber);
        Assert.Equal(0, fightcpu.coinamount);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "unlocking1[2]" || o.name == "unlocking2[2]");
        Assert.True(Game.Shown("unlocking1[3]") && Game.Shown("unlocking2[3]"));
        Assert.True(Pick(3, 3));
        Assert.False(Pick(1, 0));
    }

    // Moves both two-player picks from where they are, runs a frame and tells if ok2 can be tapped.
    public static bool Pick(int right, int down)
    {
        for (int i = 0; i < right; i++)
        {
            Game.Run("right");
        }
        for (int i = 0; i < down; i++)
        {
            Game.Run("down");
        }
        // Moves add up from the current picks, so Pick(3, 3) followed by Pick(1, 0) leaves the
        // rows at 4 and 3.
        Game.Run("1");
        return Game.Find("ok2").GetComponent<Button>().interactable;
    }

    [Fact]
    public void TwoPlayerPinsDrainThePinnedPowerBarAndTheSecondRoundEndsTheMatch()
    {
        // downthumb1 and upthumb1 switch thumb11 between the down1 and up1 sprites. With thumb 2
        // down on thumb 1, 25 frames take redbar1 to 0.5 and powerbar1 to 0.75, and 25 more take
        // powerbar1 to 0.5. Round one ends with win1st on sedwin1 and no game-over panel. After
        // 200 frames both thumbs are back, and the second round ends the match.
        Game.ToFight("fighting");
        Game.Run("downthumb1");
        Assert.Equal("down1", Game.Sprite("thumb11"));
        Game.Run("upthumb1");
        Assert.Equal("up1", Game.Sprite("thumb11"));
        Game.Run("downthumb2", "enter thumb2", "touch thumb1 thumb2", "25");
        Assert.Equal(0.5f, Game.Fill("redbar1"), 3);
        Assert.Equal(0.75f, Game.Fill("powerbar1"), 3);
        Game.Run("25");
        Assert.Equal(0.5f, Game.Fill("powerbar1"), 3);
        Game.Run("untouch thumb1 thumb2", "upthunmb2", "50");
        Assert.True(Game.PinUntilTheRoundEnds(PinThumb1));
        Assert.Equal("win1st", Game.Sprite("sedwin1"));
        Assert.False(Game.Shown("gameoverp"));
        Game.Run("200");
        Assert.True(Game.Shown("thumb11") && Game.Shown("thumb22"));
        Assert.True(Game.PinUntilTheRoundEnds(PinThumb1));
        Assert.Equal("win1st", Game.Sprite("sedwin2"));
        Assert.True(Game.Shown("gameoverp") && Game.Shown("wining"));
    }

    // Player 2 presses on thumb 1 until thumb 2's stamina runs out, then lets go.
    static readonly string[] PinThumb1 = { "downthumb2", "enter thumb2", "touch thumb1 thumb2", "50", "untouch thumb1 thumb2", "upthunmb2", "50" };

    [Fact]
    public void TheCpuPlaysByItselfAndAWonMatchAddsACoinStep()
    {
        // Over 300 single frames, thumb22 must leave up2 at least once, which shows the CPU
        // presses by itself. After two won rounds and 50 frames, the coin goes from 0 (prefs were
        // cleared at boot) to 0.2, and the coin bar shows the same.
        Game.ToFight("fightingcpu");
        int pressed = 0;
        for (int i = 0; i < 300; i++)
        {
            Game.Run("1");
            pressed += Game.Sprite("thumb22") == "up2" ? 0 : 1;
        }
        Assert.True(pressed > 0);
        Assert.True(FightCpuRules.WinTheRound());
        Assert.Equal("win1st", Game.Sprite("firstwin1"));
        Game.Run("200");
        Assert.True(FightCpuRules.WinTheRound());
        Assert.True(Game.Shown("gameoverp"));
        Game.Run("50");
        Assert.Equal(0.2f, fightcpu.coinamount, 3);
        Assert.Equal(0.2f, Game.Fill("coinbar"), 3);
    }

    [Fact]
    public void TheBackgroundIsOneOfFour()
    {
        Game.ToFight("fighting");
        string background = Game.Find("bg").GetComponent<SpriteRenderer>().sprite.name;
        Assert.Contains(background, new[] { "bgsprite[0]", "bgsprite[1]", "bgsprite[2]", "bgsprite[3]" });
    }

    [Fact]
    public void MusicTurnsOffAndOn()
    {
        // Each musicplay toggles the music object, first off and then on.
        Game.ToHome();
        Game.Run("musicplay");
        Assert.False(Game.Shown("music"));
        Game.Run("musicplay");
        Assert.True(Game.Shown("music"));
    }

    [Fact]
    public void PaidPacksUnlockAndRemoveAdsHidesTheBannersAndIsRestored()
    {
        Game.ToHome();
        // Store.pays is static, so finally turns it off again before any assert can fail.
        // removeads hides both banners and sets RemoveAds to 1. Restoring sets it back to 1 after
        // it is cleared, because the store kept removeads as an owned non-consumable. In select no
        // unlocking overlay is left and picks at 5 enable ok2, so the packs raised the level to 5.
        Store.pays = true;
        try
        {
            Game.Run("pack1", "pack5");
            string printed = Game.Printed("removeads");
            Assert.Contains("ad: banner banner-top hidden", printed);
            Assert.Contains("ad: banner banner-bottom hidden", printed);
        }
        finally
        {
            Store.pays = false;
        }
        Assert.Equal(1, GlobalValues.RemoveAds);
        GlobalValues.RemoveAds = 0;
        Game.Run("restorepur");
        Assert.Equal(1, GlobalValues.RemoveAds);
        Game.Run("fighting", "2");
        Assert.DoesNotContain(Engine.Objects, o => o.name.StartsWith("unlocking"));
        Assert.True(Pick(5, 5));
    }

    [Fact]
    public void AdsShowBannersAndAWatchedVideoRewardsOnce()
    {
        // GoogleAdAviableAdTest is 0 before any frame and 1 after 110 frames, once both banners
        // are printed. Each ShowVideoAd adds one 0.2 step to the coin, from 0 to 0.2 to 0.4.
        Game.Boot();
        Assert.Equal(0, Adsstater.GoogleAdAviableAdTest());
        string printed = Game.Printed("110");
        Assert.Contains("ad: banner banner-top shown", printed);
        Assert.Contains("ad: banner banner-bottom shown", printed);
        Assert.Equal(1, Adsstater.GoogleAdAviableAdTest());
        Assert.Contains("ad: full-screen rewarded-video shown", Game.Printed("ShowVideoAd"));
        Assert.Equal(0.2f, fightcpu.coinamount, 3);
        Game.Run("ShowVideoAd");
        Assert.Equal(0.4f, fightcpu.coinamount, 3);
    }
}
