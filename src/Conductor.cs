/*
 * Tracks the song position on the audio DSP clock and fires beat events. Awake sets crotchet and
 * finds the driven objects before any Start runs, so the animators can read crotchet in their own
 * Start. Start plays the audio. Each Update tests whether the next beat boundary has been passed;
 * if so, it triggers bounce, scroll and pulse, plus a fade on the first beat of each bar.
 */
using UnityEngine;

public partial class Conductor : MonoBehaviour
{
    //Song info
    public float bpm = 150;
    public float crotchet, offset = offsetstatic, songposition, dsptimesong, lastbeat, nextbeattime, nextbartime;
    public int crotchetsperbar, beatnumber, barnumber;
    public AudioSource audio;
    public GameObject sprite, approachArrow, scroller;

    //Sync settings;
    static float offsetstatic = 0.4f;
    static bool hasoffsetadjusted = false;

    void Awake()
    {
        audio = GetComponent<AudioSource>();
        sprite = GameObject.Find("Circle");
        approachArrow = GameObject.Find("Timing Parent");
        scroller = GameObject.Find("Scrolling Parent");

        // 60 / 150 bpm = 0.4 seconds per crotchet.
        crotchet = 60 / bpm;
        crotchetsperbar = 4;
        beatnumber = 1;
        barnumber = 0;
        // Origin for songposition; Update subtracts offset from the elapsed time, so beats land
        // later.
        dsptimesong = (float)AudioSettings.dspTime;

    }

    void Start()
    {
        audio.Play();
    }

    // Update is called once per frame
    void Update()
    {
        songposition = (float)(AudioSettings.dspTime - dsptimesong) - offset;

        // Next beat falls at crotchet × (crotchetsperbar × bar + beat).
        if (songposition >= (crotchet * (crotchetsperbar * barnumber + beatnumber)))
        {
            // Only one beat is counted per frame, so if a frame spans two boundaries, the second
            // fires on the next frame.
            lastbeat += crotchet;
            nextbeattime = lastbeat + crotchet;
            // Beat 4 wraps to 0, and the increment below makes it 1, so the thresholds run 1, 2,
            // 3, 4, then 4×1+1 = 5 crotchets with no gap.
            if (beatnumber == crotchetsperbar)
            {
                beatnumber = 0;
                barnumber++;
                nextbartime = lastbeat + crotchetsperbar * crotchet;
            }
            beatnumber++;
            approachArrow.GetComponent<BounceAnimator>().bounce();
            scroller.GetComponent<ScrollAnimator>().animate();
            sprite.GetComponent<PulseAnimator>().animate();
            // True only right after a wrap, so fade runs once per bar.
            if (beatnumber % crotchetsperbar == 1)
            {
                approachArrow.GetComponent<BounceAnimator>().fade();
            }

        }
    }
}
