/*
 * Registers one builder per build index with Engine, and each builder creates the scene's objects
 * and scripts and fills their fields. Engine runs a builder, then Awake on every object it
 * created, so builders only create and wire; the game's Start and Update logic runs in later
 * frames. The two fight scenes share Arena, which sets fields by name through reflection, so those
 * names must stay public fields of the scripts.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, with objects named after the fields they fill (arrays with their
/// index). Objects are inactive unless said; art is blank placeholder sprites.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // The name given here is what Engine looks up when a scene is requested by name.
        Add(0, "Loading", BuildLoading);
        Add(1, "Home", BuildHome);
        Add(2, "Select", BuildSelect);
        Add(3, "Fight", BuildFight);
        Add(4, "FightCpu", BuildFightCpu);
        // Scene 5 holds only a scenecontroller, whose shop is switched on as it is built.
        Add(5, "MoreThumbs", () => Controller().shop.SetActive(true));
    }

    static void Add(int buildIndex, string name, Action build)
    {
        Engine.Register(buildIndex, name, () =>
        {
            // Printed before building, matching the first line that Show prints.
            Console.WriteLine("scene " + buildIndex + " " + name);
            build();
        });
    }

    static void BuildLoading()
    {
        Loading loading = Make("Loading", true).AddComponent<Loading>();
        loading.loadingtime = 100;
        loading.filled = Bar("filled", 0).GetComponent<Image>();
        // The ads prefab: spawned once by Adsstater and kept across loads.
        GameObject ads = Engine.Prefab(new GameObject("ads"));
        // These components go on the asset after it has left the scene list, so they get no Awake
        // or Start until a copy is made.
        ads.AddComponent<Ads_Script>();
        ads.AddComponent<GoogleMobileAdsDemoScript>();
        ads.AddComponent<CoinsManager>();
        ads.AddComponent<UnityInAppsIntegration>();
        Make("Adsstater", true).AddComponent<Adsstater>().instance = ads;
    }

    static void BuildHome()
    {
        homescripte home = Make("homescripte", true).AddComponent<homescripte>();
        home.select = Row("select", 2, 1);
        foreach (GameObject item in home.select)
        {
            // Row made select[0] active and select[1] inactive, so only the first animator starts
            // enabled.
            item.AddComponent<Animator>().enabled = item.activeSelf;
        }
        // Home reuses the scenecontroller's setting object, so both scripts switch the same
        // object.
        home.setting = Controller().setting;
        home.coin = Bar("coin", 0);
        Make("music", true).AddComponent<music>();
    }

    static void BuildSelect()
    {
        selectthumb select = Make("selectthumb", true).AddComponent<selectthumb>();
        select.select = Row("select", 6, 1);
        select.select1 = Row("select1", 6, 1);
        select.selectcpu = Row("selectcpu", 6, 1);
        select.countno = Row("countno", 2, 0);
        // ok1 and ok2 start inactive; their buttons call the selection script's OK and Ok1 when
        // clicked.
        select.ok1 = Wire(Make("ok1"), select.OK);
        select.ok2 = Wire(Make("ok2"), select.Ok1);
        Locking locking = Make("Locking", true).AddComponent<Locking>();
        // Five of five are active, so every unlocking entry starts shown.
        locking.unlocking1 = Row("unlocking1", 5, 5);
        locking.unlocking2 = Row("unlocking2", 5, 5);
        locking.thisselectthumb = select;
        // Called only so the scene has a scenecontroller; the returned script is not needed here.
        Controller();
    }

    static void BuildFight()
    {
        figthing fight = Make("fightzone", true).AddComponent<figthing>();
        fight.coin = Bar("coin", 0);
        fight.button2 = Make("button2", true);
        // The thumbs are active and tagged thumb1 and thumb2; forthumb1 and forthumb2 start
        // inactive, so "touch thumb1 forthumb1" finds nothing until a script activates forTh1.
        Arena(fight, Thumb("thumb11", "thumb1").AddComponent<thumb1>(), Thumb("thumb22", "thumb2").AddComponent<thumb2>());
    }

    static void BuildFightCpu()
    {
        fightcpu fight = Make("fightzone", true).AddComponent<fightcpu>();
        fight.coinbar = Bar("coinbar", 0);
        fight.time = 1;
        Arena(fight, Thumb("thumb11", "thumb1").AddComponent<thymb1cpu>(), Thumb("thumb22", "thumb2").AddComponent<thumb2cpu>());
    }

    // What both fights hold under the same field names; every other GameObject field gets an
    // inactive object, every array six, every sprite a placeholder.
    static void Arena(MonoBehaviour fight, MonoBehaviour one, MonoBehaviour two)
    {
        // Each thumb script must declare public fields thisfight and powerbar; both power bars
        // start full.
        Set(one, "thisfight", fight);
        Set(two, "thisfight", fight);
        Set(one, "powerbar", Bar("powerbar1", 1));
        Set(two, "powerbar", Bar("powerbar2", 1));
        Set(fight, "thisthumb1", one);
        Set(fight, "thisthumb2", two);
        Set(fight, "thumb11", one.gameObject);
        Set(fight, "thumb22", two.gameObject);
        Set(fight, "colideend", true);
        Set(fight, "colideend1", true);
        Set(fight, "button1", Make("button1", true));
        Set(fight, "forTh1", Collider("forTh1", "forthumb1", false));
        Set(fight, "forTh2", Collider("forTh2", "forthumb2", false));
        foreach (string bar in new[] { "redbar1", "redbar2", "firstwin1", "sedwin1", "firstwin2", "sedwin2" })
        {
            Set(fight, bar, Bar(bar, 1));
        }
        // Runs after the named Sets and skips non-null fields, so those objects are kept;
        // value-type fields like the bools always count as set. A GameObject[] field named X that
        // is still null gets X[0] to X[5], all inactive.
        foreach (FieldInfo field in fight.GetType().GetFields())
        {
            if (field.GetValue(fight) != null)
            {
                continue;
            }
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(fight, Make(field.Name));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                field.SetValue(fight, Row(field.Name, 6, 0));
            }
            else if (field.FieldType == typeof(Sprite))
            {
                // Sprite fields get a placeholder named after the field; other field types stay
                // null.
                field.SetValue(fight, new Sprite { name = field.Name });
            }
        }
        Controller();
        bgchange background = Make("bgchange", true).AddComponent<bgchange>();
        background.bg = Make("bg", true);
        background.bg.AddComponent<SpriteRenderer>();
        // The bg object starts with a SpriteRenderer but no sprite, so Show lists no sprite for it
        // until bgchange assigns one.
        background.bgsprite = new Sprite[4];
        for (int i = 0; i < 4; i++)
        {
            background.bgsprite[i] = new Sprite { name = "bgsprite[" + i + "]" };
        }
    }

    /// <summary>
    /// Each call makes a new scenecontroller with setting, panel and shop inactive; every builder
    /// calls it once.
    /// </summary>
    static scenecontroller Controller()
    {
        scenecontroller controller = Make("scenecontroller", true).AddComponent<scenecontroller>();
        controller.setting = Make("setting");
        controller.panel = Make("panel");
        controller.shop = Make("shop");
        return controller;
    }

    static GameObject Make(string name, bool active = false)
    {
        // The constructor adds the object to Engine's list, so creation order is drawing order.
        GameObject go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    // Objects name[0] to name[length - 1], the first active ones active.
    static GameObject[] Row(string name, int length, int active)
    {
        GameObject[] row = new GameObject[length];
        for (int i = 0; i < length; i++)
        {
            // Row("countno", 2, 0) gives countno[0] and countno[1], both inactive.
            row[i] = Make(name + "[" + i + "]", i < active);
        }
        return row;
    }

    static GameObject Bar(string name, float fill)
    {
        GameObject go = Make(name, true);
        // Bars are active and carry an Image whose fillAmount is the bar's level, 0 empty to 1
        // full.
        go.AddComponent<Image>().fillAmount = fill;
        return go;
    }

    static GameObject Collider(string name, string tag, bool active)
    {
        GameObject go = Make(name, active);
        go.tag = tag;
        go.AddComponent<Collider2D>();
        return go;
    }

    static GameObject Thumb(string name, string tag)
    {
        GameObject go = Collider(name, tag, true);
        go.AddComponent<Image>();
        return go;
    }

    static GameObject Wire(GameObject go, UnityAction call)
    {
        go.AddComponent<Button>().onClick.AddListener(call);
        return go;
    }

    static void Set(MonoBehaviour script, string field, object value)
    {
        // A name that matches no public field makes GetField return null and this call throw while
        // the scene builds.
        script.GetType().GetField(field).SetValue(script, value);
    }
}
