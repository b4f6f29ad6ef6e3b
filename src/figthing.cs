/*
 * Runs a two-player thumb fight drawn on a UI canvas. Button handlers press a thumb down or lift
 * it; each one swaps the sprite, rect, collider offset and visible face variant. Trigger contacts
 * set the colide flags, and these drain or refill the two red bars every frame and force thumbs
 * back up when a bar empties. Update watches each thumb's powerbar. The first time one empties,
 * the other player scores a round and play resumes four seconds later through reload or reload1.
 * The second time, the game-over panel is shown. Face, win and lose arrays are indexed by the
 * 1-based selections selectthumb.ativecheck and ativecheck1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

public class figthing : MonoBehaviour
{
    //panel
    public GameObject puss;

    //bartst1
    public GameObject thumb11;
    public Sprite up1;
    public Sprite down1;

    //bart2
    public GameObject thumb22;
    public Sprite up2;
    public Sprite down2;

    private int dwnchek;

    //bar1
    public GameObject redbar2;
    /// <summary>
    /// Every assignment sets colide and colideend to opposite values; both start false. A
    /// "thumb1"-tagged trigger sets colide, which drains redbar2 by 0.02 per frame. upthumb1, an
    /// empty redbar1, or the nofight branch for an empty redbar2 sets colideend instead, which
    /// refills redbar2 at the same rate.
    /// </summary>
    public bool colide;
    public bool colideend;
    //bar2
    public GameObject redbar1;
    /// <summary>
    /// Mirror pair for "thumb2"-tagged contacts: colide1 drains redbar1 and colideend1 refills it.
    /// colideend1 is set by upthunmb2 and by the empty-bar resets of thumb22.
    /// </summary>
    public bool colide1;
    public bool colideend1;

    /// <summary>
    /// True after downthumb1 last acted and false after downthumb2 last acted.
    /// </summary>
    public bool isGrounded;

    public GameObject forTh1;
    public GameObject forTh2;
    public thumb1 thisthumb1;
    public thumb2 thisthumb2;
    public GameObject button1;
    public GameObject button2;
    public Sprite down11;
    public Sprite down22;
    public GameObject gameoverp;
    public GameObject textgameover;
    public GameObject coin;
    public GameObject[] faces;
    public GameObject[] faces2;
    public GameObject[] faces11;
    public GameObject[] faces22;
    public GameObject[] faces111;
    public GameObject[] faces222;
    public GameObject[] winp1;
    public GameObject[] winp2;
    public GameObject[] losp1;
    public GameObject[] losp2;
    public GameObject wining;
    public GameObject endthumb1;
    public GameObject endthumb2;
    /// <summary>
    /// Rounds won by each player: 0, then 1 after the first win, then 2 at game over. winp1end
    /// counts thumb 2's powerbar emptying, and winp2end counts thumb 1's.
    /// </summary>
    public int winp1end;
    public int winp2end;
    public GameObject firstwin1;
    public GameObject sedwin1;
    public GameObject firstwin2;
    public GameObject sedwin2;
    public Sprite win1st;
    /// <summary>
    /// Latches that let a round end for each powerbar be handled once. Update sets them, and
    /// reload1 clears check1 while reload clears check2.
    /// </summary>
    bool check1;
    bool check2;

    public GameObject thumbunlock;
    private bool wait;
    private bool wait1;
    private void Start()
    {
            // The coin image mirrors fightcpu.coinamount, which RewardVideoAd raises in steps of
            // 0.2 up to 1.
            coin.GetComponent<Image>().fillAmount = fightcpu.coinamount;
            if (fightcpu.coinamount == 1)
            {
                thumbunlock.SetActive(true);
            }

            // ativecheck and ativecheck1 are 1-based: ativecheck 3 shows faces[2]. Both must be at
            // least 1 for these indices to exist.
            faces[selectthumb.ativecheck - 1].SetActive(true);
            faces2[selectthumb.ativecheck1 - 1].SetActive(true);
    }
    private void Update()
    {
        // The bars update before the win checks, so a reset caused by an empty bar happens in the
        // same frame.
        redbarfill1();
        redbarfill2();
        nofight();

        // Player two takes the first round. Both powerbars are refilled to 1 here. Without that,
        // once reload1 clears check1 four seconds later, the still-empty bar would count as a
        // second win at once. Setting check1 also keeps the game-over block below from firing in
        // this same frame.
        if (thisthumb1.powerbar.GetComponent<Image>().fillAmount == 0 &&  !check1 && winp2end == 0)
        {
            winp2end = 1;
            check1 = true;
            sedwin1.GetComponent<Image>().sprite = win1st;
            thisthumb2.powerbar.GetComponent<Image>().fillAmount = 1;
            thisthumb1.powerbar.GetComponent<Image>().fillAmount = 1;
            button1.SetActive(false);
            thumb11.SetActive(false);
            thumb22.SetActive(false);
            losp1[selectthumb.ativecheck - 1].SetActive(true);
            winp2[selectthumb.ativecheck1 - 1].SetActive(true);
            endthumb1.SetActive(true);
            endthumb2.SetActive(true);
            Invoke("reload1", 4);
        }
        // Mirror for thumb 2's powerbar: player one's first win, undone four seconds later by
        // reload, which clears check2.
        if(thisthumb2.powerbar.GetComponent<Image>().fillAmount == 0 && !check2 && winp1end == 0)
        {

            winp1end = 1;
            check2 = true;
            firstwin1.GetComponent<Image>().sprite = win1st;
            thisthumb2.powerbar.GetComponent<Image>().fillAmount = 1;
            thisthumb1.powerbar.GetComponent<Image>().fillAmount = 1;
            button1.SetActive(false);
            thumb11.SetActive(false);
            thumb22.SetActive(false);
            losp2[selectthumb.ativecheck1 - 1].SetActive(true);
            winp1[selectthumb.ativecheck - 1].SetActive(true);
            endthumb1.SetActive(true);
            endthumb2.SetActive(true);
            Invoke("reload", 4);
        }
        // Second loss for thumb 1 ends the match. check1 stays set and nothing is scheduled, so no
        // block matches again. winp2end goes 0 to 1 in the first block and 1 to 2 here.
        if (thisthumb1.powerbar.GetComponent<Image>().fillAmount == 0 && !check1 && winp2end == 1)
        {
            sedwin2.GetComponent<Image>().sprite = win1st;
            winp2end = 2;
            check1 = true;
            gameoverp.SetActive(true);
            thumb11.SetActive(false);
            thumb22.SetActive(false);
            winp2[selectthumb.ativecheck1 - 1].SetActive(true);
            losp1[selectthumb.ativecheck - 1].SetActive(true);
            wining.SetActive(true);
            endthumb1.SetActive(true);
            endthumb2.SetActive(true);
        }
        if(thisthumb2.powerbar.GetComponent<Image>().fillAmount == 0 && !check2 && winp1end == 1)
        {
            firstwin2.GetComponent<Image>().sprite = win1st;
            winp1end = 2;
            check2 = true;
            gameoverp.SetActive(true);
            thumb11.SetActive(false);
            thumb22.SetActive(false);
            losp2[selectthumb.ativecheck1 - 1].SetActive(true);
            winp1[selectthumb.ativecheck - 1].SetActive(true);
            wining.SetActive(true);
            endthumb1.SetActive(true);
            endthumb2.SetActive(true);
        }
    }

    public void unlok()
    {
        thumbunlock.SetActive(false);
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
    /// Picks one of two pressed poses: the free pose when colideend1 is true, or the contact pose
    /// when colide1 is true. Before any trigger both flags are false, so no pose applies and forTh1
    /// stays hidden.
    /// </summary>
    public void downthumb1()
    {
        if (!colide1 && colideend1)
        {
            faces[selectthumb.ativecheck -1].SetActive(false);
            faces11[selectthumb.ativecheck -1].SetActive(true);
            faces111[selectthumb.ativecheck -1].SetActive(false);
            isGrounded = true;
            thumb11.GetComponent<Image>().sprite = down1;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-143, -193);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(607.2f, 402);
            thumb11.GetComponent<Collider2D>().offset = new Vector2(150.2f, -121f);
        }
        else if (colide1 && !colideend1)
        {
            faces[selectthumb.ativecheck - 1].SetActive(false);
            faces11[selectthumb.ativecheck - 1].SetActive(false);
            faces111[selectthumb.ativecheck - 1].SetActive(true);
            isGrounded = true;
            thumb11.GetComponent<Image>().sprite = down11;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-182, -204);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(543.8f, 296.38f);
            thumb11.GetComponent<Collider2D>().offset = new Vector2(150.2f, -121f);
        }

        if (colideend1)
        {
            forTh1.SetActive(true);

        }
    }
    /// <summary>
    /// Acts only while the static thumb1.power is false. It restores the up sprite, rect and
    /// collider offset and sets colideend, which starts refilling redbar2. It also clears
    /// thumb2.power, which is the condition upthunmb2 needs before it will lift the other thumb.
    /// </summary>
    public void upthumb1()
    {

        if (!thumb1.power)
        {
            faces[selectthumb.ativecheck - 1].SetActive(true);
            faces11[selectthumb.ativecheck - 1].SetActive(false);
            faces111[selectthumb.ativecheck - 1].SetActive(false);
            thumb11.GetComponent<Image>().sprite = up1;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-319.2f, -190.2f);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(304.5f, 449.4f);
            thumb11.GetComponent<Collider2D>().offset = new Vector2(-5.196f, 140.31f);
            colide = false;
            colideend = true;
            dwnchek = 0;
            thumb2.power = false;
            forTh1.SetActive(false);
            forTh2.SetActive(false);

        }
    }
    /// <summary>
    /// Same as downthumb1 for thumb 2, but chosen by colide/colideend and leaving isGrounded false.
    /// The two ifs exclude each other because the flags are always set to opposite values.
    /// </summary>
    public void downthumb2()
    {

        if (!colide && colideend)
        {
            faces2[selectthumb.ativecheck1 - 1].SetActive(false);
            faces22[selectthumb.ativecheck1 - 1].SetActive(true);
            faces222[selectthumb.ativecheck1 - 1].SetActive(false);
            isGrounded = false;
            thumb22.GetComponent<Image>().sprite = down2;
            thumb22.GetComponent<RectTransform>().localPosition = new Vector2(149, -159);
            thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(558.2f, 404);
            thumb22.GetComponent<Collider2D>().offset = new Vector2(-212.3f, -69.7f);
        }
        if(colide && !colideend)
        {
            faces2[selectthumb.ativecheck1 - 1].SetActive(false);
            faces22[selectthumb.ativecheck1 - 1].SetActive(false);
            faces222[selectthumb.ativecheck1 - 1].SetActive(true);
            isGrounded = false;
            thumb22.GetComponent<Image>().sprite = down22;
            thumb22.GetComponent<RectTransform>().localPosition = new Vector2(152, -164);
            thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(537.3f, 344);
            thumb22.GetComponent<Collider2D>().offset = new Vector2(-212.3f, -69.7f);
        }
        if (colideend)
        {
            forTh2.SetActive(true);
        }
    }
    /// <summary>
    /// Mirror of upthumb1: it needs thumb2.power to be false, sets colideend1 so redbar1 refills,
    /// and clears thumb1.power.
    /// </summary>
    public void upthunmb2()
    {


        if (!thumb2.power)
        {
            faces2[selectthumb.ativecheck1 - 1].SetActive(true);
            faces22[selectthumb.ativecheck1 - 1].SetActive(false);
            faces222[selectthumb.ativecheck1 - 1].SetActive(false);
            thumb22.GetComponent<Image>().sprite = up2;
            thumb22.GetComponent<RectTransform>().localPosition = new Vector2(265.8f, -145.4f);
            thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(307.9f, 449.4f);
            thumb22.GetComponent<Collider2D>().offset = new Vector2(-39.4f, 121f);
            colide1 = false;
            colideend1 = true;
            thumb1.power = false;
            forTh2.SetActive(false);
            forTh1.SetActive(false);

        }
    }

    /// <summary>
    /// A collider has one tag, so at most one block runs per contact. SetSiblingIndex(1) moves the
    /// thumb within its parent, and a canvas draws later siblings over earlier ones, so this
    /// changes which thumb is drawn on top.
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
            thumb11.transform.SetSiblingIndex(1);
        }
        if (other.tag == "forthumb2")
        {
            thumb22.transform.SetSiblingIndex(1);
        }
    }

    /// <summary>
    /// fillAmount is clamped to 0 through 1, so draining 0.02 from 1 reaches exactly 0 after 50
    /// frames, and the == 0 test can match. The reset clears colide1 but not colide, so while
    /// colide holds the bar stays at 0 and this reset repeats every frame.
    /// </summary>
    void redbarfill2()
    {
        if (colide)
        {
            redbar2.GetComponent<Image>().fillAmount -= 0.02f;
        }
        if (redbar2.GetComponent<Image>().fillAmount == 0)
        {
            faces2[selectthumb.ativecheck1 - 1].SetActive(true);
            faces22[selectthumb.ativecheck1 - 1].SetActive(false);
            faces222[selectthumb.ativecheck1 - 1].SetActive(false);
            thumb22.GetComponent<Image>().sprite = up2;
            thumb22.GetComponent<RectTransform>().localPosition = new Vector2(265.8f, -145.4f);
            thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(307.9f, 449.4f);
            thumb22.GetComponent<Collider2D>().offset = new Vector2(-39.4f, 121f);
            colide1 = false;
            colideend1 = true;
            thumb1.power = false;
            forTh2.SetActive(false);
            forTh1.SetActive(false);

        }
        if (colideend)
        {
            redbar2.GetComponent<Image>().fillAmount += 0.02f;
        }
    }
    /// <summary>
    /// Mirror of redbarfill2: colide1 drains redbar1, an empty redbar1 forces thumb11 up, and
    /// colideend1 refills the bar.
    /// </summary>
    void redbarfill1()
    {
        if (colide1)
        {
            redbar1.GetComponent<Image>().fillAmount -= 0.02f;
        }
        if (redbar1.GetComponent<Image>().fillAmount == 0)
        {
            faces[selectthumb.ativecheck - 1].SetActive(true);
            faces11[selectthumb.ativecheck - 1].SetActive(false);
            faces111[selectthumb.ativecheck - 1].SetActive(false);
            thumb11.GetComponent<Image>().sprite = up1;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-319.2f, -190.2f);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(304.5f, 449.4f);
            thumb11.GetComponent<Collider2D>().offset = new Vector2(-5.196f, 140.31f);
            colide = false;
            colideend = true;
            dwnchek = 0;
            thumb2.power = false;
            forTh1.SetActive(false);
            forTh2.SetActive(false);
        }
        if (colideend1)
        {
            redbar1.GetComponent<Image>().fillAmount += 0.02f;
        }
    }
    /// <summary>
    /// If both bars are empty, both thumbs are lifted through the normal handlers, which still
    /// check the power flags. If only redbar1 is empty, thumb22 is forced up; since redbarfill1
    /// already lifted thumb11, one empty bar ends up lifting both thumbs. The redbar2 case is the
    /// mirror.
    /// </summary>
    void nofight()
    {
        if (redbar1.GetComponent<Image>().fillAmount == 0 && redbar2.GetComponent<Image>().fillAmount == 0)
        {
          
            upthumb1();
            upthunmb2();
            
        }else if (redbar1.GetComponent<Image>().fillAmount == 0)
        {
            faces2[selectthumb.ativecheck1 - 1].SetActive(true);
            faces22[selectthumb.ativecheck1 - 1].SetActive(false);
            faces222[selectthumb.ativecheck1 - 1].SetActive(false);
            thumb22.GetComponent<Image>().sprite = up2;
            thumb22.GetComponent<RectTransform>().localPosition = new Vector2(265.8f, -145.4f);
            thumb22.GetComponent<RectTransform>().sizeDelta = new Vector2(307.9f, 449.4f);
            thumb22.GetComponent<Collider2D>().offset = new Vector2(-39.4f, 121f);
            colide1 = false;
            colideend1 = true;
            thumb1.power = false;
            forTh2.SetActive(false);
            forTh1.SetActive(false);

        }
        else if (redbar2.GetComponent<Image>().fillAmount == 0) 
        { 
            faces[selectthumb.ativecheck - 1].SetActive(true);
            faces11[selectthumb.ativecheck - 1].SetActive(false);
            faces111[selectthumb.ativecheck - 1].SetActive(false);
            thumb11.GetComponent<Image>().sprite = up1;
            thumb11.GetComponent<RectTransform>().localPosition = new Vector2(-319.2f, -190.2f);
            thumb11.GetComponent<RectTransform>().sizeDelta = new Vector2(304.5f, 449.4f);
            thumb11.GetComponent<Collider2D>().offset = new Vector2(-5.196f, 140.31f);
            colide = false;
            colideend = true;
            dwnchek = 0;
            thumb2.power = false;
            forTh1.SetActive(false);
            forTh2.SetActive(false);

        }
    }

    /// <summary>
    /// The loop indexes faces2 with faces.Length, so faces2 needs at least as many entries. All
    /// faces are hidden first, then only the selected ones are shown again. Clearing check2 lets
    /// the game-over block for thumb 2 fire on the next empty powerbar.
    /// </summary>
    void reload()
    {
        for (int a = 0; a < faces.Length; a++)
        {
            faces[a].SetActive(false);
            faces2[a].SetActive(false);
        }
        button1.SetActive(true);
        endthumb1.SetActive(false);
        endthumb2.SetActive(false);
        losp2[selectthumb.ativecheck1 - 1].SetActive(false);
        winp1[selectthumb.ativecheck - 1].SetActive(false);
        thumb11.SetActive(true);
        thumb22.SetActive(true);
        faces[selectthumb.ativecheck - 1].SetActive(true);
        faces2[selectthumb.ativecheck1 - 1].SetActive(true);
        check2 = false;

    }
    /// <summary>
    /// Mirror of reload for a round won by player two. It clears check1.
    /// </summary>
    void reload1()
    {
        for (int a = 0; a < faces.Length; a++)
        {
            faces[a].SetActive(false);
            faces2[a].SetActive(false);
        }
        button1.SetActive(true);
        endthumb1.SetActive(false);
        endthumb2.SetActive(false);
        losp1[selectthumb.ativecheck - 1].SetActive(false);
        winp2[selectthumb.ativecheck1 - 1].SetActive(false);
        thumb11.SetActive(true);
        thumb22.SetActive(true);
        faces[selectthumb.ativecheck - 1].SetActive(true);
        faces2[selectthumb.ativecheck1 - 1].SetActive(true);
        check1 = false;

    }
}
