using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneController : MonoBehaviour
{
  public int countScene;
  private void OnCollisionEnter(Collision collision) {
    switch(countScene)
    {
      case 0:
        TigerLogic c = collision.collider.GetComponent<TigerLogic>();
        UnityEngine.Debug.Log(c);
        if(c != null)
        {
          SceneManager.LoadScene("Monkey");
          countScene++;
        }
      break;

      case 1:
        CharlieMoved1 f = collision.collider.GetComponent<CharlieMoved1>();
        UnityEngine.Debug.Log(f);
        if(f != null)
        {
          SceneManager.LoadScene("Ball");
          countScene++;
        }
      break;
    }
  }
}
