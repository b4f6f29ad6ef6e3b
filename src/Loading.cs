/*
 * Loading screen: each physics step adds 0.01 to the bar fill and ticks loadingtime down by one,
 * and once it reaches zero the scene at build index 1 is loaded.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    public int loadingtime;
    public Image filled;
    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        fillamount();
        Invoke("Loadingw8", Time.deltaTime);
    }

    private void Loadingw8()
    {
        if (loadingtime > 0)
        {
            loadingtime--;
        }
        else
        {
            SceneManager.LoadScene(1);
        }
    }
    private void fillamount()
    {
        // Image clamps fillAmount at 1, so from empty the bar is full after 100 steps.
        filled.fillAmount += 0.01f;
    }
}
