/*
 * Plays the pulse animation each time the Conductor calls animate, once per beat. Start sets the
 * Speed parameter to beats per second, 1 / crotchet, which is 2.5 at 150 bpm.
 */
using UnityEngine;

public partial class PulseAnimator : MonoBehaviour
{
    public GameObject conductor;
    public Animator animator;
    public float playbackSpeed;

    // Start is called before the first frame update
    void Start()
    {
        conductor = GameObject.Find("Audio Source");
        animator = GetComponent<Animator>();
        playbackSpeed = 1f / conductor.GetComponent<Conductor>().crotchet;
        animator.SetFloat("Speed", playbackSpeed);
    }

    public void animate()
    {
        animator.Play("pulse");
    }
}
