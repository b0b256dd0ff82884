/*
 * Keeps a single instance across scene loads and, on Linux server builds, loads the city scene
 * right away.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameUIManager : MonoBehaviour
{
    public static GameUIManager instance;

    private void Awake() {
        if(instance == null)
        {
            instance = this;
        }
        else
        {
            // A second copy, for example from reloading the scene, destroys its whole game object,
            // so the first instance stays.
            Destroy(this.gameObject);
        }

        
    }
    void Start()
    {
        // Runs in Start, after Awake has settled which instance survives.
        DontDestroyOnLoad(this.gameObject);

        if( Application.platform == RuntimePlatform.LinuxServer)
        {
            SceneManager.LoadScene(SceneName.ObvilioCity);
        }
    }

    
}
