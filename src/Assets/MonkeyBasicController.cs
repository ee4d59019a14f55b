using UnityEngine;

public class MonkeyBasicController : MonoBehaviour
{

    public GameObject Monkey;
    public float velo;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spawned turned -90 about y, local z points to world -x: velo 4 moves a monkey 4 units a
        // second left.
        transform.Translate(0,0,velo*Time.deltaTime);
    }

    private void OnCollisionEnter(Collision collision) 
    {
      CharlieMoved1 charlie = collision.collider.GetComponent<CharlieMoved1>();
      if(charlie != null)
      {
        charlie.Hit();
      }
    }

    public void Reset() 
    {
      transform.position = new Vector3(196.7f,10.9f,7.14f);
    }
}
