/*
 * Plays the scroll animation each time the Conductor calls animate, once per beat. The Velocity
 * parameter is bars per second, 1 / (crotchetsperbar × crotchet), which is 0.625 for four beats of
 * 0.4 s.
 */
using UnityEngine;

public partial class ScrollAnimator : MonoBehaviour
{
    public GameObject conductor;
    public Animator animator;
    public float playbackSpeed;

    // Start is called before the first frame update
    void Start()
    {
        conductor = GameObject.Find("Audio Source");
        animator = GetComponent<Animator>();
        playbackSpeed = 1f / (conductor.GetComponent<Conductor>().crotchetsperbar * conductor.GetComponent<Conductor>().crotchet);
        animator.SetFloat("Velocity", playbackSpeed);
    }

    public void animate()
    {
        animator.Play("scroll");
    }
}
