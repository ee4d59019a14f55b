using UnityEngine;

/// <summary>
/// Only y is written by this script; x reaches the animator only through outside or Inspector
/// assignment.
/// </summary>
public class CharlieMoved : MonoBehaviour
{
    public float SpeedMov = 1f;
    public float y;
    public float x;
    private Animator anim;
    public Rigidbody rb;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
      // Horizontal axis input is stored in y, which drives the animator's SpeedY parameter.
      y = Input.GetAxis("Horizontal");

      anim.SetFloat("SpeedX",x);
      anim.SetFloat("SpeedY",y);
    }

    public void ImDown() 
    {
        anim.SetBool("Grounded",false);
        anim.SetBool("jump",false);
    }

}
