/*
 * Touching an object tagged Hero plays that hero's sound and makes the assigned TimeManager reset
 * its entities and countdown.
 */
using UnityEngine;

public class Enemy : Entity
{
    public int direction;
    public TimeManager _Manager;
    public float speed = 4.0f;

    void Awake()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    private void OnCollisionEnter2D(Collision2D c)
    {
        if (c.collider.tag == "Hero")
        {
            Debug.Log("chocooo");
            // Assumes every Hero-tagged object carries a Hero component, otherwise hero is null
            // here.
            Hero hero = c.gameObject.GetComponent<Hero>();
            hero.Play();
            _Manager.Reset();
        }
    }

    public override void Reset()
    {
        
    }
}
