/*
 * Counts trigger hits from objects tagged "target" by disabling the scene objects "Cylinder1" to
 * "Cylinder4" one after another, and after the fourth it shows the game-over menu and freezes
 * time.
 */
using UnityEngine;

public class Over : MonoBehaviour
{
    public GameObject gameOverMenu;
    public GameObject score;
    /// <summary>
    /// Starts at 1 and rises once per "target" hit, naming the next cylinder to disable.
    /// </summary>
    int cylinderIndex;
    void Awake()
    {
        cylinderIndex = 1;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("target"))
        {
            GameObject.Find("Cylinder"+cylinderIndex.ToString()).SetActive(false);
            cylinderIndex++;
        }
        // Reaching 5 means four cylinders are gone; timeScale 0 stops Update-driven movement and
        // spawning.
        if (cylinderIndex==5)
        {
            gameOverMenu.SetActive(true);
            Time.timeScale = 0;
            GameObject.Find("Text").SetActive(false); 
        }
    }
}
