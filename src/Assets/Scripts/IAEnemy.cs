/*
 * Patrols back and forth along its local right axis between two marker objects, reversing when its
 * collider touches either marker. On reset it returns to the position it had in Awake.
 */
using UnityEngine;

public class IAEnemy : Enemy
{
    public Vector3 position;
    public GameObject pointA;
    public GameObject pointB;
    public Collider2D _col;
    public Collider2D _pA;
    public Collider2D _pB;
    private Transform respawn;
    private int contA;
    private int contB;

    void Awake()
    {
        respawn = GetComponentInParent<Transform>();
        position = transform.position;
        _col = GetComponent<Collider2D>();
        _pA = pointA.GetComponent<Collider2D>();
        _pB = pointB.GetComponent<Collider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        Move();
    }

    void Move()
    {
        // With direction left at 0 the enemy stays still, and flipping it keeps it at 0.
        transform.position += transform.right * speed * Time.deltaTime * direction;
    }

    /// <summary>
    /// The counters let each marker flip the direction only once until the other marker is touched,
    /// so contact that lasts several frames does not keep reversing it.
    /// </summary>
    void CheckCollision()
    {
        if (_col.IsTouching(_pA) && contA<=0 )
        {
            direction = direction * -1;
            Debug.Log("chocooo");
            contA= contA + 1;
            contB = 0;
        }

        if (_col.IsTouching(_pB) && contB<=0 )
        {
            direction = direction * -1;
            Debug.Log("chocooo");
            contB= contB + 1;
            contA = 0;
        }
    }

    void LateUpdate()
    {
        CheckCollision();
    }

    public override void Reset()
    {
        Debug.Log(transform.position);
        Debug.Log(respawn.position);
        transform.position = position;
    }
}
