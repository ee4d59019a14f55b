/*
 * Builds the monkey level's steps and walls on start, spawns a row of monkey objects, and shows a
 * short-lived Flash every 30 frames. MonkeyLoad and ResetMonkey work as a two-pass loop over
 * shared fields: confirm 1 makes the first pass destroy the stored monkeys, and the next pass
 * spawns a new row at the same positions.
 */
using UnityEngine;

public class PlaneMonkeyController : MonoBehaviour
{
    private float distWall = -64.2f;
    private float distSteps = -61.37f;
    private float distMonkey = -25f;
    public GameObject Wall;
    public GameObject Steps;
    public GameObject Flash;

    public GameObject Monkey;

    private float countLight;
    private float contMonkey;
    private int confirm;
    private int loaded;
    private int countLine = 1;
    private GameObject[] listMonkey;
    private int lotMonkey;
    private int i;

    // Start is called before the first frame update
    void Start()
    {
      // The array has 13 slots, and a load fills 12 of them with 10 regular monkeys plus 2 extras.
      listMonkey = new GameObject[13];
      for(i=1;i<=28;i++) 
      {
      Instantiate(Steps, new Vector3(distSteps,4.8f, 25.47f), Quaternion.identity);
      distSteps += 9.97f;
      }
      for(i=1;i<=63;i++) 
      {
      Instantiate(Wall, new Vector3(distWall,1.48f, 21.93f), Quaternion.identity);
      distWall += 4.39f;
      }

      MonkeyLoad();
    }

    // Update is called once per frame
    void Update()
    {
      // Counts frames, so a flash appears every 30 frames and lasts 0.1 seconds.
      countLight++;
      if(countLight == 30)
      {
        GameObject flash = Instantiate(Flash,new Vector3(Random.Range(-64f,211f),Random.Range(2.5f,9),23),Quaternion.identity);
        Destroy(flash,0.1f);
        countLight = 0;
      }
    }

    public void MonkeyLoad() 
    {
      contMonkey = 0;
      do
      {
        if(confirm == 0)
        {
          // Monkeys go at x −25, 0, 25 and so on up to 200, turned −90 degrees about Y.
          for (int i = 1; i <= 10; i++)
          {
            GameObject monkey = Instantiate(Monkey, new Vector3(distMonkey,10.9f,7.11f),Quaternion.Euler(0,-90,0));
            listMonkey[lotMonkey]=monkey; 
            lotMonkey++;
            distMonkey += 25f;
            contMonkey++;
            // After every third monkey, for the first two groups only, an extra monkey goes
            // halfway into the next gap. After x 25 the next spot is 50, so one lands at 62.5, and
            // the second extra lands at 137.5.
            if(contMonkey == 3 && countLine <= 2)
            {
              GameObject monkeyline = Instantiate(Monkey, new Vector3(distMonkey+12.5f,10.9f,7.11f),Quaternion.Euler(0,-90,0));
              listMonkey[lotMonkey]=monkeyline; 
              lotMonkey++;
              contMonkey = 0;
              countLine++;
            }
          }
          // The counters return to their start values, so a reload places monkeys at the same
          // spots and fills the array from slot 0.
          lotMonkey = 0;
          loaded = 1;
          distMonkey = -25;
          countLine = 1;
          contMonkey = 0f;
        }
        else 
        {
          // Walks all 13 slots from 0, which covers the 12 stored monkeys.
          for (int i = 0; i <= 12; i++)
          {
            Destroy(listMonkey[lotMonkey]);
            lotMonkey++;
          }
          lotMonkey = 0;
          confirm = 0;
        }
        distMonkey = -25;
        countLine = 1;
      }while(loaded ==0);
      // Reset so that the next call keeps looping until it has spawned.
      loaded = 0;
    }

    public void ResetMonkey() 
    {
      confirm = 1;
      MonkeyLoad();
    }
}
