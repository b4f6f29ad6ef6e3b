/*
 * Runs a two-thumb match in which the CPU moves the second thumb (thumb22) and the public
 * downthumb1 moves the first (thumb11). Each frame, Update drains or refills the two stamina bars,
 * raises any thumb whose bar is empty, lets the CPU roll a random action and carry it out through
 * delayed Invoke callbacks, and checks both power bars for a round result. A side wins a round
 * when the other side's power bar reaches 0, and its second round win ends the match. The flags
 * colide, colideend, colide1, colideend1, down and dwn are shared by the pose methods, the trigger
 * handler and the bar fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class fightcpu : MonoBehaviour
{
    public GameObject puss;
    public GameObject thumb11;
    public Sprite up1;
    public Sprite down1;
    public GameObject thumb22;
    public Sprite up2;
    public Sprite down2;
    int dwnchek;
    public GameObject redbar2;
    public bool colide;
    public bool colideend;
    public GameObject redbar1;
    public bool colide1;
    public bool colideend1;
    public bool isGrounded;
    public GameObject forTh1;
    public GameObject forTh2;
    public thymb1cpu thisthumb1;
    public thumb2cpu thisthumb2;
    public GameObject button1;
    int action;
    public float time;
    public bool test;
    public bool flickcpu;
    public bool holdcpu;
    public bool doudgecpu;
    public GameObject gameoverp;
    public GameObject textgameover;
    bool cpuaction;
    public Sprite down22;
    public Sprite up11;
    public GameObject coinbar;
    public bool coin;
    public GameObject[] faces;
    /// <summary>
    /// Stored in PlayerPrefs so coin progress outlasts the scene; PlayerPrefs.GetFloat gives 0
    /// while the key has never been set.
    /// </summary>
    public static float coinamount
    {
        get { return PlayerPrefs.GetFloat("coinamount"); }
        set { PlayerPrefs.SetFloat("coinamount", value); }
    }

    public GameObject[] faces2;
    public GameObject[] faces11;
    public GameObject[] faces22;
    public GameObject[] faces111;
    public GameObject[] faces222;
    public bool down;
    public bool dwn;
    public GameObject[] winp1;
    public GameObject[] winp2;
    public GameObject[] losp1;
    public GameObject[] losp2;
    public GameObject wining;
    public GameObject endthumb1;
    public GameObject endthumb2;
    public int winp1end;
    public int winp2end;
    public GameObject firstwin1;
    public GameObject sedwin1;
    public GameObject firstwin2;
    public GameObject sedwin2;
    public Sprite win1st;
    bool check1;
    bool check2;
    public GameObject thumbunlock;
    bool roundover;

    // Start is called before the first frame update
    void Start()
    {
        // The unlock panel shows only when the stored coin fill is exactly 1, for example after
        // enough 0.2 steps with the Image clamping the fill at 1.
        if (coinamount == 1)
        {
            thumbunlock.SetActive(true);
        }
        coinbar.GetComponent<Image>().fillAmount = coinamount;
        // selectthumb.ativecheck and ativecheck2 are 1-based, so each must be at least 1 and no
        // larger than the length of the face arrays.
        faces[selectthumb.ativecheck - 1].SetActive(true);
        faces2[selectthumb.ativecheck2 - 1].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // time is the CPU's wait before it picks a new action; once it is below zero, a new action
        // is rolled every frame.
        time -= Time.deltaTime;
        redbarfill1();
        redbarfill2();
        nofight();
        tiredthumb2();
        tiredthumb1();
        // roundover is set while a round result shows, freezing CPU moves until reload or reload1
        // clears it.
        if (!roundover)
        {
            // Counter-attack: the thumbs are touching, the stamina in redbar2 is above 0.2, and
            // the player thumb is down. Only actions 5, -1, -3 and 0 allow it, which is 4 of the
            // 11 values rand can give.
            if (colide && redbar2.GetComponent<Image>().fillAmount > 0.2 && !test)
            {
                if (action == 5 || action == -1 || action == -3 || action == 0)
                {
                    if (down)
                    {
                        test = true;
                        // test stays set until attack runs, so at most one attack is queued at a
                        // time.
                        Invoke("attack", 0.3f);
                    }
                }
            }

            if (time < 0)
            {
                rand();
            }
            // cpuaction stops a new flick, hold or dodge from starting until forflick or forhold
            // clears it.
            if (action == 1 && !flickcpu && !cpuaction && redbar2.GetComponent<Image>().fillAmount > 0.2)
            {
                cpuaction = true;
                flickcpu = true;
                flick();
            }
            if (action == 2 && !holdcpu && !cpuaction && redbar2.GetComponent<Image>().fillAmount > 0.2)
            {
                cpuaction = true;
                holdcpu = true;
                hold();
            }
            // A dodge needs no stamina; it raises the CPU thumb and clears cpuaction again at
            // once.
            if (action == 3 && !cpuaction)
            {
                cpuaction = true;
                fordoudge();
            }
            // Pulls time back to -1 once it falls below -5, so it never runs far below zero while
            // the CPU is waiting to act.
            if (time < -5)
            {
                time = -1;
            }
        }

        //up win back
        if (thisthumb1.powerbar.GetComponent<Image>().fillAmount == 0 && check1 == false && winp2end == 0)
        {
            // First round lost by thumb1: check1 stops this block from running again before
            // reload1, and it also stops the match-end block below from running in the same frame.
            roundover = true;
            winp2end = 1;
            check1 = true;
            firstwin2.GetComponent<Image>().sprite = win1st;
            // Both power bars are refilled for the next round. Without this, the 0 check would
            // still be true when reload1 clears check1.
            thisthumb2.powerbar.GetComponent<Image>().fillAmount = 1;
            thisthumb1.powerbar.GetComponent<Image>().fillAmount = 1;
            button1.SetActive(false);
            thumb11.SetActive(false);
            thumb22.SetActive(false);

            losp1[selectthumb.ativecheck - 1].SetActive(true);
            winp2[selectthumb.ativecheck2 - 1].SetActive(true);
            endthumb1.SetActive(true);
            endthumb2.SetActive(true);
            // After 4 seconds, reload1 hides the result, shows the thumbs again and lets the CPU
            // act.
            Invoke("reload1", 4f);
        }
        // Same as above for thumb2 losing its first round; reload clears check2 and roundover.
        if (thisthumb2.powerbar.GetComponent<Image>().fillAmount == 0 && check2 == false && winp1end == 0)
        {
            roundover = true;
            winp1end = 1;
            check2 = true;
            firstwin1.GetComponent<Image>().sprite = win1st;
            thisthumb2.powerbar.GetComponent<Image>().fillAmount = 1;
            thisthumb1.powerbar.GetComponent<Image>().fillAmount = 1;

            button1.SetActive(false);
            thumb11.SetActive(false);
            thumb22.SetActive(false);
            losp2[selectthumb.ativecheck2 - 1].SetActive(true);
            winp1[selectthumb.ativecheck - 1].SetActive(true);
            endthumb1.SetActive(true);
            endthumb2.SetActive(true);
            Invoke("reload", 4f);
        }

        // up win back end


        if (thisthumb1.powerbar.GetComponent<Image>().fillAmount == 0 && check1 == false && winp2end == 1)
        {
            // Second round lost by thumb1 (winp2end is already 1): the match ends. check1 is never
            // cleared after this and power bars are not refilled, so the result stays on screen.
            sedwin2.GetComponent<Image>().sprite = win1st;
            winp2end = 2;
            check1 = true;
            gameoverp.SetActive(true);
            thumb11.SetActive(false);
            thumb22.SetActive(false);
            winp2[selectthumb.ativecheck2 - 1].SetActive(true);
            losp1[selectthumb.ativecheck - 1].SetActive(true);
            wining.SetActive(true);
            endthumb1.SetActive(true);
            endthumb2.SetActive(true);
        }
        if (thisthumb2.powerbar.GetComponent<Image>().fillAmount == 0 && check2 == false && winp1end == 1)
        {
            sedwin1.GetComponent<Image>().sprite = win1st;
            winp1end = 2;
            check2 = true;
            gameoverp.SetActive(true);
            losp2[selectthumb.ativecheck2 - 1].SetActive(true);
            winp1[selectthumb.ativecheck - 1].SetActive(true);
            wining.SetActive(true);
            thumb11.SetActive(false);
            thumb22.SetActive(false);
            endthumb1.SetActive(true);
            endthumb2.SetActive(true);
            // coin makes sure a single match win adds coins only once, even though the winning
            // state persists across frames.
            if (coin == false)
            {
                            coin = true;
            // Adds a fifth of the bar per match win, for example 0.4 to 0.6, and saves the new
            // fill through coinamount.
            coinbar.GetComponent<Image>().fillAmount += 0.2f;
            coinamount = coinbar.GetComponent<Image>().fillAmount;
            }

        }
    }

    public void unlok()
    {
        thumbunlock.SetActive(false);
    }

    void rand()
    {
        // Random.Range with int arguments excludes the upper bound, so action is one of -5 to 5.
        // Only 1, 2 and 3 start a move.
        action = Random.Range(-5, 6);
    }
    public void panel()
    {
        puss.SetActive(true);
    }
    public void panel1()
    {
        puss.SetActive(false);
    }

    /// <summary>
    /// Lowers the player thumb. If the CPU thumb is already down (dwn) and still touching it, the
    /// up11 pose is used instead of the plain down pose.
    /// </summary>
    public void downthumb1()
    {
        if (dwn == false)
        {
            faces[selectthumb.ativecheck - 1].SetActive(false);
            faces11[selectthumb.ativecheck - 1].SetActive(true);
            faces111[selectthumb.ativecheck - 1].SetActive(false);
            isGrounded = true;
            thumb11.GetComponent<Image>().sprite = down1;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-160.2f, -159.6f);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(599.4f, 422.3f);
            down = true;
            thumb11.GetComponent<Collider2D>().offset = new Vector2(150.2f, -121.0f);
        }
        else if (dwn == true && colideend1 == false)
        {
            // Alternate pose, used while both thumbs are down and in contact.
            faces[selectthumb.ativecheck - 1].SetActive(false);
            faces11[selectthumb.ativecheck - 1].SetActive(false);
            faces111[selectthumb.ativecheck - 1].SetActive(true);
            isGrounded = true;
            thumb11.GetComponent<Image>().sprite = up11;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-187f, -180f);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(526.6f, 333.87f);
            thumb11.GetComponent<Collider2D>().offset = new Vector2(150.2f, -121.0f);
        }
        // colideend1 means the CPU thumb is not pressing, so forTh1 is switched on; its trigger
        // moves thumb11 in the draw order.
        if (colideend1 == true)
        {
            forTh1.SetActive(true);
        }
        // With no stamina left in redbar1, pressing cannot hold the thumbs down, and both are
        // raised again.
        if (redbar1.GetComponent<Image>().fillAmount == 0)
        {
            upthumb1();
            upthunmb2();
        }
    }
    public void upthumb1()
    {
        // The static thymb1cpu.power flag blocks raising the player thumb while it is set. Raising
        // it clears thumb2cpu.power.
        if (!thymb1cpu.power)
        {
            faces[selectthumb.ativecheck - 1].SetActive(true);
            faces11[selectthumb.ativecheck - 1].SetActive(false);
            faces111[selectthumb.ativecheck - 1].SetActive(false);
            thumb11.GetComponent<Image>().sprite = up1;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-319.2f, -185f);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(318.8f, 435.5f);
            thumb11.GetComponent<Collider2D>().offset = new Vector2(-5.196f, 140.31f);
            colide = false;
            colideend = true;
            down = false;
            thumb2cpu.power = false;
            forTh1.SetActive(false);
            forTh2.SetActive(false);
        }
    }
    /// <summary>
    /// Lowers the CPU thumb. It uses the down22 pose instead when the player thumb is down and
    /// still touching.
    /// </summary>
    public void downthumb2()
    {
        if (down == false)
        {
            faces2[selectthumb.ativecheck2 - 1].SetActive(false);
            faces22[selectthumb.ativecheck2 - 1].SetActive(true);
            faces222[selectthumb.ativecheck2 - 1].SetActive(false);
            isGrounded = false;
            dwn = true;
            thumb22.GetComponent<Image>().sprite = down2;
            thumb22.GetComponent<RectTransform>().localPosition = new Vector2(144f, -149f);
            thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(562f, 422f);
            thumb22.GetComponent<Collider2D>().offset = new Vector2(-212.3f, -69.7f);
        }
        else if (down == true && colideend == false)
        {
            isGrounded = false;
            faces2[selectthumb.ativecheck2 - 1].SetActive(false);
            faces22[selectthumb.ativecheck2 - 1].SetActive(false);
            faces222[selectthumb.ativecheck2 - 1].SetActive(true);
            thumb22.GetComponent<Image>().sprite = down22;
            thumb22.GetComponent<RectTransform>().localPosition = new Vector2(152f, -132f);
            thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(562f, 413.2f);
            thumb22.GetComponent<Collider2D>().offset = new Vector2(-212.3f, -69.7f);
        }
        // colideend means the player thumb is not pressing, so forTh2 is switched on.
        if (colideend == true)
        {
            forTh2.SetActive(true);

        }
        if (redbar2.GetComponent<Image>().fillAmount == 0)
        {
            upthumb1();
            upthunmb2();
        }
    }
    /// <summary>
    /// Raises the CPU thumb with no stamina check, then marks the contact with thumb1 as ended so
    /// redbar1 starts to refill.
    /// </summary>
    public void upthunmb2()
    {
        faces2[selectthumb.ativecheck2 - 1].SetActive(true);
        faces22[selectthumb.ativecheck2 - 1].SetActive(false);
        faces222[selectthumb.ativecheck2 - 1].SetActive(false);
        thumb22.GetComponent<Image>().sprite = up2;
        thumb22.GetComponent<RectTransform>().localPosition = new Vector2(265.6f, -138.4f);
        thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(309.9f, 435.5f);
        thumb22.GetComponent<Collider2D>().offset = new Vector2(-39.4f, 121.0f);
        colide1 = false;
        colideend1 = true;
        thymb1cpu.power = false;
        forTh2.SetActive(false);
        forTh1.SetActive(false);

        Debug.Log("upthumbdone");
        dwn = false;

    }
    /// <summary>
    /// Tags "thumb1" and "thumb2" start contact for that thumb, which drains the matching stamina
    /// bar each frame until the thumb is raised.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "thumb1")
        {
            Debug.Log("triggerenterthumb1");
            dwnchek = 2;
            colide = true;
            colideend = false;
        }
        if (other.tag == "thumb2")
        {
            Debug.Log("triggerenterthumb2");
            dwnchek = 1;
            colide1 = true;
            colideend1 = false;
        }
        if (other.tag == "forthumb1")
        {
            // Moves the thumb to sibling index 1 under its UI parent, which changes its draw order
            // among its siblings.
            thumb11.transform.SetSiblingIndex(1);
        }
        if (other.tag == "forthumb2")
        {
            thumb22.transform.SetSiblingIndex(1);

        }
    }
    /// <summary>
    /// Changes the bar by 0.02 per frame, so the rate depends on frame rate: a full bar empties in
    /// about 50 frames of contact. Image clamps fill to 0 to 1, so the exact 0 check below can
    /// match.
    /// </summary>
    void redbarfill2()
    {
        if (colide == true)
        {
            redbar2.GetComponent<Image>().fillAmount -= 0.02f;
        }
        // An empty redbar2 raises the CPU thumb; tiredthumb1 raises the player thumb for the same
        // condition.
        if (redbar2.GetComponent<Image>().fillAmount == 0)
        {
            faces2[selectthumb.ativecheck2 - 1].SetActive(true);
            faces22[selectthumb.ativecheck2 - 1].SetActive(false);
            faces222[selectthumb.ativecheck2 - 1].SetActive(false);
            thumb22.GetComponent<Image>().sprite = up2;
            thumb22.GetComponent<RectTransform>().localPosition = new Vector2(265.6f, -138.4f);
            thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(309.9f, 435.5f);
            thumb22.GetComponent<Collider2D>().offset = new Vector2(-39.4f, 121.0f);

            dwn = false;
            colide1 = false;
            colideend1 = true;
            thymb1cpu.power = false;
            forTh2.SetActive(false);
            forTh1.SetActive(false);

            Debug.Log("upthumbdone");
        }
        // colideend is set when the player thumb is raised, so redbar2 refills while the thumbs
        // are apart.
        if (colideend == true)
        {
            redbar2.GetComponent<Image>().fillAmount += 0.02f;
        }
    }
    /// <summary>
    /// Mirrors redbarfill2 for redbar1, which drains while colide1 is set and refills once
    /// colideend1 is set.
    /// </summary>
    void redbarfill1()
    {
        if (colide1 == true)
        {
            redbar1.GetComponent<Image>().fillAmount -= 0.02f;
        }
        if (redbar1.GetComponent<Image>().fillAmount == 0)
        {
            faces[selectthumb.ativecheck - 1].SetActive(true);
            faces11[selectthumb.ativecheck - 1].SetActive(false);
            faces111[selectthumb.ativecheck - 1].SetActive(false);
            thumb11.GetComponent<Image>().sprite = up1;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-319.2f, -185f);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(318.8f, 435.5f);
            thumb11.GetComponent<Collider2D>().offset = new Vector2(-5.196f, 140.31f);
            colide = false;
            colideend = true;
            down = false;
            dwnchek = 0;
            thumb2cpu.power = false;
            forTh1.SetActive(false);
            forTh2.SetActive(false);
        }
        if (colideend1 == true)
        {
            redbar1.GetComponent<Image>().fillAmount += 0.02f;
        }
    }

    /// <summary>
    /// When both stamina bars are empty, neither thumb can stay down, so both are raised.
    /// </summary>
    void nofight()
    {
        if (redbar1.GetComponent<Image>().fillAmount == 0 && redbar2.GetComponent<Image>().fillAmount == 0)
        {
            upthumb1();
            upthunmb2();
        }
    }

    void flick()
    {
        // The int Random.Range gives 3 or 4, so the flick holds the CPU thumb down for 0.3 or 0.4
        // seconds before forflick raises it.
        float a = Random.Range(3, 5);
        a /= 10;
        downthumb2();
        Debug.Log("A: " + a + "  Colend :" + colide);
        Invoke("forflick", a);
    }
    void hold()
    {
        // The int Random.Range gives 1 or 2, so the hold lasts 1 or 2 whole seconds.
        float a = Random.Range(1, 3);
        downthumb2();

        Invoke("forhold", a);
    }
    /// <summary>
    /// Presses the CPU thumb, and raises it again at once if the player thumb has already been
    /// raised. It then clears test so another counter can be queued.
    /// </summary>
    void attack()
    {
        downthumb2();

        if (colideend == true)
        {
            upthunmb2();

        }
        test = false;
    }
    /// <summary>
    /// Sets a 1-second wait before the next action is rolled; forhold uses 2 seconds. Both also
    /// roll a new action at once.
    /// </summary>
    void forflick()
    {
        upthunmb2();


        time = 1;
        flickcpu = false;
        cpuaction = false;
        Debug.Log("Done Flick");
        rand();
    }
    void forhold()
    {
        upthunmb2();

        time = 2;
        holdcpu = false;
        cpuaction = false;
        Debug.Log("Done Hold");
        rand();
    }
    /// <summary>
    /// Unlike flick and hold, this frees cpuaction at once, so a dodge can be rolled again on any
    /// later frame.
    /// </summary>
    void fordoudge()
    {
        upthunmb2();
        cpuaction = false;
    }

    /// <summary>
    /// Raises the player thumb when its stamina, redbar2, is empty; tiredthumb2 does the same for
    /// the CPU thumb and redbar1.
    /// </summary>
    void tiredthumb1()
    {
        if (redbar2.GetComponent<Image>().fillAmount == 0)
        {
            faces[selectthumb.ativecheck - 1].SetActive(true);
            faces11[selectthumb.ativecheck - 1].SetActive(false);
            faces111[selectthumb.ativecheck - 1].SetActive(false);
            thumb11.GetComponent<Image>().sprite = up1;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-319.2f, -185f);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(318.8f, 435.5f);
            thumb11.GetComponent<Collider2D>().offset = new Vector2(-5.196f, 140.31f);
            colide = false;
            colideend = true;
            dwnchek = 0;
            down = false;
            thumb2cpu.power = false;
        }
    }
    /// <summary>
    /// Raises the CPU thumb when the player's stamina bar redbar1 is empty, and sets colideend1 so
    /// that bar refills.
    /// </summary>
    void tiredthumb2()
    {
        if (redbar1.GetComponent<Image>().fillAmount == 0)
        {
            faces2[selectthumb.ativecheck2 - 1].SetActive(true);
            faces22[selectthumb.ativecheck2 - 1].SetActive(false);
            faces222[selectthumb.ativecheck2 - 1].SetActive(false);
            thumb22.GetComponent<Image>().sprite = up2;
            thumb22.GetComponent<RectTransform>().localPosition = new Vector2(265.6f, -138.4f);
            thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(307.9f, 435.5f);
            thumb22.GetComponent<Collider2D>().offset = new Vector2(-39.4f, 121.0f);

            dwn = false;
            colide1 = false;
            colideend1 = true;
            thymb1cpu.power = false;
        }
    }

    /// <summary>
    /// Restores play after thumb1 wins a round: it turns off every face in both arrays, then turns
    /// back on only the selected pair. faces2 must be at least as long as faces.
    /// </summary>
    void reload()
    {
        for (int i = 0; i < faces.Length; i++)
        {

            faces[i].SetActive(false);
            faces2[i].SetActive(false);

        }
        button1.SetActive(true);
        endthumb1.SetActive(false);
        endthumb2.SetActive(false);
        losp2[selectthumb.ativecheck2 - 1].SetActive(false);
        winp1[selectthumb.ativecheck - 1].SetActive(false);
        thumb11.SetActive(true);
        thumb22.SetActive(true);
        faces[selectthumb.ativecheck - 1].SetActive(true);
        faces2[selectthumb.ativecheck2 - 1].SetActive(true);
        // Clearing check2 lets a second round loss for thumb2 be detected; winp1end stays 1, so
        // that loss ends the match.
        check2 = false;
        roundover = false;
    }

    /// <summary>
    /// Same as reload, but undoes the display of a round won by thumb2, and clears check1.
    /// </summary>
    void reload1()
    {
        for (int i = 0; i < faces.Length; i++)
        {

            faces[i].SetActive(false);
            faces2[i].SetActive(false);

        }
        button1.SetActive(true);
        endthumb1.SetActive(false);
        endthumb2.SetActive(false);
        losp1[selectthumb.ativecheck - 1].SetActive(false);
        winp2[selectthumb.ativecheck2 - 1].SetActive(false);
        thumb11.SetActive(true);
        thumb22.SetActive(true);
        faces[selectthumb.ativecheck - 1].SetActive(true);
        faces2[selectthumb.ativecheck2 - 1].SetActive(true);
        check1 = false;
        roundover = false;
    }
}
