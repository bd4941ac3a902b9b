/*
 * Keeps game-wide state in one lazily created plain C# object and wraps common iTween, particle,
 * audio, scene-loading and tk2d sprite calls in short helper methods. Scripts reach it through
 * GameManager.Instance. Because a static field holds it and it is not a component, its values
 * outlive scene loads and get their initializers only on first access. Most tween helpers pass a
 * callback name and a target object, and iTween later calls that method by name on the target when
 * the tween completes. ScaleToValue also passes a callback for when the tween starts.
 */
using UnityEngine;

/// <summary>
/// It is not a MonoBehaviour and its constructor is private, so it cannot be attached to objects or
/// created with new from outside; Instance is the only way to get one.
/// </summary>
public class GameManager {

	/// <summary>
	/// Null until the first Instance access creates the single object.
	/// </summary>
	private static GameManager instance;

	/// <summary>
	/// Stage and state flags for the game's scenes. All start false, and this class never reads or
	/// writes them, so their meaning is set by the scripts that use them.
	/// </summary>
	public bool    b_FirstTimeGame;
	public bool	   b_IsFirstTime;
	public bool    b_ratingDialogShown;
	public bool    b_OneDirtDone;
	public bool    b_TwoDirtDone;
	public bool    b_ThreeDirtDone;
	public bool    b_FourDirtDone;
	public bool    b_FiveDirtDone;
	public bool    b_SixDirtDone;
	public bool    b_DirstCompleted;
	public bool    b_SecondTyreDone;
	public bool    b_ThirdTyreDone;
	public bool    b_FirstTyreDone;
	public bool    b_AllTyreDone;
	public bool    b_SoapFirstPos;
	public bool    b_SoapCompleted;
	public bool    b_SoapUpdateStopper;
	public bool    b_WaterShowerDone;
	public bool    b_WaterShowerFirst;
	public bool    b_WaterCompleted;
	public bool    b_TowelDone;
	public bool    b_TowelCompleted;
	public bool    b_ShinerDone;
	public bool    b_ShinerCompleted;
	public bool    b_CrackFirstDone;
	public bool    b_CrackSecondDone;
	public bool    b_AllCrackDone;
	public bool    b_ExitDialogEnable;
	public bool    b_BtnEnabled;
	public bool    depthMaskObjectNotInstansited;
	public bool    isBlackWire;
	public bool    isBlackWireDone;
	public bool    isBlueWire;
	public bool    isBlueWireDone;
	public bool    isGreenWire;
	public bool    isGreenwireDone;
	public bool    isRedWire;
	public bool    isRedWireDone;
	public bool    isYellowWire;
	public bool    isYellowWireDone;
	

	public int     i_SelectedSticker;
	public int     i_TruckNo = 1;
	public int     i_TruckColorNo = 3;
	public int     i_SelectedCar = 1;
	public int     i_SelectedColor = 1;
	public int     i_SelectedTyre = 1;
	public int     i_SelectedAddon;
	public int     i_SelectedLight;
	public int     i_SelectedSmiley;
	public int     i_SelectedBg;

	public int     selection_number= 1;
	public int     holeNumber;
	public int     imageNumber;
	public int     sprite_change_index = 1;

	public float   f_StickerX;
	public float   f_StickerY;
	public float   f_SmileyX;
	public float   f_SmileyY;
	public float   f_AddonX;
	public float   f_AddonY;
	public float   f_SoapDummyValue;
	public float   f_ShowerDummyValue;

	/// <summary>
	/// Strings start empty rather than null, so comparing or concatenating them is valid before any
	/// script sets them.
	/// </summary>
	public string  s_DialogObjectName = "";
	public string  Enable_Drag_function = "";
	public string  oil_rotate_function1 = "";
	public string  oil_rotate_function2 = "";
	public string  oil_rotate_function3 = "";

	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;

	public int     Enable_Drag_Index = 2;

	public int     index_array;
	public int     drag_couting;

	/// <summary>
	/// Remaining hits for the three germ homes. Fire_Collision counts them down and ends the round
	/// when all are 0 or less. Because they are fields of the long-lived singleton, they keep their
	/// reduced values if the scene is loaded again.
	/// </summary>
	public int     germs_home_value = 20;
	public int     germs_home1_value = 30;
	public int     germs_home2_value = 15;

	public int 	   target_score;
	public bool    isCarrotEnabled;
	/// <summary>
	/// Holds a scene object on an object that outlives scenes; after that scene object is
	/// destroyed, Unity's equality check makes this reference compare equal to null.
	/// </summary>
	public GameObject HandObject;

	//setting instance
	private  GameManager(){

	}
	
	public static GameManager Instance{
		
		get{
			
			// The first access constructs the object, and every later access returns that same
			// instance.
			if(instance == null){
				
				instance = new GameManager();
			}
			return instance;
		}
	}
	//using I tween
	
