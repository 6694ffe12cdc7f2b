using UnityEngine;

public partial class Flash : MonoBehaviour
{
    public bool flash;
    public SpriteRenderer spriteRenderer;

    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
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
            spriteRenderer.color = Color.red;
            flash = false;
        }
        else
        {
            spriteRenderer.color = Color.white;
        }
    }
}
