using UnityEngine;

public class JugController : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        transform.Translate(0,0,0.3f);
    }

    // Update is called once per frame
    void Update()
    {
        // Rotation is forced back every frame, overriding any spin physics adds on collisions.
        transform.eulerAngles = new Vector3(0,180,0);
    }

    private void OnCollisionEnter(Collision collision) 
    {
      TigerLogic lion = collision.collider.GetComponent<TigerLogic>();
      if(lion != null)
      {
        lion.Hit();
      }
    }
}
