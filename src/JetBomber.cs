/*
 * A Unity component that flies a bomber from a scene object named "JetStartingPos" toward
 * TargetPos, then on to "JetEndPos", where it destroys itself. Each frame, Update calls FlyJet,
 * which picks the destination, turns and moves the jet, and starts dropping up to ten bombs once
 * the jet is within 30 units of the target. A sound plays four seconds after Start.
 */
using UnityEngine;

[System.Serializable]

public class JetBomber : MonoBehaviour {
	Transform mTransform;
	Transform StartingPos;
	Transform EndPos;
	
	public Transform TargetPos;
	Vector3 Destination;
	
	float Bombing_Timer = 0;
	float Bombing_Timer_Delay = 0;
	int Bomb_Count =0;
	
	bool StartFire  = false;
	
	public GameObject Bomb_prefab;
	
	void Awake()
	{
		mTransform = transform;
		
	}
	
	

	
	void Start () 
	{

		// The delay is far below a frame's length, so the timer elapses almost every frame and
		// about one bomb drops per frame.
		Bombing_Timer_Delay = 0.001f;
	
		
		StartingPos = GameObject.Find("JetStartingPos").transform;
		EndPos = GameObject.Find("JetEndPos").transform;
		Destination = StartingPos.position;
		
		Invoke ("PlaySound" , 4);
		
	}
	
	
	
	void Update()
	{
		FlyJet();
	}


	
	void FlyJet()
	{
		if(Vector3.Distance(mTransform.position , StartingPos.position) <2){
			
			Destination = TargetPos.position;
			print("1st...."+ Destination);
			
		}else if(Vector3.Distance(mTransform.position , EndPos.position) <=1){
			DestroyGameObject();
			print("3rd....");
		}
		
		
		//For Rotation Of Jet
		Quaternion targetQ =  Quaternion.LookRotation(Destination - mTransform.position , Vector3.up);
		mTransform.rotation = Quaternion.Slerp(mTransform.rotation, targetQ, Time.deltaTime * 1.5f);
		
		//Move the jet towards its current destination
		mTransform.position = Vector3.MoveTowards( mTransform.position, Destination, Time.deltaTime * 80 );

		
		if(Vector3.Distance(mTransform.position ,TargetPos.position) <30){
			
			Destination = EndPos.position;
			StartFire = true;
		}
		
		
		Bombing_Timer = Bombing_Timer + Time.deltaTime;
		if(Bombing_Timer >= Bombing_Timer_Delay){
			Bombing_Timer = 0;
			
			if(StartFire == true && Bomb_Count <10){
				
				// Even-numbered bombs spawn 2 units lower and to the right, odd ones to the left;
				// for example, bomb 3 spawns 2.97 left and 2.7 forward.
				if(Bomb_Count % 2 ==0){
					Instantiate(Bomb_prefab, mTransform.position +  (-2)*Vector3.up + Vector3.right * Bomb_Count*0.99f + Vector3.forward*Bomb_Count * 0.9f, transform.rotation);
				
				}else{
					Instantiate(Bomb_prefab, mTransform.position +  (0)*Vector3.up + Vector3.right * Bomb_Count*-0.99f + Vector3.forward*Bomb_Count * 0.9f, transform.rotation);
				
				}
				Bomb_Count++;
			}
			
		}

	}
	
	
	void PlaySound()
	{
		audio.Play();
	}
	
	
	
	void DestroyGameObject()
	{
		Destroy (this.gameObject);
	}
}
