using UnityEngine;

public partial class Flash : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        hold = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        flicker();

        // GetKey is true every held frame, so Play restarts the sound each frame.
        if (Input.GetKey("space"))
        {
            GetComponent<AudioSource>().Play();
        }
    }

    void flicker()
    {
        // The red tint is overwritten by white in the same call, so the sprite shows white each
        // frame.
        if (flash)
        {
            hold.color = Color.red;
        }
        hold.color = Color.white;
    }
}
