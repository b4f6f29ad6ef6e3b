/*
 * Keeps unlock progress in PlayerPrefs and decides whether the ok2 button of a selectthumb can be
 * pressed. Start turns a full coin (fightcpu.coinamount equal to 1) into one more point of
 * fillnumber and then empties the coin. Every frame, lockcheck destroys the cover objects for each
 * tier reached and raises locking to the highest tier. Update then enables ok2 when both
 * selections, num and num1, are 0, or when both fall within that tier.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Locking : MonoBehaviour
{

    public GameObject[] unlocking1;

    public GameObject[] unlocking2;

    public selectthumb thisselectthumb;
    /// <summary>
    /// Highest unlocked tier, 1 to 5, stored under "locking". PlayerPrefs.GetInt returns 0 for a
    /// key that was never set, and with 0 Update runs no tier check.
    /// </summary>
    public static int locking
    {
        get { return PlayerPrefs.GetInt("locking"); }
        set { PlayerPrefs.SetInt("locking", value); }
    }
    /// <summary>
    /// Number of full coins spent, stored under "fillnumber". Values above 5 act like 5 in
    /// lockcheck.
    /// </summary>
    public static int fillnumber
    {
        get { return PlayerPrefs.GetInt("fillnumber"); }
        set { PlayerPrefs.SetInt("fillnumber", value); }
    }

    // Start is called before the first frame update
    void Start()
    {
        // This must run before the reset below, because both test coinamount == 1. In the other
        // order the coin would be emptied without being counted.
        fillnumbercheck();
        if (fightcpu.coinamount == 1)
        {
            fightcpu.coinamount = 0;
        }
        
        thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = false;
    }

    // Update is called once per frame
    void Update()
    {
        
        // Runs first so that locking matches fillnumber before the tier dispatch below.
        lockcheck();
        
        if (thisselectthumb.num1 == 0 && thisselectthumb.num == 0 )
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = true;
            Debug.Log("true");
        }
        else
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = false;
            // When locking is 0, none of these branches run, so ok2 stays disabled from the line
            // above.
            if (locking == 1)
            {
                unlockingcheck1();
            }
            else if (locking == 2)
            {
                unlockingcheck2();
            }
            else if (locking ==3)
            {
                unlockingcheck3();
            }
            else if (locking ==4)
            {
                unlockingcheck4();
            }
            else if (locking == 5)
            {
                unlockingcheck5();
            }
        }
    }

    void fillnumbercheck()
    {
        if (fightcpu.coinamount ==1)
        {
            fillnumber += 1;
        }

    }

    /// <summary>
    /// The blocks add up: fillnumber 3 destroys index 0, 1 and 2 of both arrays and leaves locking
    /// at 3. Both arrays need an element for every tier reached, and the blocks run again every
    /// frame. When fillnumber is 0, locking is not written and keeps its stored value.
    /// </summary>
    void lockcheck()
    {
        Debug.Log(thisselectthumb.num + "  " + thisselectthumb.num + "   ");

        if (fillnumber == 1 || fillnumber > 1)
        {
            Destroy(unlocking1[0]);
            Destroy(unlocking2[0]);
            Debug.Log("true");
            locking = 1;
        }
        if(fillnumber ==2 || fillnumber > 2)
        {
            Debug.Log("true");
            Destroy(unlocking1[1]);
            Destroy(unlocking2[1]);
            locking = 2;
        }
        if (fillnumber == 3 || fillnumber > 3)
        {
            Debug.Log("true");
            Destroy(unlocking1[2]);
            Destroy(unlocking2[2]);
            locking = 3;
        }
        if (fillnumber == 4 || fillnumber > 4)
        {
            Destroy(unlocking1[3]);
            Destroy(unlocking2[3]);
            locking = 4;
            Debug.Log("true");
        }
        if(fillnumber == 5 || fillnumber >5)
        {
            Debug.Log("true");
            Destroy(unlocking1[4]);
            Destroy(unlocking2[4]);
            locking = 5;
        }
    }
    /// <summary>
    /// Enables ok2 only when both selections are at most 1. For example, num 1 with num1 0 enables
    /// it, while num 2 disables it. unlockingcheck2 to unlockingcheck4 follow the same pattern,
    /// each bounded by its own tier.
    /// </summary>
    void unlockingcheck1()
    {
        if (locking == 1 && thisselectthumb.num <= 1 && thisselectthumb.num1 <= 1)
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = false;
        }

    }
    void unlockingcheck2()
    {
        if (locking == 2 && thisselectthumb.num <= 2 && thisselectthumb.num1 <= 2)
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = false;
        }

    }
    void unlockingcheck3()
    {
        if (locking == 3 && thisselectthumb.num <= 3 && thisselectthumb.num1 <= 3 )
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = false;
        }

    }

    void unlockingcheck4()
    {
        if (locking == 4 && thisselectthumb.num <= 4 && thisselectthumb.num1 <= 4)
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = false;
        }

    }


    /// <summary>
    /// The top tier puts no bound on num or num1, so any selection enables ok2.
    /// </summary>
    void unlockingcheck5()
    {
        if (locking == 5)
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            thisselectthumb.ok2.gameObject.GetComponent<Button>().interactable = false;
        }

    }
}
