using UnityEngine;

public class ResetMonkey : MonoBehaviour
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
    /// Only objects carrying MonkeyBasicController are reset; other collisions are ignored.
    /// </summary>
    private void OnCollisionEnter(Collision collision) 
    {
      MonkeyBasicController Monkey = collision.collider.GetComponent<MonkeyBasicController>();
      if(Monkey != null)
      {
        Monkey.Reset();
      }
    }
}
