/*
 * Home screen: the coin image shows fightcpu.coinamount, and left and right flip a two-entry
 * selection between select[0] and select[1]. Only the entry shown has its GameObject and Animator
 * enabled. count is a static that scenecontroller sets to 1 or 2 before loading scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class homescripte : MonoBehaviour
{
    public GameObject[] select;
    private int num;
    public static int count;
    public GameObject setting;

    public GameObject coin;
    

    private void Start()
    {
        coin.GetComponent<Image>().fillAmount = fightcpu.coinamount;
    }

    void Update()
    {
    }
    public void settingson()
    {
        setting.SetActive(true);
    }
    public void settingsoff()
    {
        setting.SetActive(false);
    }
    /// <summary>
    /// The result flips whatever num is. From 1, select[1] is hidden and select[0] shown. From 0,
    /// the else branch hides select[0] and shows select[1]. right does the same, so only indices 0
    /// and 1 are ever used.
    /// </summary>
    public void left()
    {
        if (num != 0)
        {
            select[num].GetComponent<Animator>().enabled = false;
            select[num].SetActive(false);
        }
        if (num >0)
        {
            num--;
            select[num].GetComponent<Animator>().enabled = true;
            select[num].SetActive(true);
        }
        else if(num == 0)
        {
            select[num].SetActive(false);
            select[num].GetComponent<Animator>().enabled = false;
            num = 1;
            select[num].GetComponent<Animator>().enabled = true;
            select[num].SetActive(true);
        }
    }
    public void right()
    {
        if (num != 1)
        {
            select[num].GetComponent<Animator>().enabled = false;
            select[num].SetActive(false);
        }
        if (num < 1)
        {
            num++;
            select[num].GetComponent<Animator>().enabled = true;
            select[num].SetActive(true);
        }
        else if(num==1)
        {
            select[num].SetActive(false);
            select[num].GetComponent<Animator>().enabled = false;
            num = 0;
            select[num].GetComponent<Animator>().enabled = true;
            select[num].SetActive(true);
        }
    }
}
