/*
 * Raises a wall when three named players stay inside this trigger together for ten seconds. The
 * trigger callbacks keep one 0/1 flag per player and their sum, noToplam. Reaching 3 starts Wait,
 * which sets foul, and dropping below 3 stops it. Update slides duvar up or down according to foul
 * and keeps the buzzer playing while foul is set.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class kalefoul : MonoBehaviour
{
    public Transform duvar;
    public bool foul = false;
    public Transform buzzer;
    /// <summary>
    /// Presence flags that are 1 while that player is inside. Their sum is 3 only when all three
    /// are inside.
    /// </summary>
    public int no1;
    public int no2;
    public int no3;
    public int noToplam;

    public virtual void Start()
    {
        foul = false;
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Player1") no1 = 1;
        if (col.gameObject.name == "Player2") no2 = 1;
        if (col.gameObject.name == "Player3") no3 = 1;
        noToplam = no1 + no2 + no3;
        // Each entry that makes the sum 3 starts a new wait; leaving stops the pending one.
        if (noToplam == 3) StartCoroutine(Wait());
    }

    public virtual void OnTriggerExit(Collider col)
    {
        if (col.gameObject.name == "Player1") no1 = 0;
        if (col.gameObject.name == "Player2") no2 = 0;
        if (col.gameObject.name == "Player3") no3 = 0;
        noToplam = no1 + no2 + no3;
        if (noToplam != 3) StopAllCoroutines();
    }

    public virtual IEnumerator Wait()
    {
        yield return new WaitForSeconds(10);
        foul = true;
    }

    public virtual void Update()
    {
        // Clears the foul whenever someone has left.
        if (noToplam != 3) foul = false;
        // MoveTowards at 10 units per second slides the wall between y = -7 and y = 4.5 instead of
        // snapping it.
        if (!foul) duvar.position = Vector3.MoveTowards(duvar.position, new Vector3(28.3f, -7f, 0f), 10 * Time.deltaTime);
        if (foul)
        {
            duvar.position = Vector3.MoveTowards(duvar.position, new Vector3(28.3f, 4.5f, 0f), 10 * Time.deltaTime);
            if (!buzzer.GetComponent<AudioSource>().isPlaying) buzzer.GetComponent<AudioSource>().Play();
        }
    }

    public virtual void Main()
    {
    }
}
