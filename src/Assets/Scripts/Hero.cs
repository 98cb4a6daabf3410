/*
 * Moves the hero with WASD or the arrow keys every frame and remembers its starting position for
 * resets. It also plays its AudioSource when Play is called.
 */
using UnityEngine;

/// <summary>
/// Guarantees the AudioSource that Awake caches for Play.
/// </summary>
[RequireComponent(typeof(AudioSource))]

public class Hero : Entity
{
	/// <summary>
	/// Sign multiplier for horizontal input only: 1 keeps right as right, -1 mirrors it, and the
	/// default 0 disables left and right movement.
	/// </summary>
	public int direction;    
	public Vector3 position;
	float speed = 3f;
	private AudioSource hit; 

	void Awake()
    {
    	hit = GetComponent<AudioSource>();
        position = transform.position;
    }

    void Move()
    {
    	if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
        {
            transform.position += transform.up * speed * Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
        {
            transform.position -= transform.up * speed * Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
        {
            transform.position += transform.right * speed * Time.deltaTime * direction;
        }

        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
        {
            transform.position -= transform.right * speed * Time.deltaTime * direction;
        }
    }

    void LateUpdate()
    {
        Move();
    }

    public override void Reset()
    {
    	transform.position = position;

    }

    public void Play()
    {
    	hit.Play();
    }
}
