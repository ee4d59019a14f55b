using UnityEngine;

public class LigthController : MonoBehaviour
{
    public GameObject LightBlue;
    public GameObject LightGreen;
    public GameObject LightPurple;
    public GameObject LightRed;
    public GameObject LightYellow;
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
      if(count>500)
      {
        color = Random.Range(1,6);
        switch(color)
        {
          case 1:
          GameObject f = Instantiate(LightBlue,new Vector3(0,0,0),Quaternion.identity);
          count = 0;
          Destroy(f,7);
          break;

          case 2:
          GameObject g = Instantiate(LightGreen,new Vector3(0,0,0),Quaternion.identity);
          count = 0;
          Destroy(g,7);
          break;

          case 3:
          GameObject h = Instantiate(LightPurple,new Vector3(0,0,0),Quaternion.identity);
          count = 0;
          Destroy(h,7);
          break;

          case 4:
          GameObject k = Instantiate(LightRed,new Vector3(0,0,0),Quaternion.identity);
          count = 0;
          Destroy(k,7);
          break;

          case 5:
          GameObject c = Instantiate(LightYellow,new Vector3(0,0,0),Quaternion.identity);
          count = 0;
          Destroy(c,7);
          break;

          default:
          GameObject l = Instantiate(LightYellow,new Vector3(0,0,0),Quaternion.identity);
          count = 0;
          Destroy(l,7);
          break;
        }
      }
    }
}
