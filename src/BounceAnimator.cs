/*
 * Drives this object's Animator in time with the song. Start reads the beat length from the
 * Conductor on "Audio Source" and passes a per-beat rate and a per-bar rate as Animator
 * parameters. The Conductor then calls bounce on every beat and fade once per bar.
 */
using UnityEngine;
using UnityEngine.Animations;

public partial class BounceAnimator : MonoBehaviour
{
    public GameObject conductor;
    public Animator animator;
    public float bounceSpeed, fadeSpeed;

    // Start is called before the first frame update
    void Start()
    {
        conductor = GameObject.Find("Audio Source");
        animator = GetComponent<Animator>();
        // At 150 bpm, crotchet is 0.4 s, so bounceSpeed is 2.5 and fadeSpeed is 1 / (4 × 0.4) =
        // 0.625.
        bounceSpeed = 1f / conductor.GetComponent<Conductor>().crotchet;
        fadeSpeed = 1f / (conductor.GetComponent<Conductor>().crotchetsperbar * conductor.GetComponent<Conductor>().crotchet);
        animator.SetFloat("BounceSpeed", bounceSpeed);
        animator.SetFloat("FadeSpeed", fadeSpeed);
    }

    public void bounce()
    {
        animator.Play("bounce");
    }

    public void fade()
    {
        animator.Play("fade");
    }
}
