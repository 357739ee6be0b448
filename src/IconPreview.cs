/*
 * At Awake, builds one child Image under this object for each sprite in icons, naming it "icon"
 * plus its index.
 */
using UnityEngine.UI;
using UnityEngine;

public class IconPreview : MonoBehaviour
{
    public Sprite[] icons;
    private GameObject icon;
    void Awake()
    {
        for (int a = 0; a < icons.Length; a++)
        {
            // After the loop, the icon field holds only the last object created.
            icon = new GameObject("icon" + a);
            icon.transform.SetParent(this.gameObject.transform);
            icon.AddComponent<RectTransform>();
            icon.AddComponent<Image>();
            icon.GetComponent<Image>().sprite = icons[a];
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
