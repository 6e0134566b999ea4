/*
 * Runs a counting game: a row of fish is spawned whose count equals a hidden answer, and three
 * bubbles fly in along named iTween paths, each carrying one of three ascending numbers. Clicking
 * the bubble whose number matches the fish count wins the round. Start builds the first round with
 * the three fixed bubble entities, and StartNextLevel builds each later round from the next three
 * objects of _foreverList and the next fish prefab. A correct click schedules DestroyAllElement at
 * 4 seconds and StartNextLevel at 5 seconds, so the shared lists are emptied before the next round
 * refills them. After the fifth correct answer, scene index 0 is loaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class S2_GameController_New : MonoBehaviour
{

   

    /// <summary>
    /// The local y of _typeFish1 is the base height that every spawned row of fish is stacked
    /// above.
    /// </summary>
    public GameObject _typeFish1;

    public GameObject _typeFish2;

    public GameObject _midPaoEntity;

    public GameObject _upPaoEntity;

    public GameObject _3PaoEntity;

    public GameObject _shotAnimatedSprite ;

	/// <summary>
	/// Taken from _shotAnimatedSprite in init, played while bubbles are launched and stopped by
	/// StopPlay one second later.
	/// </summary>
	public tk2dSpriteAnimator _shotAnimated ;

    private List<int> sourceValueList;

    /// <summary>
    /// Holds the three bubble numbers of the current round in ascending order; indexes 0, 1 and 2
    /// go to the first, second and third bubble of the round.
    /// </summary>
    private List<int> targetValueList;

    /// <summary>
    /// One of the three target values, and also the number of fish spawned; a bubble click wins
    /// only when its ball count equals it.
    /// </summary>
    private int currentAnswer;

    public GameObject _homeBtn;

    /// <summary>
    /// Holds every fish of the current round, so DestroyAllElement can remove them all.
    /// </summary>
    private List<GameObject> _fishList;

    /// <summary>
    /// Holds every bubble given a number this round; OnEventListener disables the others' colliders
    /// from it and DestroyAllElement destroys them.
    /// </summary>
    private List<GameObject> _paoList;

    /// <summary>
    /// Counts correct answers, starting at 0; StartNextLevel builds the next round from it and a
    /// value of 5 ends the game.
    /// </summary>
    private int currentLevel;

    /// <summary>
    /// Bubbles for rounds two to five in groups of three (indexes 0-2, 3-5, 6-8 and 9-11);
    /// createPaoEntity reads indexes up to 11.
    /// </summary>
    public List<GameObject> _foreverList = new List<GameObject>();

    public enum fishType
    {
        one,

        two,

        three,

        four,

        five,
    }

    /// <summary>
    /// Fish prefabs; CreateFishWithCount uses the entry at fishType - 1 for types 1 to 5.
    /// </summary>
    public List<GameObject> _fishTypeList = new List<GameObject>();

    public GameObject smail_paraticle;

    public GameObject larger_paraticle;

    public GameObject right_noti_object;

    public GameObject wring_noti_object;

    /// <summary>
    /// Holds the most recently instantiated fish between the type branches of CreateFishWithCount
    /// and its positioning code.
    /// </summary>
    private GameObject fish;

    public GameObject helper_noti_music;

    // Use this for initialization
	void Start ()
    {
        // init must run before StartPaoAction, because init is where _shotAnimated is assigned.
        init();

        StartPaoAction();

        Invoke("PlayNotifiSound", 2);
	}

    /// <summary>
    /// Plays the helper audio clip; Start schedules it two seconds in.
    /// </summary>
    private void PlayNotifiSound()
    {
        AudioSource sound = helper_noti_music.GetComponent<AudioSource>();
      
        sound.Play();

    }


  
    // Update is called once per frame
    void Update ()
    {

    }

    /// <summary>
    /// init out game
    /// </summary>
    private void init()
    {

        sourceValueList = new List<int>();

        targetValueList = new List<int>();

        _fishList = new List<GameObject>();

        _paoList = new List<GameObject>();

        for (int counter = 1; counter < 11; counter++)
        {
            sourceValueList.Add(counter);
        }

       

        GeneratePaoCount(1);

        // Picked after GeneratePaoCount because it chooses from the three values just added, so
        // the fish count equals one bubble's number.
        currentAnswer = GetTargetValue();

        CreateFishWithCount(currentAnswer, 1);

        Debug.Log("the------->" + currentAnswer);

        // Deactivates the later rounds' bubbles; createPaoEntity reactivates each group after 0.8
        // seconds through DalyAction.
        HiddenOtherLevelPao();

        // Each fixed bubble gets one distinct target value, so exactly one of the three carries
        // the answer.
        CreatePaoWithCount(_upPaoEntity, targetValueList[0]);

        CreatePaoWithCount(_midPaoEntity, targetValueList[1]);

        Debug.Log("the pao 3 value is:" + targetValueList[2]) ;

        CreatePaoWithCount(_3PaoEntity, targetValueList[2]);

        //register click action

        UIEventListener.Get(_midPaoEntity).onClick = OnEventListener;
        UIEventListener.Get(_upPaoEntity).onClick = OnEventListener;
        UIEventListener.Get(_3PaoEntity).onClick = OnEventListener;

        // Later-round bubbles share the same click handler but stay inactive until their round.
        for (int counter = 0; counter < _foreverList.Count; counter++)
        {
            UIEventListener.Get(_foreverList[counter]).onClick = OnEventListener;
        }

        UIEventListener.Get(_homeBtn).onClick = GotoEventListener;


		_shotAnimated  = _shotAnimatedSprite.GetComponent<tk2dSpriteAnimator>();


    }

    /// <summary>
    /// the event listener
    /// </summary>
    /// <param name="gameObject"></param>
    public void GotoEventListener(GameObject gameObject)
    {
        // Loads scene index 0 when the home button is clicked.
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Deactivates every _foreverList bubble, so only the first round's fixed bubbles can appear at
    /// start.
    /// </summary>
    public void HiddenOtherLevelPao()
    {

        for (int counter = 0; counter < _foreverList.Count; counter++)
        {
            _foreverList[counter].SetActive(false);
        }
    }

    /// <summary>
    ///oonclick  event listener
    /// </summary>
    /// <param name="_object"></param>
    public void OnEventListener(GameObject _object)
    {
        Debug.Log("OnEventListener");

        // The number sits on the PaoObject of the child named AnimatedSprite0, the same child
        // CreatePaoWithCount wrote it to.
        GameObject bubbleSprite = _object.transform.FindChild("AnimatedSprite0").gameObject;

        PaoObject _paoObject = bubbleSprite.GetComponent<PaoObject>();

        if (_paoObject.getBallCount() == currentAnswer)
        {
            //success

            smail_paraticle.transform.localPosition = new Vector3(_object.transform.localPosition.x + 640,
                _object.transform.localPosition.y + 134 , 0);
            // The small particle effect is placed at fixed offsets from the clicked bubble's local
            // position, then shown.
            smail_paraticle.SetActive(true);

            // DestroyAllElement runs one second before StartNextLevel, so targetValueList is empty
            // when the next round appends its values. For example, targets [3, 7, 10] are cleared
            // at 4 s, and the new values fill indexes 0 to 2 at 5 s.
            Invoke("DestroyAllElement", 4f);

            Invoke("StartNextLevel", 5f);

            // Incremented now so the StartNextLevel call due in five seconds builds the next
            // round; the first correct click makes it 1, and round two then uses fish type 2 and
            // _foreverList[0..2].
            currentLevel++;

            // Stops the clicked bubble from being clicked again while the round winds down.
            BoxCollider collider = _object.GetComponent<BoxCollider>();
            collider.enabled = false;

            // The tag without its last character; it is only logged.
            string tagName = _object.tag.Substring(0, _object.tag.Length - 1);

            Debug.Log("the ----->is"+tagName) ;

            // Bubbles whose name differs from the clicked one lose their colliders, so no further
            // answer can be given this round.
            for (int counter = 0; counter < _paoList.Count; counter++)
            {
                if (!_paoList[counter].name.Equals(_object.name))
                {
                    BoxCollider backCollider = _paoList[counter].GetComponent<BoxCollider>();

                    backCollider.enabled = false;

                }

            }

            // On the fifth correct answer, StartNextLevel has no case for 5, and scene index 0 is
            // loaded after three seconds.
            if (currentLevel == 5)
            {
                // Range with int bounds excludes the upper bound, giving 1 to 19.
                PublicAddDate.setNewLabelAmount(UnityEngine.Random.Range(1, 20));

                smail_paraticle.SetActive(false);
                larger_paraticle.SetActive(true);

                Invoke("GotoHomePage", 3f);
            }

            AudioSource sound = right_noti_object.GetComponent<AudioSource>();

            sound.Play();


        }
        else
        {
            // On a wrong answer, the bubble plays its undone animation, loses its collider and is
            // deactivated after 0.7 seconds, while the other bubbles stay clickable.
            AudioSource sound = wring_noti_object.GetComponent<AudioSource>();
   
            sound.Play();

            StartCoroutine(HiddenObject(_object));

            _paoObject.PlayUndoneAnimation();

            StartCoroutine(HiddenObject(_object));

            BoxCollider collider = _object.GetComponent<BoxCollider>();
            collider.enabled = false;

          
        }
        
    }


    /// <summary>
    /// Waits 0.7 seconds of frame time, subtracting Time.deltaTime once per frame, then deactivates
    /// the object.
    /// </summary>
    private IEnumerator HiddenObject(GameObject _obj)
    {
        float pauseEndTime = 0.7F;

        while (pauseEndTime > 0)
        {
            yield return 0;
            pauseEndTime -= Time.deltaTime;
        }

        _obj.SetActive(false);
    }

    /// <summary>
    /// Scheduled three seconds after the fifth correct answer.
    /// </summary>
    private void GotoHomePage()
    {
        Application.LoadLevel(0);
    }



    /// <summary>
    /// Generate pao count 
    /// </summary>
    /// <param name="times"></param>
    private void GeneratePaoCount(int times)
    {
        // Random.Range with int arguments excludes the upper bound, so this draws 1 to 8, leaving
        // room for two larger values up to 10. The bounds are the counts 1 to 10 themselves, not
        // the list's size, which shrinks with each removal below.
        int value = UnityEngine.Random.Range(1, 9);

        targetValueList.Add(value);

        // Values removed here stay out of sourceValueList for every later round, because the list
        // is filled only once in init; the draws below no longer read it.
        sourceValueList.Remove(value);

        // The lower bound value + 1 keeps the second value above the first, so the three targets
        // are distinct and stored in ascending order.
        int secondValue = UnityEngine.Random.Range(value + 1, 10);

        targetValueList.Add(secondValue);

        sourceValueList.Remove(secondValue);

        int thirdValue = UnityEngine.Random.Range(secondValue + 1, 11);

        targetValueList.Add(thirdValue);

    }
    /// <summary>
    /// Picks one of the target values at random as the answer.
    /// </summary>
    /// <returns>The chosen target value.</returns>
    private int GetTargetValue()
    {
        // Int Range excludes the count, so the index runs from 0 to Count - 1; with three values,
        // each has a one in three chance.
        int Index = UnityEngine.Random.Range(0, targetValueList.Count);

        return targetValueList[Index];
    }


    /// <summary>
    /// Called 0.8 seconds into StartPaoAction to reveal the first round's bubbles.
    /// </summary>
    private void ShowPao()
    {
        _midPaoEntity.SetActive(true);
        _3PaoEntity.SetActive(true);
        _upPaoEntity.SetActive(true);

    }

    /// <summary>
    /// Starts the first round's bubbles on their named paths; each calls AnimationEnd when done.
    /// </summary>
    private void RunActionWithPath()
    {
        GeneratePaoActionConfig(_midPaoEntity, 20, 0.5f, iTweenPath.GetPath("pao_path_middle"));
        GeneratePaoActionConfig(_3PaoEntity, 20, 0.5f, iTweenPath.GetPath("pao_path_down"));
        GeneratePaoActionConfig(_upPaoEntity, 20, 0.5f, iTweenPath.GetPath("pao_path_up2"));
    }


    /// <summary>
    /// start pao action
    /// </summary>
    private void StartPaoAction()
    {
        //play animationclip

		_shotAnimated.Play ();

        // The three delays order the launch: bubbles appear at 0.8 s, start moving at 0.9 s, and
        // the shot animation stops at 1 s.
        Invoke("ShowPao", 0.8f);

        Invoke("RunActionWithPath", 0.9f);

        Invoke("StopPlay", 1);



    }

    private void StopPlay()
    {
		_shotAnimated.Stop ();
    }

    /// <summary>
    /// Create the fish with count.
    /// </summary>
    /// <param name="count">Count.</param>
    /// <param name="fishType">Fish type.</param>
    private void CreateFishWithCount(int count, int fishType)
    {
        // Spawns count fish, with counter running from 1 to count; an answer of 3 yields three
        // fish.
        for (int counter = 1; counter < count + 1; counter++)
        {
            if (fishType == 1)
            {
                fish = Instantiate(_fishTypeList[0]) as GameObject;
            }
            else if (fishType == 2)
            {
                fish = Instantiate(_fishTypeList[1]) as GameObject;
            }
            else if (fishType == 3)
            {
                Debug.Log("fishType ========3");

                fish = Instantiate(_fishTypeList[2]) as GameObject;
            }
            else if (fishType == 4)
            {
                Debug.Log("fishType ========4");

                fish = Instantiate(_fishTypeList[3]) as GameObject;
            }
            else if (fishType == 5)
            {
                Debug.Log("fishType ========5");

                fish = Instantiate(_fishTypeList[4]) as GameObject;
            }
            

			fish.transform.parent = gameObject.transform;

			// Stacks the fish 65 units apart above _typeFish1: counter 1 sits 125 above its y, and
			// counter 3 sits 255 above.
			fish.transform.localPosition  = new Vector3(-1005.0f, _typeFish1.transform.localPosition.y+60f+counter*65, 0.9f);

            // A negative x scale mirrors the sprite horizontally.
            fish.transform.localScale = new Vector3(-1.0f, 1.0f, 0);

            // The animated child is named after the type, for example fish_2_AnimatedSprite for
            // type 2.
            GameObject fishAnimatedSprite = fish.transform.FindChild("fish_" + fishType + "_AnimatedSprite").gameObject;

            NormalFish fishObject = fishAnimatedSprite.GetComponent<NormalFish>();

            fishObject.SetOrientation(true);

            // Speed grows with counter (0.1 for the first fish, 0.3 for the third), so the fish
            // swim back and forth at different rates.
            GenerateActionConfig(fish, fish.transform.position.y, counter * 0.1f, 0.6f);

            _fishList.Add(fish);
        }

    }

    /// <summary>
    /// Writes count onto the bubble's PaoObject and registers the bubble in _paoList, so clicks can
    /// be judged and the bubble destroyed at the end of the round.
    /// </summary>
    private void CreatePaoWithCount(GameObject _object, int count)
    {

        GameObject bubbleSprite = _object.transform.FindChild("AnimatedSprite0").gameObject;

        PaoObject _paoObject = bubbleSprite.GetComponent<PaoObject>();

        _paoObject.setBallCount(count);

        for (int counter = 0; counter < targetValueList.Count; counter++)
        {
            Debug.Log("the --------a----->" + targetValueList[counter] + "----count is_>" + targetValueList.Count);
        }

        _paoObject.init(count);

        _paoList.Add(_object);



    }

    /// <summary>
    /// Generates the action config.
    /// </summary>
    /// <param name="gameObject">Game object.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="speed">Speed.</param>
    private void GenerateActionConfig(GameObject gameObject, float y, float speed, float positionX)
    {
        // Builds an iTween MoveTo that swims the object toward x = positionX at height y and back
        // again, repeating with pingPong at the given speed.
        Hashtable _hashTable = new Hashtable();

        _hashTable.Add("position", new Vector3(positionX, y, 0));

        _hashTable.Add("looptype", iTween.LoopType.pingPong);

        _hashTable.Add("speed", speed);

        _hashTable.Add("easetype", iTween.EaseType.linear);

        _hashTable.Add("delay", 0);

        iTween.MoveTo(gameObject, _hashTable);

    }


    /// <summary>
    /// Called by iTween when a bubble finishes its path, with the bubble's tag.
    /// FindGameObjectWithTag returns one active object with that tag, so each bubble needs its own
    /// tag.
    /// </summary>
    private void AnimationEnd(string bubbleTag)
    {
        Debug.Log("AnimationEnd exe------------>" + bubbleTag);

        GameObject _objectValue = GameObject.FindGameObjectWithTag(bubbleTag);

        BoxCollider collider = _objectValue.GetComponent<BoxCollider>();

        StartCoroutine(DelayAction(collider));

    }

    /// <summary>
    /// Re-enables the collider after 1.8 seconds, so a bubble becomes clickable only after it has
    /// stopped and waited.
    /// </summary>
    private IEnumerator DelayAction(BoxCollider collider)
    {
        float pauseEndTime = 1.8F;
        while (pauseEndTime > 0)
        {
            yield return 0;
            pauseEndTime -= Time.deltaTime;
        }

        collider.enabled = true;

    }



    /// <summary>
    /// Generates the pao action config.
    /// </summary>
    /// <param name="bubble">The bubble to move.</param>
    /// <param name="time">Time.</param>
    /// <param name="speed">Speed.</param>
    /// <param name="path">Path.</param>
    private void GeneratePaoActionConfig(GameObject bubble, float time, float speed, Vector3[] path)
    {
        // Sends the bubble along the path and reports back to this object's AnimationEnd, passing
        // the bubble's tag.
        Hashtable _hashTable = new Hashtable();

        _hashTable.Add("path", path);

        _hashTable.Add("time", time);

        _hashTable.Add("speed", speed);

        _hashTable.Add("easetype", iTween.EaseType.linear);

        _hashTable.Add("delay", 0);

        _hashTable.Add("oncomplete", "AnimationEnd");

        _hashTable.Add("oncompleteparams", bubble.tag);

        _hashTable.Add("oncompletetarget", this.gameObject);

        BoxCollider collider = bubble.GetComponent<BoxCollider>();

        // Stays disabled until AnimationEnd and DelayAction turn it back on, so a moving bubble
        // can't be clicked.
        collider.enabled = false;

        iTween.MoveTo(bubble, _hashTable);

    }


    public void StartNextLevel()
    {

        // For currentLevel n from 1 to 4, builds round n + 1 with fish type n + 1 and
        // createPaoEntity(n + 1); other values do nothing.
        switch (currentLevel)
        {
            case 1:

                GeneratePaoCount(1);

                currentAnswer = GetTargetValue();

                CreateFishWithCount(currentAnswer, 2);

                createPaoEntity(2);



                break;
            case 2:
                GeneratePaoCount(2);

                currentAnswer = GetTargetValue();

                CreateFishWithCount(currentAnswer, 3);

                createPaoEntity(3);

                break;
            case 3:

                GeneratePaoCount(3);

                currentAnswer = GetTargetValue();

                CreateFishWithCount(currentAnswer, 4);

                createPaoEntity(4);

                break;
            case 4:

                GeneratePaoCount(4);

                currentAnswer = GetTargetValue();

                CreateFishWithCount(currentAnswer, 5);

                createPaoEntity(5);

                break;

        }

    }

    /// <summary>
    /// Activates the object after 0.8 seconds, matching the ShowPao delay of the first round.
    /// </summary>
    private IEnumerator DalyAction(GameObject _object)
    {
        float pauseEndTime = 0.8F;

        while (pauseEndTime > 0)
        {
            yield return 0;

            pauseEndTime -= Time.deltaTime;
        }
        _object.SetActive(true);
    }

    /// <summary>
    /// times selects the group of _foreverList: 2 uses indexes 0-2, 3 uses 3-5, 4 uses 6-8 and 5
    /// uses 9-11; each group gets the three target values in order.
    /// </summary>
    public void createPaoEntity(int times)
    {
         if (times == 2)
        {
			_shotAnimated.Play ();

            for (int counter = 0; counter < 3; counter++)
            {
				StartCoroutine(DalyAction(_foreverList[counter]));
            }

            CreatePaoWithCount(_foreverList[0], targetValueList[0]);

            CreatePaoWithCount(_foreverList[1], targetValueList[1]);

            CreatePaoWithCount(_foreverList[2], targetValueList[2]);


            // In this group, index 0 takes the middle path, index 2 the down path and index 1 the
            // up path.
            GeneratePaoActionConfig(_foreverList[0], 20, 0.5f, iTweenPath.GetPath("pao_path_middle"));
            GeneratePaoActionConfig(_foreverList[2], 20, 0.5f, iTweenPath.GetPath("pao_path_down"));
            GeneratePaoActionConfig(_foreverList[1], 20, 0.5f, iTweenPath.GetPath("pao_path_up2"));

            // Stops the shot animation one second after it started.
            Invoke("StopPlay", 1);

 
           
		}
		else if (times == 3)
		{
			_shotAnimated.Play ();

			for (int counter = 3; counter < 6; counter++)
			{
				StartCoroutine(DalyAction(_foreverList[counter]));
			}

			CreatePaoWithCount(_foreverList[3], targetValueList[0]);

			CreatePaoWithCount(_foreverList[4], targetValueList[1]);

			CreatePaoWithCount(_foreverList[5], targetValueList[2]);


			GeneratePaoActionConfig(_foreverList[3], 20, 0.5f, iTweenPath.GetPath("pao_path_middle"));
			GeneratePaoActionConfig(_foreverList[4], 20, 0.5f, iTweenPath.GetPath("pao_path_down"));
			GeneratePaoActionConfig(_foreverList[5], 20, 0.5f, iTweenPath.GetPath("pao_path_up2"));
			Invoke("StopPlay", 1);
			


        }
		else if (times == 4)
        {
			_shotAnimated.Play ();

			for (int counter = 6; counter < 9; counter++)
			{
				StartCoroutine(DalyAction(_foreverList[counter]));
			}

			CreatePaoWithCount(_foreverList[6], targetValueList[0]);

			CreatePaoWithCount(_foreverList[7], targetValueList[1]);

			CreatePaoWithCount(_foreverList[8], targetValueList[2]);


			GeneratePaoActionConfig(_foreverList[6], 20, 0.5f, iTweenPath.GetPath("pao_path_middle"));
			GeneratePaoActionConfig(_foreverList[7], 20, 0.5f, iTweenPath.GetPath("pao_path_down"));
			GeneratePaoActionConfig(_foreverList[8], 20, 0.5f, iTweenPath.GetPath("pao_path_up2"));

			Invoke("StopPlay", 1);
			

        }
		else if (times == 5)
        {
			_shotAnimated.Play ();

      
			for (int counter = 9; counter < 12; counter++)
			{
				StartCoroutine(DalyAction(_foreverList[counter]));
			}

			CreatePaoWithCount(_foreverList[9], targetValueList[0]);

			CreatePaoWithCount(_foreverList[10], targetValueList[1]);

			CreatePaoWithCount(_foreverList[11], targetValueList[2]);


			GeneratePaoActionConfig(_foreverList[9], 20, 0.5f, iTweenPath.GetPath("pao_path_middle"));
			GeneratePaoActionConfig(_foreverList[10], 20, 0.5f, iTweenPath.GetPath("pao_path_down"));
			GeneratePaoActionConfig(_foreverList[11], 20, 0.5f, iTweenPath.GetPath("pao_path_up2"));

			Invoke("StopPlay", 1);
        }
    }





    /// <summary>
    /// Destrys all element when level game end
    /// </summary>
    public void DestroyAllElement()
    {

        // Destroys every fish and bubble of the round and clears both lists, so the next round
        // starts empty.
        for (int counter = 0; counter < _fishList.Count; counter++)
        {
            Destroy(_fishList [counter]);
         
        }
        _fishList.Clear();

        for (int counter = 0; counter < _paoList.Count; counter++)
        {
            Destroy(_paoList[counter]);
        }
        targetValueList.Clear();

        _paoList.Clear();

        // Hides the small particle effect before the next round's launch.
        smail_paraticle.SetActive(false);
    }

   

   

}
