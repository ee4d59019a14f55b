/*
 * Drives a player character from the horizontal input axis, jumps with W while a trigger overlap
 * marks it grounded, and feeds its motion into Animator parameters. On a hit it asks the shared
 * HudController to drop a life, teleports back to a fixed start point, and has
 * PlaneMonkeyController rebuild the monkey row.
 */
using UnityEngine;

public class CharlieMoved1 : MonoBehaviour
{

    public float SpeedMov =  1;
    public float JumpForce = 1;
    public float y;
    public float x;
    private Animator anim;
    public Rigidbody rb;
    public bool CanJump;
    public int gravity;
    public int life;
    private HudController hudController;
    private PlaneMonkeyController planeMonkeyController;
    public GameObject soundJump;

    // Start is called before the first frame update
    void Start()
    {
        CanJump = false;
        anim = GetComponent<Animator>();
        hudController = FindObjectOfType<HudController>();
        // Check shifts the heart icons for lives already lost, because the HUD's life count is
        // static and survives scene loads.
        hudController.Check();
    }

    // Update is called once per frame
    void Update()
    {
      y = Input.GetAxis("Horizontal");

      // Horizontal input moves the character along local Z at SpeedMov units per second, while x
      // is added to local Y each frame without deltaTime scaling.
      transform.Translate(0,x,y*Time.deltaTime*SpeedMov);

      anim.SetFloat("SpeedX",x);
      anim.SetFloat("SpeedY",y);

      if(CanJump)
      {
        if(Input.GetKeyDown(KeyCode.W))
        {
          anim.SetBool("jump",true);
          rb.AddForce(new Vector3(0,JumpForce,0),ForceMode.Impulse);
          Destroy(Instantiate(soundJump),1.5f);
        }
        anim.SetBool("Grounded",true);
      }
      else 
      {
        // While not grounded, ImDown runs every frame and adds downward impulse.
        ImDown();
      }
    }

    private void OnTriggerStay(Collider other) 
    {
      // This runs on every physics step of any trigger overlap, so it re-arms jumping on the next
      // step even if another overlap's exit has just cleared it.
      CanJump = true;
    }

    private void OnTriggerExit(Collider other) 
    {
        CanJump = false;
    }

    public void ImDown() 
    {
        // The impulse is scaled by deltaTime, so each frame adds a small push and together they
        // act as a steady extra pull; a gravity value of 0 adds nothing.
        rb.AddForce(gravity*Time.deltaTime*Physics.gravity,ForceMode.Impulse);
        anim.SetBool("Grounded",false);
        anim.SetBool("jump",false);
    }

    public void Hit() 
    {
      hudController = FindObjectOfType<HudController>();
      hudController.Heart();
      // temp holds the count that Heart has just lowered, so life matches the HUD.
      life = hudController.temp;
      transform.position = new Vector3(-51f,10.9f,7.11f);  
      if(life == 0)
      {
        Destroy(gameObject);
      }
      planeMonkeyController = FindObjectOfType<PlaneMonkeyController>();
      planeMonkeyController.ResetMonkey();
    }

}
