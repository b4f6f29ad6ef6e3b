/*
 * Drains a power bar while this thumb touches an object tagged thumb2, provided the linked
 * figthing was airborne when contact began. Contact sets the shared static power flag, separation
 * clears it, and Update lowers the bar's fill by 0.01 each frame while it is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class thumb1 : MonoBehaviour
{
    public figthing thisfight;
    public static bool power;
    public GameObject powerbar;
    private int a;
    public float end1;

    void Update()
    {
        if (power==true)
        {
            end1 =powerbar.GetComponent<Image>().fillAmount -= 0.01f;
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        Debug.Log(other.transform.tag);
        if (thisfight.isGrounded == false)
        {
            if (other.transform.tag == "thumb2")
            {
                Handheld.Vibrate();
                power = true;
            }
        }
 
    }
    void OnCollisionExit2D(Collision2D other)
    {
        if (other.transform.tag == "thumb2")
        {
            power = false;
        }
    }

}
