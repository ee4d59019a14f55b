/*
 * Places a light object at a random spot at height 12 when it starts, then sweeps it steadily in
 * one of four directions picked at random. The chosen direction sets both the spawn range and the
 * motion each frame.
 */
using UnityEngine;

public class LightController : MonoBehaviour
{
    private int direction;
    private int positionx;
    private int positionz;
    // Start is called before the first frame update
    void Start()
    {
      
      // Integer Random.Range excludes the upper bound, so this gives 1 to 4.
      direction = Random.Range(1,5);
      // Tilting 90 degrees about X makes local Y point along world Z, so Update's Y moves travel
      // along Z while its X moves stay on world X.
      transform.eulerAngles=new Vector3(90,0,0);
      switch(direction)
      {
        case 1:
          positionx = Random.Range(-64,169);
          positionz = Random.Range(-6,18);
          transform.position = new Vector3(positionx,12,positionz);
          break;

        // Cases 2 and 4 split z around 7 so that a light starts on the side it moves away from:
        // case 2 spawns at z −6 to 7 and heads toward +Z, and case 4 spawns at z 7 to 17 and heads
        // toward −Z.
        case 2:
          positionx = Random.Range(-64,175);
          positionz = Random.Range(-6,8);
          transform.position = new Vector3(positionx,12,positionz);
          break;

        case 3:
          positionx = Random.Range(-55,175);
          positionz = Random.Range(-6,18);
          transform.position = new Vector3(positionx,12,positionz);
          break;

        case 4:
          positionx = Random.Range(-64,175);
          positionz = Random.Range(7,18);
          transform.position = new Vector3(positionx,12,positionz);
          break;

        default:
          positionx = Random.Range(-64,175);
          positionz = Random.Range(7,18);
          transform.position = new Vector3(positionx,12,positionz);
          break;
      }
    }

    // Update is called once per frame
    void Update()
    {
      // Moves 15 units per second in local space. Cases 1 and 3 travel along −X and +X, and cases
      // 2 and 4 along +Z and −Z in world terms.
      switch(direction)
      {
        case 1:
          transform.Translate(-15f*Time.deltaTime,0,0);
          break;

        case 2:
          transform.Translate(0,15f*Time.deltaTime,0);
          break;

        case 3:
          transform.Translate(15f*Time.deltaTime,0,0);
          break;

        case 4:
          transform.Translate(0,-15f*Time.deltaTime,0);
          break;

        default:
          transform.Translate(0,-15f*Time.deltaTime,0);
          break;
      }
    }
}
