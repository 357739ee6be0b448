using UnityEngine;

public class PurchaseStatus : MonoBehaviour
{
    public GameObject Succesfull;
    public GameObject Failed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only activates the panel. Nothing here hides it again.
    /// </summary>
    public void ShowSuccess()
    {
        Succesfull.SetActive(true);
    }

    public void ShowFailed()
    {
        Failed.SetActive(true);
    }
}
