/*
 * Drains a power bar while this thumb touches an object tagged thumb1, provided the linked
 * figthing was grounded when contact began. The static power flag is set on contact and cleared on
 * separation, and Update lowers the bar's fill by 0.01 each frame meanwhile.
 */
using UnityEngine;
using UnityEngine.UI;

public class thumb2 : MonoBehaviour
{
    public figthing thisfight;
    public GameObject powerbar;
    public static bool power;
    public float end2;


    void Update()
    {
        if (power == true)
        {
            end2 = powerbar.GetComponent<Image>().fillAmount -= 0.01f;
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        Debug.Log(other.transform.tag);
        if (thisfight.isGrounded == true)
        {
            if (other.transform.tag == "thumb1")
            {
                Handheld.Vibrate();
                power = true;
            }
        }
    }
    void OnCollisionExit2D(Collision2D other)
    {
        if (other.transform.tag == "thumb1")
        {
            power = false;
        }
    }

}
