/*
 * Spawns one of five light prefabs at the origin on a frame counter and destroys each copy 7
 * seconds later.
 */
using UnityEngine;

public class LigthController : MonoBehaviour
{
    public GameObject LightBlue;
    public GameObject LightGreen;
    public GameObject LightPurple;
    public GameObject LightRed;
    public GameObject LightYellow;
    /// <summary>
    /// Starting at 500 makes the first Update spawn at once, since count then becomes 501.
    /// </summary>
    public int count = 500;
    private int color;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      count++;
      // After a spawn, count restarts at 0, so the next spawn comes 501 frames later; the timing
      // follows frame rate, not seconds.
      if(count>500)
      {
        // Gives 1 to 5, one value per prefab.
        color = Random.Range(1,6);
        switch(color)
        {
          case 1:
          Destroy(Instantiate(LightBlue,Vector3.zero,Quaternion.identity),7);
          count = 0;
          break;

          case 2:
          Destroy(Instantiate(LightGreen,Vector3.zero,Quaternion.identity),7);
          count = 0;
          break;

          case 3:
          Destroy(Instantiate(LightPurple,Vector3.zero,Quaternion.identity),7);
          count = 0;
          break;

          case 4:
          Destroy(Instantiate(LightRed,Vector3.zero,Quaternion.identity),7);
          count = 0;
          break;

          case 5:
          Destroy(Instantiate(LightYellow,Vector3.zero,Quaternion.identity),7);
          count = 0;
          break;

          default:
          Destroy(Instantiate(LightYellow,Vector3.zero,Quaternion.identity),7);
          count = 0;
          break;
        }
      }
    }
}
