/*
 * Builds the lion level's scenery on start, laying rows of steps, walls and jugs along X. It then
 * spawns a row of rings and shows a short-lived Flash every 20 frames. LoadLion and ResetLion
 * share confirm, loaded, lotRing and distRing: a reset first destroys the stored rings, then the
 * same loop spawns a fresh row.
 */
using UnityEngine;

public class PlaneController : MonoBehaviour
{

    
    private int listJug = 9;
    private int listRing = 11;
    private float distWall = -64.2f;
    private float distSteps = -61.37f;
    private int distJug = -5;
    public GameObject Jug;
    public GameObject Wall;
    public GameObject Ring;
    public GameObject Steps;
    public GameObject Flash;

    private int confirm;
    private int loaded; 
    private GameObject[] myRing;
    private int lotRing;
    private int distRing;
    private float contador;
    
    private int i;
    // Start is called before the first frame update
    void Start()
    {
      myRing = new GameObject[listRing];
      // Places 28 steps starting at x −61.37, spaced 9.97 apart and ending near x 207.8.
      for(i=1;i<=28;i++) 
      {
      Instantiate(Steps, new Vector3(distSteps,4.8f, 25.47f), Quaternion.identity);
      distSteps += 9.97f;

      }
      // Places 63 walls starting at −64.2, spaced 4.39 apart, with the last near x 207.98.
      for(i=1;i<=63;i++) 
      {
      Instantiate(Wall, new Vector3(distWall,1.48f, 21.93f), Quaternion.identity);
      distWall += 4.39f;
      }
      // Jugs land at x −5, 20 and so on up to 195.
      for(i=1;i<=listJug;i++) 
      {
      Instantiate(Jug, new Vector3(distJug,1f, 0),Quaternion.identity);   
      distJug += 25; 
      }
      LoadLion();
      Instantiate(Wall, new Vector3(-64.2f,1.48f, 21.93f), Quaternion.identity);
      

    }

    // Update is called once per frame
    void Update()
    {
      // Counts frames, so a flash appears every 20 frames and lasts 0.1 seconds.
      contador++;
      if(contador==20)
      {
         GameObject flash = Instantiate(Flash,new Vector3(Random.Range(-64f,211f),Random.Range(2.5f,9),23),Quaternion.identity);
         Destroy(flash,0.1f);
         contador = 0;
      }
    }

    public void LoadLion() 
    {
      // With confirm 0, one pass spawns 11 rings at x 0, 25 and so on up to 250, stores them in
      // myRing, and sets loaded to end the loop. With confirm 1, the first pass destroys the 11
      // stored rings and clears confirm, so the second pass respawns them.
      do
      {
        if(confirm == 0)
        {
          for(i = 1; i<=listRing; i++)
          {
            GameObject ring = Instantiate(Ring,new Vector3(distRing,3f,0),Quaternion.identity);
            myRing[lotRing]=ring; 
            lotRing++;
            distRing += 25;
          }
          // Resetting the index and distance makes the next load reuse the same slots and start
          // again at x 0.
          lotRing = 0; distRing = 0;
          loaded = 1;  
        }
        else 
        {
          for(i = 1;i<=listRing;i++)
          {
            Destroy(myRing[lotRing]);
            lotRing++;
          }
          lotRing = 0;
          confirm = 0;
        }
      }while(loaded ==0 );
      // Cleared so that the loop in the next call keeps running until it has spawned again.
      loaded = 0;
    }

    public void ResetLion() 
    {
      // Makes LoadLion clear the current rings before placing new ones.
      confirm = 1;
      LoadLion();
    }

}
