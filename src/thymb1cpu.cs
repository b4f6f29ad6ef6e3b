/*
 * Same as thumb1 but tied to a fightcpu: airborne contact with a thumb2-tagged object vibrates the
 * device and sets the static power flag. Update then lowers the bar's fill by 0.01 per frame until
 * separation clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class thymb1cpu : MonoBehaviour
{
    public fightcpu thisfight;
    public static bool power;
    public GameObject powerbar;
    private int a;
    public float end1;

    void Update()
    {
        if (power == true)
        {
            end1 = powerbar.GetComponent<Image>().fillAmount -= 0.01f;
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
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
