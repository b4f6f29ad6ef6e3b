/*
 * Character-select screen where two player cursors each step through six highlights while a third
 * highlight jumps at random as the computer's pick. Start shows the indicator and confirm button
 * chosen by homescripte.count. FixedUpdate then copies which highlight of each group is active
 * into three static fields, and re-rolls the computer pick about every 0.1 seconds. OK freezes the
 * computer pick and loads scene 4 two seconds later, while Ok1 loads scene 3 after two seconds and
 * leaves the pick rolling.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class selectthumb : MonoBehaviour
{
    /// <summary>
    /// Cursor moved by left and right; it needs at least six entries, and num is the shown index,
    /// from 0 to 5.
    /// </summary>
    public GameObject[] select;
    public int num;

    /// <summary>
    /// Second cursor, moved by up and down over num1 the same way.
    /// </summary>
    public GameObject[] select1;
    public int num1;

    public GameObject[] selectcpu;

    /// <summary>
    /// Index of the computer highlight now shown; it starts at 0, so selectcpu[0] is the first one
    /// hidden.
    /// </summary>
    private int num2;

    private float delay;

    /// <summary>
    /// OK sets this to 1, which makes CPU skip every later re-roll.
    /// </summary>
    private int ok;

    public GameObject[] countno;

    public GameObject ok1;
    public GameObject ok2;
    // Use this for initialization
    void Start ()
    {
        Debug.Log(homescripte.count);
        // count must be at least 1, since count 1 shows countno[0].
        countno[homescripte.count - 1].SetActive(true);

        // Count 1 shows ok2 and count 2 shows ok1; any other count shows neither.
        if (homescripte.count == 1)
        {
            ok2.SetActive(true);
        }
        else if (homescripte.count == 2)
        {
            ok1.SetActive(true);
        }
	}
	
    void FixedUpdate()
    {
        check();
        check1();
        check2();
        // Inside FixedUpdate, Time.deltaTime gives the fixed step, so the re-roll fires once delay
        // first exceeds 0.1 seconds, and then delay restarts from zero.
        delay += Time.deltaTime;
        Debug.Log(Time.deltaTime);
        if (delay>0.1)
        {
            CPU();
            delay = 0;
        }
    }
    //左右前後
    public void left()
    {
        // Wraps around: from 0 it goes to 5, otherwise to num minus one; the old highlight is
        // hidden first so only one stays on.
        if (num!= 0)
        {
            select[num].SetActive(false);
        }
        if (num>0)
        {
            num--;
            select[num].SetActive(true);
        }
        else if (num == 0)
        {
            select[num].SetActive(false);
            num = 5;
            select[num].SetActive(true);
        }
    }
    public void right()
    {
        // Mirror of left: from 5 it wraps to 0.
        if (num != 5)
        {
            select[num].SetActive(false);
        }
        if (num < 5)
        {
            num++;
            select[num].SetActive(true);
        }
        else if (num == 5)
        {
            select[num].SetActive(false);
            num = 0;
            select[num].SetActive(true);
        }
    }
    /// <summary>
    /// up and down apply the same wrap rules as left and right to num1 and select1.
    /// </summary>
    public void up()
    {
        if (num1 != 0)
        {
            select1[num1].SetActive(false);
        }
        if (num1 > 0)
        {
            num1--;
            select1[num1].SetActive(true);
        }
        else if (num1 == 0)
        {
            select1[num1].SetActive(false);
            num1 = 5;
            select1[num1].SetActive(true);
        }
    }
    public void down()
    {
        if (num1 != 5)
        {
            select1[num1].SetActive(false);
        }
        if (num1 < 5)
        {
            num1++;
            select1[num1].SetActive(true);
        }
        else if (num1 == 5)
        {
            select1[num1].SetActive(false);
            num1 = 0;
            select1[num1].SetActive(true);
        }
    }
    public void OK()
    {
        ok = 1;
        // The load is found by method name through Invoke, so renaming nextscene would stop it.
        Invoke("nextscene", 2f);
    }
    //2p
    public void Ok1()
    {
        Invoke("nextscene2p", 2f);
    }
    void CPU()
    {
        // Random.Range with ints excludes the upper bound, giving 0 to 5, and the same index can
        // repeat. Each roll also sets Time.timeScale back to 1.
        if (ok!=1)
        {
            selectcpu[num2].SetActive(false);
            num2 = Random.Range(0, 6);
            Debug.Log(num2);
            Time.timeScale = 1;
            selectcpu[num2].SetActive(true);
        }

    }

    private void nextscene()
    {
        SceneManager.LoadScene(4);
    }

    private void nextscene2p()
    {
        SceneManager.LoadScene(3);
    }
 
    /// <summary>
    /// Holds 1 to 6 for the active entry of select; being static, it keeps its value after the
    /// scene changes.
    /// </summary>
    public static int ativecheck;

    private void check()
    {
        // Checks run in index order, so if several entries are active the highest wins; if none is
        // active the previous value stays.
        if (select[0].activeSelf)
        {
            ativecheck = 1;
        }
        if (select[1].activeSelf)
        {
            ativecheck = 2;
        }
        if (select[2].activeSelf)
        {
            ativecheck = 3;
        }
        if (select[3].activeSelf)
        {
            ativecheck = 4;
        }
        if (select[4].activeSelf)
        {
            ativecheck = 5;
        }
        if (select[5].activeSelf)
        {
            ativecheck = 6;
        }

    }

    public static int ativecheck1;

    private void check1()
    {
        if (select1[0].activeSelf)
        {
            ativecheck1 = 1;
        }
        if (select1[1].activeSelf)
        {
            ativecheck1 = 2;
        }
        if (select1[2].activeSelf)
        {
            ativecheck1 = 3;
        }
        if (select1[3].activeSelf)
        {
            ativecheck1 = 4;
        }
        if (select1[4].activeSelf)
        {
            ativecheck1 = 5;
        }
        if (select1[5].activeSelf)
        {
            ativecheck1 = 6;
        }

    }

    public static int ativecheck2;

    private void check2()
    {
        if (selectcpu[0].activeSelf)
        {
            ativecheck2 = 1;
        }
        if (selectcpu[1].activeSelf)
        {
            ativecheck2 = 2;
        }
        if (selectcpu[2].activeSelf)
        {
            ativecheck2 = 3;
        }
        if (selectcpu[3].activeSelf)
        {
            ativecheck2 = 4;
        }
        if (selectcpu[4].activeSelf)
        {
            ativecheck2 = 5;
        }
        if (selectcpu[5].activeSelf)
        {
            ativecheck2 = 6;
        }
    }
}
