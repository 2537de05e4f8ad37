using UnityEngine;

public class ORTALA : MonoBehaviour
{

    public GUITexture texture;
    
    
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The rect is rebuilt every frame so the banner stays centred after the screen size
        // changes.
        texture.guiTexture.pixelInset = new Rect(Screen.width / 2 - texture.pixelInset.width / 2, Screen.height - 70, 310, 50);
    }

}
