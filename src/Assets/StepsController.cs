using UnityEngine;

public class StepsController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Tilt is set once at start and never reapplied afterward.
        transform.eulerAngles = new Vector3(50,180,0);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
