using UnityEngine;

public class Entity : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Called on each entity listed in TimeManager.Reseteables. The base version does nothing.
    /// </summary>
    public virtual void Reset()
    {
        
    }
}
