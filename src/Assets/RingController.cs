using UnityEngine;

public class RingController : MonoBehaviour
{
    public float Speed = 0.3f;
    public Rigidbody rb;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Yaw is forced to 90 each frame, so the local -Z step moves 3 units/second along world
        // -X.
        transform.eulerAngles = new Vector3(0,90,0);
        transform.Translate(0,0,-3f*Time.deltaTime);
    }

    private void OnCollisionEnter(Collision collision) 
    {
      TigerLogic lion = collision.collider.GetComponent<TigerLogic>();
      if(lion != null)
      {
        lion.Hit();
      }
    }

    public void Reset() 
    {
      // Returns the ring to x 222 so it travels again.
      transform.position = new Vector3(222,3f,0);
    }
}
