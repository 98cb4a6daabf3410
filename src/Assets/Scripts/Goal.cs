using UnityEngine;

public class Goal : MonoBehaviour
{
    private int ratsCout;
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
            ratsCout = ratsCout + 1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (ratsCout == 2)
        {
            Debug.Log("Game Over");
            manager.LoadScene("winMenu");
            ratsCout = 0;
        }
    }
}
