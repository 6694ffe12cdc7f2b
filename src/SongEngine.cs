using UnityEngine;

public partial class SongEngine : MonoBehaviour
{
    public Conductor main;
    public Flash circle;
    public float lastbeat;

    // Start is called before the first frame update
    void Start()
    {
        main = GameObject.Find("Audio Source").GetComponent<Conductor>();
        circle = GameObject.Find("Circle").GetComponent<Flash>();
    }

    // Update is called once per frame
    void Update()
    {
        if (main.songposition >= lastbeat + main.crotchet)
        {
            circle.flash = true;
            lastbeat += main.crotchet;
        }
    }
}
