using UnityEngine;

/// <summary>
/// Toggles this object's own active state, so it turns its own audio on or off.
/// </summary>
public class music : MonoBehaviour
{
    private bool musicon;


    private void Start()
    {
    }

    void Update()
    {
    }
    public void musicplay()
    {
        if (musicon)
        {
            gameObject.SetActive(true);
            musicon = false;
        }
        else
        {
            gameObject.SetActive(false);
            musicon = true;
        }
    }
}
