using UnityEngine;

public class Key : Entity
{
    public GameObject gate;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Touching the hero hides both the gate and the key. Reset shows both again.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D c)
    {
        if (c.collider.tag == "Hero")
        {
            Debug.Log("chocooo");
            gate.SetActive(false);
            gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {       
    }

    public override void Reset()
    {
        gate.SetActive(true);
        gameObject.SetActive(true);
    }
}
