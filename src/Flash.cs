using UnityEngine;

public partial class Flash : MonoBehaviour
{
    public bool flash;
    public SpriteRenderer hold;

    // Start is called before the first frame update
    void Start()
    {
        hold = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        flicker();

        if (Input.GetKeyDown("space"))
        {
            GetComponent<AudioSource>().Play();
        }
    }

    void flicker()
    {
        if (flash)
        {
            hold.color = Color.red;
            flash = false;
        }
        else
        {
            hold.color = Color.white;
        }
    }
}
