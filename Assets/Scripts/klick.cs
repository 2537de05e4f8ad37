using UnityEngine;

public class klick : MonoBehaviour
{

    // Use this for initialization
	 void Start () {
	
	}
	
	// Update is called once per frame
	 void Update () {
	
	}

    /// <summary>
    /// This only logs. It runs only if another component sends this message.
    /// </summary>
    void OnClick()
    {
        Debug.Log("I was clicked!");
    }
}
