using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Selection screen. Three rows of six markers (select, select1, selectcpu) are indexed 0..5, and
/// the static ativecheck fields publish each row's active marker as 1..6.
/// </summary>
public class selectthumb : MonoBehaviour
{
    public GameObject[] select;
    public int num;

    public GameObject[] select1;
    public int num1;

    public GameObject[] selectcpu;

    private int num2;

    private float delay;

    private int ok;

    public GameObject[] countno;

    public GameObject ok1;
    public GameObject ok2;
    // Use this for initialization
    void Start ()
    {
        Debug.Log(homescripte.count);
        // homescripte.count must be between 1 and countno.Length, otherwise this index throws.
        countno[homescripte.count - 1].SetActive(true);

        // Only a count of 1 or 2 enables one of the two OK objects; any other count enables
        // neither.
        if (homescripte.count == 1)
        {
            ok2.SetActive(true);
        }
        else if (homescripte.count == 2)
        {
            ok1.SetActive(true);
        }
	}
	
    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime reports the fixed timestep, so the CPU re-roll rate
    /// follows the physics step rather than the frame rate.
    /// </summary>
    void FixedUpdate()
    {
        check();
        check1();
        check2();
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
        // When num is 0 the marker is hidden in the wrap branch below instead. The hard-coded 5
        // assumes select has exactly six entries.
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
    /// <summary>
    /// Mirror of left: moving past 5 wraps back to 0.
    /// </summary>
    public void right()
    {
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
    /// Same wrap rule as left, applied to select1 and num1.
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
    /// <summary>
    /// Same wrap rule as right, applied to select1 and num1.
    /// </summary>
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
    /// <summary>
    /// Setting ok freezes the CPU marker on its current pick before scene 4 loads two seconds
    /// later.
    /// </summary>
    public void OK()
    {
        ok = 1;
        Invoke("nextscene", 2f);
    }
    //2p
    public void Ok1()
    {
        Invoke("nextscne", 2f);
    }
    /// <summary>
    /// Hides the current marker before rolling, so at most one CPU marker is active.
    /// </summary>
    void CPU()
    {
        if (ok!=1)
        {
            selectcpu[num2].SetActive(false);
            // The integer overload excludes the maximum, giving 0..5.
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

    private void nextscne()
    {
        SceneManager.LoadScene(3);
    }
 
    /// <summary>
    /// Static, so the value outlives this scene. It keeps its last value if no marker is active.
    /// </summary>
    public static int ativecheck;

    private bool ativeone;
    private bool ativeonep12;
    private bool ativeonep13;
    private bool ativeonep14;
    private bool ativeonep15;
    private bool ativeonep16;

    /// <summary>
    /// If several markers are active, the highest index wins because later checks overwrite earlier
    /// ones.
    /// </summary>
    private void check()
    {
        ativeone = select[0].activeSelf;
        if (ativeone == true)
        {
            ativecheck = 1;
        }
        ativeonep12 = select[1].activeSelf;
        if (ativeonep12 == true)
        {
            ativecheck = 2;
        }
        ativeonep13 = select[2].activeSelf;
        if (ativeonep13 == true)
        {
            ativecheck = 3;
        }
        ativeonep14 = select[3].activeSelf;
        if (ativeonep14 == true)
        {
            ativecheck = 4;
        }
        ativeonep15 = select[4].activeSelf;
        if (ativeonep15 == true)
        {
            ativecheck = 5;
        }
        ativeonep16 = select[5].activeSelf;
        if (ativeonep16 == true)
        {
            ativecheck = 6;
        }

    }

    public static int ativecheck1;

    private bool ativeone1;
    private bool ativeonep22;
    private bool ativeonep23;
    private bool ativeonep24;
    private bool ativeonep25;
    private bool ativeonep26;

    /// <summary>
    /// Same scan as check, over select1 into ativecheck1.
    /// </summary>
    private void check1()
    {
        ativeone1 = select1[0].activeSelf;
        if (ativeone1 == true)
        {
            ativecheck1 = 1;
        }
        ativeonep22 = select1[1].activeSelf;
        if (ativeonep22 == true)
        {
            ativecheck1 = 2;
        }
        ativeonep23 = select1[2].activeSelf;
        if (ativeonep23 == true)
        {
            ativecheck1 = 3;
        }
        ativeonep24 = select1[3].activeSelf;
        if (ativeonep24 == true)
        {
            ativecheck1 = 4;
        }
        ativeonep25 = select1[4].activeSelf;
        if (ativeonep25 == true)
        {
            ativecheck1 = 5;
        }
        ativeonep26 = select1[5].activeSelf;
        if (ativeonep26 == true)
        {
            ativecheck1 = 6;
        }

    }

    public static int ativecheck2;
    
    private bool ativeone2;
    private bool ativeonep32;
    private bool ativeonep33;
    private bool ativeonep34;
    private bool ativeonep35;
    private bool ativeonep36;

    /// <summary>
    /// Same scan as check, over selectcpu into ativecheck2.
    /// </summary>
    private void check2()
    {
        ativeone2 = selectcpu[0].activeSelf;
        if (ativeone2 == true)
        {
            ativecheck2 = 1;
        }
        ativeonep32 = selectcpu[1].activeSelf;
        if (ativeonep32 == true)
        {
            ativecheck2 = 2;
        }
        ativeonep33 = selectcpu[2].activeSelf;
        if (ativeonep33 == true)
        {
            ativecheck2 = 3;
        }
        ativeonep34 = selectcpu[3].activeSelf;
        if (ativeonep34 == true)
        {
            ativecheck2 = 4;
        }
        ativeonep35 = selectcpu[4].activeSelf;
        if (ativeonep35 == true)
        {
            ativecheck2 = 5;
        }
        ativeonep36 = selectcpu[5].activeSelf;
        if (ativeonep36 == true)
        {
            ativecheck2 = 6;
        }
    }
}
