using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class RocketExitScript : BaseGO
{
	const int STATE_CLOSED = 0;
	const int STATE_WAITINGFOREXIT = 1;
	const int STATE_ENTEREXIT = 2;
	const int STATE_WAITINGFORLEVEL = 3;

	const int LISTATE_STARTING = 1;
	const int LISTATE_BEATINGHEART = 2;
	const int LISTATE_DONE = 3;

	public GameObject cloudsLayerPrefab;
	public GameObject starGeneratedPrefab;
	public GameObject dustGeneratedPrefab;
	
	private Vector3 startScale;
	private float timer;
	private float jiggle = 0.1f;
	private float yvel;
	
	Text amtText;
	GameObject tick;
	GameObject cross;
	GameObject info;
	public Vector3 cameraMarker;
	


	#if DEBUG_NO_STARS
	bool debugNoStars = true;
	#else
	bool debugNoStars = false;
	#endif

	#if DEBUG_ALL_STARS
	bool debugAllStars = true;
	#else
	bool debugAllStars = false;
	#endif



//*********************************
// Level complete info
//*********************************
	GameObject levelCompleteInfo;
	int listate;	//0 - inactive. 1 - counting/filling. 2 - celebrating
	int liStarCount;
	int liStarTotal;
	float liStarTimer;
	float timeBetweenStars = 0.06f;
	float litimer;
	Text textStars;
	List<GameObject> awards;
	List<GameObject> blobs;
	
//*********************************


	int starsNeeded;
	int prevNumStarsCollected;
	int prevTotalStars;




	
	void Start()
	{
		GameVars.exitGO = gameObject;
		
		state = STATE_CLOSED;
		
		startScale = transform.localScale;
		
		amtText = TNUtils.GetChildGO(gameObject, "TextAmount").GetComponent<Text>();
		tick = TNUtils.GetChildGO(gameObject, "ImageTick");
		cross = TNUtils.GetChildGO(gameObject, "ImageCross");
		info = TNUtils.GetChildGO(gameObject, "RocketInfo");
		cameraMarker = TNUtils.GetChildGO(gameObject, "CameraMarker").transform.position;

		prevNumStarsCollected = -1;
		prevTotalStars = -1;

		levelCompleteInfo = GameObject.Find("LevelCompleteInfo");
		if (levelCompleteInfo)
		{
			levelCompleteInfo.SetActive(false);
		}
	}
	
	
	void AddAnimToLevelButton(GameObject go)
	{
		float timebuffer = 0f;
		List<Keyframe> keys;
		Animation anim;
		
		keys = new List<Keyframe>();
		keys.Add( new Keyframe(0, 0f) );
		keys.Add( new Keyframe(timebuffer, 0f) );
		keys.Add( new Keyframe(timebuffer + 0.3f, 1.2f) );
		keys.Add( new Keyframe(timebuffer + 0.4f, 1f) );
		anim = CreateAnimTool.AddAnim("appear", go, 
		                              keys,
		                              new string[] {
			"localScale.x",
			"localScale.y"
		},
		                              WrapMode.Once);
		anim.Stop();

		keys = new List<Keyframe>();
		keys.Add( new Keyframe(0, 0f) );
		keys.Add( new Keyframe(1, 0f) );
		anim = CreateAnimTool.AddAnim("start", go, 
		                              keys,
		                              new string[] {
			"localScale.x",
			"localScale.y"
		},
		                              WrapMode.Once);
		anim.Play("start");
	}

	void StartLevelCompleteInfo()
	{
		listate = LISTATE_STARTING;
		liStarCount = 0;
		liStarTotal = GameVars.numStarsCollected;
		liStarTimer = 0;
		
		levelCompleteInfo.SetActive(true);
		
		textStars = TNUtils.GetChildGO(levelCompleteInfo, "TextStarsCount").GetComponent<Text>();
		
		GameObject award1 = TNUtils.GetChildGO(levelCompleteInfo, "ImageAward1");
		GameObject award2 = TNUtils.GetChildGO(levelCompleteInfo, "ImageAward2");
		GameObject award3 = TNUtils.GetChildGO(levelCompleteInfo, "ImageAward3");
		awards = new List<GameObject>();
		awards.Add(award1);
		awards.Add(award2);
		awards.Add(award3);
		
		foreach (GameObject go in awards)
		{
			AddAnimToLevelButton(go);
		}
	}
	
	void UpdateLevelCompleteInfo()
	{
		if (listate == 0)
		{
			return;
		}
		else if (listate == LISTATE_STARTING)
		{
			float randbuff = 20f;
			float heightoffset = 10f;
			Vector3 randvec = new Vector3(TNRandom.RandBetweenFloat(-randbuff,randbuff),
			                              TNRandom.RandBetweenFloat(heightoffset+0f, heightoffset+2f),
			                              TNRandom.RandBetweenFloat(-randbuff,randbuff));
			Instantiate(dustGeneratedPrefab,
			            transform.position +
			            randvec,
			            Random.rotation);
			
			liStarTimer -= Time.deltaTime;
			if (liStarTimer <= 0)
			{
				if (liStarCount < liStarTotal)
				{
					Instantiate(starGeneratedPrefab,
					            transform.position +
					            Vector3.up * 0f,
					            Quaternion.identity);
					liStarCount ++;
				}
				liStarTimer = timeBetweenStars;
				if (liStarCount >= liStarTotal)
				{
					listate = LISTATE_BEATINGHEART;
					litimer = 1.5f;
				}
				
				textStars.text = liStarCount + "/" + GameVars.totalStars;
				
				
				for (int ii=0; ii<AwardScript.awardStarAmounts.Length; ii++)
				{
					if (liStarCount == AwardScript.awardStarAmounts[ii])
					{
						awards[ii].GetComponent<Animation>().Play("appear");
					}
				}
			}
		}
		else if (listate == LISTATE_BEATINGHEART)
		{
			litimer -= Time.deltaTime;
			if (litimer <= 0)
			{
				listate = LISTATE_DONE;
			}
		}
	}
	
	bool HasLevelCompleteInfoFinished()
	{
		return (listate >= LISTATE_DONE);
	}
	
	
	void UpdateText()
	{
		starsNeeded = AwardScript.GetMinimumStarsNeeded();
		
		if (debugNoStars)
		{
			starsNeeded = 0;
		}
		if (debugAllStars)
		{
			starsNeeded = 100;
		}


		if ((prevNumStarsCollected != GameVars.numStarsCollected) || (prevTotalStars != GameVars.totalStars))
		{
			prevNumStarsCollected = GameVars.numStarsCollected;
			prevTotalStars = GameVars.totalStars;

			if (GameVars.numStarsCollected < starsNeeded)
		    {
				amtText.text = GameVars.numStarsCollected.ToString() + "/" + starsNeeded.ToString();
		    }
		    else
			{
				amtText.text = GameVars.numStarsCollected.ToString();
			}	
		}
		
		tick.SetActive(false);
		cross.SetActive(true);
		if (IsOpen())
		{
			tick.SetActive(true);
			cross.SetActive(false);
		}
	}
	
	
	
	
	//function	
	bool IsOpen()
	{
		return (GameVars.numStarsCollected >= starsNeeded);
	}
	
	void Update()
	{
		UpdateLevelCompleteInfo();
		
		UpdateText();
		
		if (state == STATE_WAITINGFOREXIT)
		{
			transform.localScale = startScale +
				new Vector3(TNRandom.RandBetweenFloat(0, jiggle),
				                TNRandom.RandBetweenFloat(0, jiggle),
				                TNRandom.RandBetweenFloat(0, jiggle));
			
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				state = STATE_ENTEREXIT;
				timer = 3333;
				transform.localScale = Vector3.one;
				yvel = 0;
				
				StartLevelCompleteInfo();
				
			}
		}
		else if (state == STATE_ENTEREXIT)
		{
			
			float cameraOffsetY = GameVars.playerScr.externalCameraOffset.y;
			cameraOffsetY -= 3 * Time.deltaTime;
			if (cameraOffsetY < -20)
			{
				cameraOffsetY = -20;
			}
			GameVars.playerScr.externalCameraOffset.y = cameraOffsetY;
			
			
			
			
						
			yvel += 5 * Time.deltaTime;
			if (yvel > 10)
			{
				yvel = 10;
			}
			Vector3 p = transform.position;
			p.y += yvel * Time.deltaTime;
			transform.position = p;
			
			
			
			if (HasLevelCompleteInfoFinished())
			{
				LevelControllerScript.Inst().SetState((int)BaseGlobalScript.GameState.LevelOver, "");
				state = STATE_WAITINGFORLEVEL;
			}
		}
	}
	
	
	
	//event
    void OnCollisionEnter(Collision other)
	{
		if (state != STATE_CLOSED)
		{
			return;
		}	
		
		if (other.gameObject.tag == "Player")
		{
			if (IsOpen())
			{
				GameVars.playerScr.SetOverridePlayerControl(true);
				GameVars.playerScr.cameraCatchupSpeed = 1;
				
				GameObject playerMarker = TNUtils.GetChildGO(gameObject, "PlayerMarker");
				other.gameObject.transform.position = playerMarker.transform.position;
				other.gameObject.transform.parent = playerMarker.transform;
				GameVars.playerScr.moveDir = Vector3.back + Vector3.down;
				
				other.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
				
				state = STATE_WAITINGFOREXIT;
				timer = 1f;

				info.SetActive(false);

				GameVars.playerScr.lookAtPlayer = true;
				GameVars.playerScr.SetCameraPos(cameraMarker);

				LevelControllerScript.Inst().LevelComplete(true, ""); //set LEVELCOMPLETE state with game
				HUDControllerScript.script.SetPauseAvailable(false);
				HUDControllerScript.OSDContainer.SetActive(false);
			}
		}
	}
	






}
