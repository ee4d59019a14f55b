/*
 * Moves the lion-level player from the horizontal axis, jumps with W while a trigger overlap marks
 * it grounded, and adds extra downward impulse while airborne. On a hit it lowers the shared HUD
 * life count, teleports to a start point, and has PlaneController respawn the rings.
 */
using UnityEngine;

public class TigerLogic : MonoBehaviour
{
    public float SpeedMov =  1;
    public float JumpForce = 1;
    private float y;
    private float x;
    public Rigidbody rb;
    public bool CanJump;
    public int gravity;
    public int life;
    private HudController hudController;
    private PlaneController planeController;
    public GameObject soundJump;

    // Start is called before the first frame update
    void Start()
    {
      CanJump = false;
    }

    // Update is called once per frame
    void Update()
    {
      y = Input.GetAxis("Horizontal");
      // Moves along local Z at SpeedMov units per second; x is not assigned in this class, so it
      // stays 0 and adds no vertical motion.
      transform.Translate(0,x,y*Time.deltaTime*SpeedMov);
      if(CanJump)
      {
        if(Input.GetKeyDown(KeyCode.W))
        {
          rb.AddForce(new Vector3(0,JumpForce,0),ForceMode.Impulse);
          Destroy(Instantiate(soundJump),1.5f);
        }
      }
      else 
      {
        ImDown();
      }
    }

    private void OnTriggerStay(Collider other) 
    {
      CanJump = true;
    }
    
    private void ImDown() 
    {
        // gravity multiplies Physics.gravity, scaled by the frame time, and a value of 0 adds
        // nothing.
        rb.AddForce(gravity*Time.deltaTime*Physics.gravity,ForceMode.Impulse);
    }

    private void OnTriggerExit(Collider other) 
    {
        CanJump = false;
    }

    public void Hit() 
    {
      hudController = FindObjectOfType<HudController>();
      hudController.Heart();
      life = hudController.temp;
      transform.position = new Vector3(-33f,1f,0f);
      // Unity destroys the object at the end of the frame, so the ring reset below still runs on
      // the last life.
      if(life == 0)
      {
        Destroy(gameObject);
      }
      planeController = FindObjectOfType<PlaneController>();
      // ResetLion destroys the current ring row and spawns a new one at the starting positions.
      planeController.ResetLion();
    }

}
