using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class InitController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(init());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Splash shows for 1.5 seconds. "startScene" must be in the build settings for LoadScene to
    /// find it.
    /// </summary>
    IEnumerator init()
    {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("startScene");
    }
}
