using UnityEngine;

public class bgchange : MonoBehaviour
{
    public GameObject bg;
    public Sprite[] bgsprite;
    int num;
    // Start is called before the first frame update
    void Start()
    {
        changebgsprite();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void changebgsprite()
    {
        // Integer Range excludes the max, so num is 0 to 3 and bgsprite needs at least four
        // entries.
        num = Random.Range(0, 4);
        Debug.Log(num);
        bg.GetComponent<SpriteRenderer>().sprite = bgsprite[num];
    }
}
