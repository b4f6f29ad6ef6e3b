using UnityEngine;

/// <summary>
/// Each musicplay call toggles this GameObject's active state, and musicoff records whether it was
/// last turned off.
/// </summary>
public class music : MonoBehaviour
{
    private bool musicoff;


    private void Start()
    {
    }

    void Update()
    {
    }
    public void musicplay()
    {
        if (musicoff)
        {
            gameObject.SetActive(true);
            musicoff = false;
        }
        else
        {
            gameObject.SetActive(false);
            musicoff = true;
        }
    }
}
