/*
 * Shows the Arrow sprite at a point with a freshly started down-arrow effect. downArrow hides the
 * sprite, stops its tweens, removes any down or left effect, moves it, adds a new DownArrowEffect
 * and shows it again. Start runs this once at arrowNext_position when that is set.
 */
using UnityEngine;

public class Arrow_Indication : MonoBehaviour {

	public GameObject Arrow;
	public Transform arrowNext_position;
	// Use this for initialization
	void Start () {
		if(arrowNext_position){
			downArrow(arrowNext_position.position.x,arrowNext_position.position.y);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	
	public void downArrow(float pX, float pY){
		if(Arrow){
			Arrow.GetComponent<SpriteRenderer>().color= new Color(1,1,1,0);
			
			iTween.Stop(Arrow);
			if(Arrow.GetComponent<DownArrowEffect>() != null )	{
				Destroy( Arrow.GetComponent<DownArrowEffect>() );
			}
			if(Arrow.GetComponent<LeftArrowEffect>() != null)	{
				Destroy( Arrow.GetComponent<LeftArrowEffect>() );
			}			
			
			// The Vector2 converts to a Vector3 with z set to 0, so the arrow is also moved to
			// depth 0.
			Arrow.transform.position= new Vector2(pX,pY);
			Arrow.AddComponent<DownArrowEffect>();
			Arrow.GetComponent<SpriteRenderer>().color= new Color(1,1,1,1);
		}
		
		
	
		
	}
}
