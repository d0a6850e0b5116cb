/*
 * Kicks the ball when the object named "top" hits this object while its Animation is playing.
 * Update copies anim.isPlaying into animplay each frame. OnCollisionEnter uses that flag to decide
 * whether to push the ball up, sideways and along forward, then plays KickSound.
 */
using UnityEngine;
using System;

[Serializable]
public class kicktheball : MonoBehaviour
{
    public Transform ball;
    public Animation anim;
    public GameObject KickSound;
    public bool animplay = false;

    public virtual void Start()
    {
        anim = GetComponent<Animation>();
    }

    public virtual void Update()
    {
        if (anim.isPlaying) animplay = true;
        else animplay = false;
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "top" && animplay == true)
        {
            // Zeroes the quaternion's x, y and z so the ball's local axes line up with world axes
            // before the forces below are applied.
            Quaternion rotation = ball.rotation;
            rotation.x = 0;
            rotation.y = 0;
            rotation.z = 0;
            ball.rotation = rotation;
            ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up * 10000);
            ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right * 500);
            // The forward force grows with the ball's z position and has the opposite sign; for
            // example, z = 2 gives a push of -8 along forward.
            ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.forward * -ball.position.z * 4);
            KickSound.GetComponent<AudioSource>().Play();
        }
    }

    public virtual void Main()
    {
    }
}
