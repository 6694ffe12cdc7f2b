using UnityEngine;

public partial class SongEngine : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        main = new Conductor();
        test = new Flash();
    }

    // Update is called once per frame
    void Update()
    {
        // Compares against crotchet × beatnumber, which ignores bars, unlike the Conductor's
        // check.
        if (main.songposition >= main.crotchet * main.beatnumber)
        {
            test.flash = true;
            lastbeat += main.crotchet;
        }
    }
}
