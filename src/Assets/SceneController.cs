/*
 * On collision, loads the next scene for the matching player. With countScene 0, a TigerLogic
 * collider loads "Monkey"; with 1, a CharlieMoved1 collider loads "Ball". Other values and other
 * colliders do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneController : MonoBehaviour
{
  public int countScene;
  private void OnCollisionEnter(Collision collision) {
    switch(countScene)
    {
      case 0:
        TigerLogic lion = collision.collider.GetComponent<TigerLogic>();
        // Logs the component found, or null when the collider has none.
        Debug.Log(lion);
        if(lion != null)
        {
          SceneManager.LoadScene("Monkey");
          countScene++;
        }
      break;

      case 1:
        CharlieMoved1 charlie = collision.collider.GetComponent<CharlieMoved1>();
        Debug.Log(charlie);
        if(charlie != null)
        {
          SceneManager.LoadScene("Ball");
          countScene++;
        }
      break;
    }
  }
}
