using UnityEngine;

public class ResetRing : MonoBehaviour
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
    /// Only objects carrying RingController are reset; other collisions are ignored.
    /// </summary>
    private void OnCollisionEnter(Collision collision) 
    {
      RingController Ring = collision.collider.GetComponent<RingController>();
      if(Ring != null)
      {
        Ring.Reset();
      }
    }
}