	public void MoveToValue(GameObject moveObject,float xValue,float yValue,float timeValue, float delayValue, string easeType, string loopType, string functionName, GameObject gameObject){
		//movetValue function
		
		iTween.MoveTo (moveObject, iTween.Hash ("x", xValue, "y", yValue, "time", timeValue, "delay", delayValue, "easeType", easeType, "looptype", loopType, 
		                                        "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	}
	/// <summary>
	/// Works like a value move but reads destinationObject.position once, at the call, so later
	/// movement of the destination is not followed.
	/// </summary>
	public void MoveToObject(GameObject moveObject,Transform destinationObject,float timeValue, float delayValue, string easeType, string loopType, string functionName, GameObject gameObject){
		//movetoTranform function
		
		iTween.MoveTo (moveObject, iTween.Hash ("position", destinationObject.position, "time", timeValue, "delay", delayValue, "easeType", easeType,																								    "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	}
	public void MoveToValueParams(GameObject moveObject,float xValue,float yValue,float timeValue, float delayValue, string easeType, string loopType,																									string functionName, GameObject gameObject, GameObject parameter){
		// Adds oncompleteparams, so the completion method receives parameter as its single
		// argument.
		iTween.MoveTo (moveObject, iTween.Hash ("x", xValue, "y", yValue, "time", timeValue ,"delay", delayValue, "easeType",
		                                        easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject, "oncompleteparams", parameter));
		
	}
	public void MoveToObjectParams(GameObject moveObject,Transform destinationObject,float timeValue, float delayValue,																												  string easeType, string loopType, string functionName, GameObject gameObject, GameObject parameter){
		iTween.MoveTo (moveObject, iTween.Hash ("position", destinationObject.position, "time", timeValue, "delay", delayValue, "easeType", 																											  easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject, "oncompleteparams", parameter));
		
	}//move to object...............................................................
	//rotation function
	
	public void RotateToValue(GameObject moveObject,float xValue,float yValue,float zValue,float timeValue, float delayValue, string easeType,																											   string loopType, string functionName, GameObject gameObject){
		
		// Rotates toward absolute Euler angles in degrees over timeValue seconds.
		iTween.RotateTo(moveObject, iTween.Hash ("x", xValue, "y", yValue, "z", zValue, "time", timeValue, "delay", delayValue, "easeType", 																											easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	}
	public void RotateToObject(GameObject moveObject,Transform destinationObject,float timeValue, float delayValue, string easeType, string																														loopType, string functionName, GameObject gameObject){
		
		// Matches destinationObject's Euler angles as they are at the call.
		iTween.RotateTo (moveObject, iTween.Hash ("Rotation", destinationObject.eulerAngles, "time", timeValue, "delay", delayValue, "easeType", 																										easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	}
	public void RotateToValueBy(GameObject moveObject,float xValue,float yValue,float zValue,float timeValue, float delayValue, string easeType,																											   string loopType, string functionName, GameObject gameObject){
		
		// RotateBy reads x, y and z as fractions of a full turn, so a z of 0.5 adds 180 degrees to
		// the current rotation.
		iTween.RotateBy(moveObject, iTween.Hash ("x", xValue, "y", yValue, "z", zValue, "time", timeValue, "delay", delayValue, "easeType", 																											easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	}
	public void RotateToObjectBy(GameObject moveObject,Transform destinationObject,float timeValue, float delayValue, string easeType, string loopType, string functionName, GameObject gameObject){
		
		iTween.RotateBy (moveObject, iTween.Hash ("Rotation", destinationObject.rotation, "time", timeValue, "delay", delayValue, "easeType", 																									    easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	}// Rotate to object.........................................
	//scale function
	
	public void ScaleToValue(GameObject moveObject, float xValue, float yValue, float zValue, float timeValue, float delayValue, string easeType,																								 string loopType, string StartFunction, GameObject startgameObject,																									string functionName, GameObject EndinggameObject){
		
		// This is the only helper with a start callback: StartFunction is sent to startgameObject
		// when the tween begins, and functionName to EndinggameObject when it ends.
		iTween.ScaleTo (moveObject, iTween.Hash ("x", xValue, "y", yValue, "z", zValue, "time", timeValue, "delay", delayValue, "easeType", 																											 easeType, "looptype", loopType, "OnStart", StartFunction, "OnStartTarget", startgameObject, 																											 "OnComplete", functionName, "OnCompleteTarget", EndinggameObject));
		
	}
	public void ScaleToObject(GameObject moveObject,Transform destinationObject,float timeValue, float delayValue, string easeType, string loopType,																										   string functionName, GameObject gameObject){
		
		// Copies destinationObject's local scale, which gives the same on-screen size only if both
		// objects sit under parents with equal scale.
		iTween.ScaleTo (moveObject, iTween.Hash ("scale", destinationObject.localScale, "time", timeValue, "delay", delayValue, "easeType", 																												easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	} // scale to Object
	//ShakeMethodPosition
	
	public void ShakeToValuePosition(GameObject moveObject,float xValue,float yValue,float zValue, float timeValue, float delayValue, string easeType,																								   string loopType, string functionName, GameObject gameObject){
		
		// Shakes by up to the given amount on each axis and returns the object to its starting
		// position at the end.
		iTween.ShakePosition(moveObject, iTween.Hash ("x", xValue, "y", yValue, "z", zValue, "time", timeValue, "delay", delayValue, "easeType",																											   easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	}
	//ShakeMethodRotation
	
	public void ShakeToValueRotation(GameObject moveObject,float xValue,float yValue,float zValue, float timeValue, float delayValue, string easeType,																									  string loopType, string functionName, GameObject gameObject){
		
		// Takes the same arguments as the position shake, applied to rotation.
		iTween.ShakeRotation(moveObject, iTween.Hash ("x", xValue, "y", yValue, "z", zValue, "time", timeValue, "delay", delayValue, "easeType",																											   easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	}
	//ShakeMethodScale
	
	public void ShakeToValueScale(GameObject moveObject,float xValue,float yValue,float zValue, float timeValue, float delayValue, string easeType,																										 string loopType, string functionName, GameObject gameObject){
		
		// Takes the same arguments again, applied to scale.
		iTween.ShakeScale(moveObject, iTween.Hash ("x", xValue, "y", yValue, "z", zValue, "time", timeValue, "delay", delayValue, "easeType",																											easeType, "looptype", loopType, "OnComplete", functionName, "OnCompleteTarget", gameObject));
		
	} // Itween ende here
	//paticleactiviry method
	
	public void ParticlesPlay(GameObject playParticles){
		
		// Raises the renderer's sortingOrder to 500 before playing, so the particles draw above
		// sprites with lower orders in the same sorting layer.
		playParticles.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 500;
		playParticles.GetComponent<ParticleSystem>().Play ();
		
	}
	
	
	public void PartilcesStop(GameObject playParticles){
		
		// The order is also set on stop, so particles still alive after emission stops keep
		// drawing on top.
		playParticles.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 500;
		playParticles.GetComponent<ParticleSystem>().Stop ();
		
	} //Particiloes and Activiy ended
	
	//audio Play method
	public void AudioPlay(GameObject soundPlay){
		
		// soundPlay must carry an AudioSource; without one, GetComponent returns null and the call
		// throws.
		soundPlay.GetComponent<AudioSource>().Play();
		
	}
	//audio  stop method
	public void AudioStop(GameObject soundPlay){
		soundPlay.GetComponent<AudioSource>().Stop();
	}//audio ended
	
	//Itween Stop
	public void ItweenStop (GameObject objectTweenStop){
		
		// Removes every running iTween on the object instead of pausing it, so ItweenResume cannot
		// bring those tweens back; it only continues paused ones.
		iTween.Stop(objectTweenStop);
		
	}//Iwteen ended here
	//Itween Resume
	public void ItweenResume (GameObject objectTweenStop){
		
		iTween.Resume(objectTweenStop);
		
	}//Iwteen resume ended here
	//method to create an object
	public void CreateObject (GameObject[] array,ref GameObject[] positionStore,GameObject tempObject){
		// The ref array is replaced, not filled. The caller gets a new array with one clone of
		// tempObject for each entry of array, each placed at that entry's position. An empty array
		// gives an empty result.
		positionStore = new GameObject[array.Length];
		Debug.Log (positionStore.Length);
		
		for (int i=0; i<array.Length; i++) {
			positionStore [i] = MonoBehaviour.Instantiate (tempObject, array [i].transform.position, Quaternion.identity) as GameObject;
			// Clones are named object0, object1 and so on, in the same order as array.
			positionStore[i].name = "object"+i;
		}
	}// create an object by giving array position
	
	//method New scene
	public void NewScene(int index){
		// Loads the scene with this build index, replacing the current one.
		Application.LoadLevel (index);
	}//NewScene ended here
	//Go to buttons coming
	void Buttons_Coming(){
		Debug.Log ("devname");
	}
	//method to add a script in PlayButtonTween
	public void AddPlayButtonScript(GameObject gameObject){
		
		// Adds another PlayButtonTween on every call, so calling it twice leaves two on the
		// object.
		gameObject.AddComponent<PlayButtonTween>();
		
	}// script PlayButtonTweend
	//sprite animation
	public void SpriteChange(GameObject gameObject,string spriteName){
		
		// Finds the sprite id by name in the sprite's current collection and switches to it, so
		// spriteName must exist in that collection.
		gameObject.GetComponent<tk2dSprite> ().SetSprite
			((gameObject.GetComponent<tk2dSprite> ().Collection as tk2dSpriteCollectionData).GetSpriteIdByName(spriteName));}////sprite change
	
}
