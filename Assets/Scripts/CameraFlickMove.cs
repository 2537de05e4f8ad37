/*
 * Zooms a SmoothFollow camera with touches on the right side of the screen. Each touch in the
 * upper band raises height and shortens distance by 0.1 per frame. Each touch in the middle band
 * does the reverse, within fixed limits.
 */
using System;
using UnityEngine;

[Serializable]
public class Boundary 
{
	public Vector2 min;
	public Vector2 max;
	public Boundary(){
		min=Vector2.zero;
		max=Vector2.zero;
	}
}
[Serializable]
public class CameraFlickMove : MonoBehaviour {
	
	public CameraFlickMove(){
	}
	
	public void Start (){
		
	}
	
	public void Update (){
		int touchCount=Input.touchCount;
		for(int i=0;i<touchCount;i++){
			Touch touch=Input.GetTouch(i);
			SmoothFollow follow=(SmoothFollow)transform.GetComponent(typeof(SmoothFollow));
			// Touch y counts up from the screen bottom, so this band covers the top 30% of the
			// height.
			if(touch.position.x>Screen.width/2 && touch.position.x<Screen.width*0.9f && touch.position.y>=Screen.height*0.7f){
				if(follow.height<8){
					follow.height=follow.height+0.1f;
					if(follow.distance>1){
						follow.distance=follow.distance-0.1f;
					}
				}
				continue;
			}
			// This band spans 40% to 70% of the height. On a 1000-pixel-high screen, a touch at y
			// 500 lowers height.
			if(touch.position.x>Screen.width/2 && touch.position.x<Screen.width*0.8f){
				if(touch.position.y<Screen.height*0.7f && touch.position.y>Screen.height*0.4f){
					if(follow.height>1){
						follow.height=follow.height-0.1f;
						if(follow.distance<6){
							follow.distance=follow.distance+0.1f;
						}
					}
				}
			}
		}
	}
}
