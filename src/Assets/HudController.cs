/*
 * Keeps the player's remaining lives in a static counter that starts at 5, is shared by every
 * instance and is kept across scene loads. Each lost life shifts one heart icon. Heart is called
 * on each hit, and Check is called once when a player starts, to repeat the shifts for lives lost
 * earlier.
 */
using UnityEngine;

public class HudController : MonoBehaviour
{
    private static int life = 5;
    public int temp;
    public GameObject life1;
    public GameObject life2;
    public GameObject life3;
    public GameObject life4;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Heart() 
    {
      life = life - 1;
      // temp exposes the new count to the player scripts, which read it right after calling Heart.
      temp = life;
      // Shifts the icon that matches the lives left: going from 5 to 4 moves life4, and reaching 0
      // moves nothing.
      switch(life)
      {
        case 1:
        life1.transform.Translate(0,30,12);
        break;

        case 2:
        life2.transform.Translate(0,30,12);
        break;

        case 3:
        life3.transform.Translate(0,30,12);
        break;

        case 4:
        life4.transform.Translate(0,30,12);
        break;

      }
    }

    public void Check() 
    {
      // Replays every earlier shift. With 3 lives left, life4 and life3 move, just as they did
      // when lives went from 5 to 4 to 3. At 5 or 0 nothing moves.
      switch(life)
      {
        case 4:
        life4.transform.Translate(0,30,12);
        break;

        case 3:
        life4.transform.Translate(0,30,12);
        life3.transform.Translate(0,30,12);
        break;

        case 2:
        life4.transform.Translate(0,30,12);
        life3.transform.Translate(0,30,12);
        life2.transform.Translate(0,30,12);
        break;

        case 1:
        life4.transform.Translate(0,30,12);
        life3.transform.Translate(0,30,12);
        life2.transform.Translate(0,30,12);
        life1.transform.Translate(0,30,12);
        break;

      }
    }

}
