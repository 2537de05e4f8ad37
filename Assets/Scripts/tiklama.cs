using UnityEngine;

public class telefonmenu : MonoBehaviour {
	
public	GameObject buyuk;
public	GameObject kucuk;
	// Use this for initialization
	void Start () 
	{
	// Screen.height is in pixels, so a display taller than 350 pixels gets the large layout;
	// exactly 350 or less gets the small one.
	float yukseklik = Screen.height;
	if(yukseklik>350)
	{
		// Exactly one of the two layouts is left active after Start.
		buyuk.active=true;
		kucuk.active=false;
		 
	}
	else
	{
		buyuk.active=false;
		kucuk.active=true;
	}
}
	
	// Update is called once per frame
	void Update () {
	
	}
}

public enum level { l1, l2,l3,l4,l5,l6,l7,l8,l9, l10,l11,l12,l13,l14,l15, l16,l17,l18,l19,l20,lsonraki,
			y1,y2,y3,y4,y5,y6,y7,y8,y9, y10,y11,y12,y13,y14,y15, y16, y17,y18,y19,y20 }


public class tiklama : MonoBehaviour {
	
public	GUITexture  kapat;
public	GUITexture  indir;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	foreach (Touch t in Input.touches)
	{
		// A touch on indir skips the close check, so a touch over both buttons never loads the
		// scene.
		if(indir.guiTexture.HitTest(t.position))
			{
				continue;
			}
		 // Any touch on kapat loads the home page scene "anasayfa".
		 if(kapat.guiTexture.HitTest(t.position)) Application.LoadLevel ("anasayfa");
	}
	}
}
public enum AlignmentScreenpoint { TopLeft, TopMiddle, TopRight, LeftMiddle, RightMiddle, BottomLeft , BottomMiddle, BottomRight }

public enum Directions{ derecha, izquierda,benim }

public enum Boton { menu, repetir, siguiente, kutu,yildiz,gaz,fren,vites,timer,pause,cameraa,cameraright,cameraaleft};
