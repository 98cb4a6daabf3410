/*
 * Counts Hero-tagged objects that touch the goal and deactivates each one. Once two have arrived,
 * it loads the winMenu scene through SceneManagers.
 */
using UnityEngine;

public class Goal : MonoBehaviour
{
    private int ratsCount;
    public SceneManagers manager;

    void Awake()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D c)
    {
        if (c.collider.tag == "Hero")
        {
            Debug.Log("chocooo");
            Hero hero = c.gameObject.GetComponent<Hero>();
            hero.gameObject.SetActive(false);
            ratsCount = ratsCount + 1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, and the count returns to zero so the scene load is not requested
        // again next frame.
        if (ratsCount == 2)
        {
            Debug.Log("Game Over");
            manager.LoadScene("winMenu");
            ratsCount = 0;
        }
    }
}
