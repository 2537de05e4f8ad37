/*
 * On start, reads a stored count and, only for 1, 3, 6 or 9, waits frame by frame until
 * reklamObjesi reports loaded, then shows it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class reklamgoster : MonoBehaviour {

	// Use this for initialization
	void Start () {
        try
        {
            // A missing key yields 1, so a first run shows it.
            carpmasayisi = PlayerPrefs.GetInt("carpmacar", 1);
        }
        catch (System.Exception)
        {
            carpmasayisi = 1;
        }


        if (carpmasayisi == 1 || carpmasayisi == 3 || carpmasayisi == 6 || carpmasayisi == 9)
        {
            StartCoroutine(ReklamiGoster());
        }

        
	}
	
	IEnumerator ReklamiGoster()
    {
        // Yielding null rechecks once per frame without blocking Start.
        while (!reklamiste.reklamObjesi.IsLoaded())
        {
            yield return null;
        }

        reklamiste.reklamObjesi.Show();
    }
	// Update is called once per frame
	void Update () {
		
	}
    private int carpmasayisi;
}
