/*
 * A static helper that reloads the level by loading the scene named GameScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ApplicationUtils : MonoBehaviour {
    //Reload level
    public static void ReloadLevel()
    {
        SceneManager.LoadScene("GameScene");
    }
}
