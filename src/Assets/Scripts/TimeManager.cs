/*
 * Counts down from 120 seconds on a UI text. When the count reaches zero, or Reset is called from
 * outside, it resets every listed entity and restarts the countdown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimeManager : MonoBehaviour
{
    public Text txtTime;
    private int seconds = 120;
    private float timeToChange;
    public List<Entity> Reseteables = new List<Entity>();

    void Awake()
    {
        
    }

    void CheckTime()
    {
        timeToChange = timeToChange + Time.deltaTime;
        // Leftover time past one second is dropped, so each tick lasts slightly over a second.
        if (timeToChange >= 1)
        {
            seconds--;
            timeToChange = 0;
        }
        txtTime.text = "TIME: " + seconds;
        if (seconds <= 0)
        {
            Reset();
        }
    }

    // Update is called once per frame
    void Update()
    {
        CheckTime();
    }

    public void Reset()
    {
        for (int i = 0; i < Reseteables.Count; i++)
        {
            Reseteables[i].Reset();
        }
        seconds = 120;
    }
}
