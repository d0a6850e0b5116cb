/*
 * When the object named "top" enters this trigger, sets the bounciness of the ball's collider
 * material to 0.95.
 */
using UnityEngine;
using System;

[Serializable]
public class zeminZipla : MonoBehaviour
{
    public GameObject ball;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "top") ball.GetComponent<Collider>().material.bounciness = 0.95f;
    }

    public virtual void Main()
    {
    }
}
