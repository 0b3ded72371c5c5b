using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSwitcher : MonoBehaviour
{
    public string SceneName;
    void Start()
    {
        
    }
    /// <summary>
    /// Loads the scene by name; the name must be in the build's scene list.
    /// </summary>
    public void sw()
    {
        SceneManager.LoadScene(SceneName);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
