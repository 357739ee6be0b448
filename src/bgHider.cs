using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bgHider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hides this object 1.5 seconds after the call. Each call starts its own timer.
    /// </summary>
    public void hideBack()
    {
        StartCoroutine(hideBackground());
    }

    IEnumerator hideBackground()
    {
        yield return new WaitForSeconds(1.5f);
        this.gameObject.SetActive(false);
    }
}
