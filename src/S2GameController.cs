/*
 * Runs two tap games on one screen, driven by UIEventListener click callbacks. In the bubble mode
 * the player taps the bubble whose fish count equals a randomly picked target. In the fish mode
 * the player taps spawned fish one by one until the tap count reaches the round's level. Start
 * picks the mode, wires the home button and sets up the first round, and the click handlers drive
 * everything after that. The first correct bubble tap does two things: it sets isOver, which makes
 * Update grow _guochang frame by frame until another scene loads, and it spawns a second set of
 * bubbles. In the fish mode, level and currentCount each select one indicator object to show, and
 * each finished round moves gameDifficulty up and spawns a bigger batch of fish whose paths start
 * one second apart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fish and bubble copies are parented under this object's transform, and all coroutines run on it.
/// </summary>
public class S2GameController : MonoBehaviour
{
    /// <summary>
    /// Fish-mode stages. SetLeaveWithRandom steps from one to the next after each finished round
    /// and stays on DIFFICULTY once it gets there; each stage draws level from a higher range.
    /// </summary>
    public enum GAME_DIFFICULTY
    {
        EASY=0,
        NORMAL,
        DIFFICULTY,
    }

    /// <summary>
    /// Chooses the game in Start: SINGLE_FISH is the tap-the-fish counting game and PAOPAO_FISH is
    /// the match-the-bubble game.
    /// </summary>
    public enum GAME_LEVEL{
        SINGLE_FISH,
        PAOPAO_FISH,
    }

    /// <summary>
    /// Bubble-mode round: ONECE means the three scene bubbles are live, and SECOUND means the three
    /// spawned copies in paoEntityList are live.
    /// </summary>
    public enum PAO_TOUCH_LEVEL
    {
        ONECE,
        SECOUND,
        THIRD,
    }
    /// <summary>
    /// In the fish mode this is also how many fish spawn per round and how many taps end the round;
    /// the ranges in SetLeaveWithRandom keep it between 2 and 10.
    /// </summary>
    public int level;//随机出来的链表的个数
    /// <summary>
    /// level1 to level10 are the progress objects SetRightValue shows, one for each tap count.
    /// </summary>
    public GameObject level1;//中层的预制体
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;
    public GameObject level7;
    public GameObject level8;
    public GameObject level9;
    public GameObject level10;
    /// <summary>
    /// Indexed by level through SetGameInterface, so exactly one is active once a round starts with
    /// a level from 1 to 10.
    /// </summary>
    public GameObject middlelevel1;//底层的预制体
    public GameObject middlelevel2;
    public GameObject middlelevel3;
    public GameObject middlelevel4;
    public GameObject middlelevel5;
    public GameObject middlelevel6;
    public GameObject middlelevel7;
    public GameObject middlelevel8;
    public GameObject middlelevel9;
    public GameObject middlelevel10;
    public GameObject backHome;
    public Haidan haidan;
    public GameObject prefab_zhangyu;
    public GameObject prefab_zifish;
    /// <summary>
    /// Parent for the Haidan clones from AddAnimal; the other fish types are parented under this
    /// controller instead.
    /// </summary>
    public GameObject game;
    /// <summary>
    /// Taps so far in the current fish round; OnFishClick resets it to 0 when it reaches level.
    /// </summary>
    public int currentCount;


    /// <summary>
    /// Scene bubbles for the first bubble round; they are also the templates that DoCreatePaos
    /// copies for the second round.
    /// </summary>
    public GameObject paopaoSprite;
    public GameObject midPaoSprite;
    public GameObject rightPaoSprite;

    public GameObject leftPaoSprite_2;
    public GameObject midPaoSprite_2;
    public GameObject rightPaoSprite_2;

    /// <summary>
    /// AddAnimal appends every Haidan it spawns, and this class only appends, so RunAction's
    /// element 0 is the first Haidan spawned.
    /// </summary>
    public List<Haidan> haidanList= new List<Haidan>();
    /// <summary>
    /// Bubble copies from the second round; they are deactivated together when the matching tap
    /// comes.
    /// </summary>
    public List<GameObject> paoEntityList = new List<GameObject>();

    /// <summary>
    /// Transition object whose vertical scale DoInterludeStart grows before the scene change.
    /// </summary>
    public GameObject _guochang;
    /// <summary>
    /// Polled by Update every frame. This class only ever sets it to true, so once set, the
    /// transition runs through to the scene load.
    /// </summary>
    public bool isOver;
    GAME_DIFFICULTY gameDifficulty;
    GAME_LEVEL game_level;


    void Start()
    {
        // The mode is assigned right before the check, and that value selects the bubble game
        // below.
        game_level = GAME_LEVEL.PAOPAO_FISH;
        if (GAME_LEVEL.SINGLE_FISH==game_level)
        {
            // Fish mode: SetLeaveWithRandom picks the first level (2 or 3) and moves on to NORMAL,
            // and SetGameInterface shows the matching object. EASY spawns nothing by itself, so
            // AddAnimal has to follow.
            gameDifficulty = GAME_DIFFICULTY.EASY;
            SetLeaveWithRandom();
            SetGameInterface();
            AddAnimal();
        }
        else
        {
            DoInitGameS2Pao();
        }
        // The home button is wired in both modes and leaves through BackHome.
        UIEventListener.Get(backHome).onClick = BackHome;
    }

    /// <summary>
    /// Target fish count for the current bubble round; a tap counts only when the tapped bubble
    /// reports this count.
    /// </summary>
    private int currentSelectValue_With_Game2; 

    PAO_TOUCH_LEVEL pao_level;

    void Update()
    {
       Debug.Log("------->isOver :"+isOver);
        // Advances the interlude one step per frame, not per second, so how long it takes depends
        // on the frame rate.
        if (isOver)
        {
            DoInterludeStart();
        }
    }

    private void DoInterludeStart()
    {
        // Adds 3 to the y scale each frame until it reaches 378. From a scale of 0 that takes 126
        // frames, about 2 seconds at 60 fps, and the frame after that loads the scene. x and z
        // stay unchanged.
        if (_guochang.transform.localScale.y <378.0f)
        {
            _guochang.transform.localScale = _guochang.transform.localScale + new Vector3(0, 3f, 0);

        }
        else
        {
            Application.LoadLevel("OrderScene");
        }
        Debug.Log("the _guochang scale value is :"+_guochang.transform.localScale.y);
    }

    /// <summary>
    /// Spawns one second-round bubble as a copy of the given scene bubble, shrunk to 0.2 and placed
    /// at (-977, -733) in this object's local space. It goes into paoEntityList so the second-round
    /// match can hide it, and it is wired to the same tap handler.
    /// </summary>
    private void DoCreatePaos(GameObject obj,int count)
    {
        GameObject go = Instantiate(obj) as GameObject;
        go.transform.parent = this.gameObject.transform;
        go.transform.localScale = new Vector3(0.2f, 0.2f, 0);
        go.transform.localPosition = new Vector3(-977, -733, 0);
        PaoEntity paoEntity = go.GetComponent<PaoEntity>();
        Debug.Log("the paoEntity count is :" + paoEntity.GetFishCount() + ":::::::::::::::::::::::::::::::::::");
        paoEntityList.Add(go);

        UIEventListener.Get(go).onClick = OnPaoClickListener;
    }

    /// <summary>
    /// First bubble round: gives each scene bubble its count and wires taps. The left bubble keeps
    /// its existing fish type; the middle and right bubbles get types 0 and 2 before init.
    /// </summary>
    private void DoInitGameS2Pao()
    {
        // Must be ONECE so that the first match takes the interlude branch in OnPaoClickListener.
        pao_level = PAO_TOUCH_LEVEL.ONECE;
        int[] values = DoGenerateRandomValue();
        Debug.Log("the current random values is:"+values[0]+"|"+values[1]+"|"+values[2]);
        // Random.Range with int arguments excludes the upper bound, so the index is 0, 1 or 2:
        // the target is any one of the three bubbles' counts.
        currentSelectValue_With_Game2 = values[Random.Range(0, 3)];
        Debug.Log("the select value is -------------:"+currentSelectValue_With_Game2);
        PaoEntity paoEntity = paopaoSprite.GetComponent<PaoEntity>();
        paoEntity.init(values[0]);

        PaoEntity paoEntity_mid = midPaoSprite.GetComponent<PaoEntity>();
        paoEntity_mid.SetFishType(0);
         paoEntity_mid.init(values[1]);
        PaoEntity paoEntity_right = rightPaoSprite.GetComponent<PaoEntity>();
        paoEntity_right.SetFishType(2);
        paoEntity_right.init(values[2]);
        UIEventListener.Get(paopaoSprite.gameObject).onClick = OnPaoClickListener;
        UIEventListener.Get(midPaoSprite.gameObject).onClick = OnPaoClickListener;
        UIEventListener.Get(rightPaoSprite.gameObject).onClick = OnPaoClickListener;

    }

    /// <summary>
    /// Second bubble round, run from the first match: it draws new values and a new target, then
    /// clones the three scene bubbles. pao_level moves to SECOUND only after the copies exist.
    /// </summary>
    private void DoStartGameS2Pao()
    {
        Debug.Log("DoStartGameS2Pao exe");
        int[] values = DoGenerateRandomValue();
        Debug.Log("the current random values is:" + values[0] + "|" + values[1] + "|" + values[2]+"----------------------------------");
        // Same target rule as the first round: index 0, 1 or 2.
        currentSelectValue_With_Game2 = values[Random.Range(0, 3)];
        Debug.Log("the select value is -------------:" + currentSelectValue_With_Game2);

        DoCreatePaos(paopaoSprite, values[0]);

        DoCreatePaos(midPaoSprite, values[1]);

        DoCreatePaos(rightPaoSprite, values[2]);
        pao_level = PAO_TOUCH_LEVEL.SECOUND;
        Debug.Log("the paolist size is :"+paoEntityList.Count);
    }

    /// <summary>
    /// Taps whose count differs from the target do nothing. A match in round one sets isOver, which
    /// starts the scene transition in Update, schedules the originals to hide after about a second
    /// and spawns round two at once. A match in round two deactivates every copy and calls
    /// DoThirdStartGame.
    /// </summary>
    private void OnPaoClickListener(GameObject _obj)
    {
        Debug.Log(_obj.name);
        PaoEntity p = _obj.GetComponent<PaoEntity>();
        if(p.GetFishCount() == currentSelectValue_With_Game2)
        {
            Debug.Log("------------------equlse");
            p.PlayUndoneAnimation();
            if (PAO_TOUCH_LEVEL.ONECE==pao_level)
            {
                isOver = true;
                // The coroutine starts before the copies are made but hides the originals only a
                // second later, so DoStartGameS2Pao still clones them while they are active.
                StartCoroutine(DelayNextLevelS2Game2());
                DoStartGameS2Pao();
            }
            else if (pao_level == PAO_TOUCH_LEVEL.SECOUND)
            {
                for (int i = 0; i < paoEntityList.Count; i++)
                {
                    paoEntityList[i].SetActive(false);
                }
                DoThirdStartGame();
            }
        }
    }

    /// <summary>
    /// Only logs; no further round is set up here.
    /// </summary>
    private void DoThirdStartGame()
    {
        Debug.Log("DoThirdStartGame--------------------------");
    }
    
    /// <summary>
    /// Keeps waiting while the timer is at or above 0, so the hide happens on the first frame after
    /// a full second of deltaTime has passed.
    /// </summary>
    IEnumerator DelayNextLevelS2Game2()
    {
        float timer = 1;
        while (timer >= 0)
        {
            yield return 0;
            timer -= Time.deltaTime;
        }
        hiddenOtherPaopao();
    }

    private void hiddenOtherPaopao()
    {
        paopaoSprite.SetActive(false);
        PaoEntity paoEntity = paopaoSprite.GetComponent<PaoEntity>();
        paoEntity.HiddenAllFish();
        midPaoSprite.SetActive(false);
        PaoEntity mid_paoEntity = midPaoSprite.GetComponent<PaoEntity>();
        mid_paoEntity.HiddenAllFish();
        rightPaoSprite.SetActive(false);
        PaoEntity right_paoEntity = rightPaoSprite.GetComponent<PaoEntity>();
        right_paoEntity.HiddenAllFish();
    }

    /// <summary>
    /// Draws one count per bubble. Random.Range(int, int) leaves out its upper bound, so the left
    /// bubble draws index 1 to 3 (4, 9 or 7), the middle index 1 or 2 (10 or 6) and the right index
    /// 1 or 2 (5 or 8). The three pools share no value, so the counts always differ and a target
    /// taken from them names exactly one bubble.
    /// </summary>
    private int[] DoGenerateRandomValue()
    {
        int[] values = new int[3];
        int[] left_valus = new int[] { 1, 4, 9, 7 };
        int[] mid_valus = new int[] { 2, 10, 6 };
        int[] right_valus = new int[] { 3, 5, 8, };
        values[0] = left_valus[Random.Range(1, 4)];
        values[1] = mid_valus[Random.Range(1, 3)];
        values[2] = right_valus[Random.Range(1, 3)];
        return values;
    }

    /// <summary>
    /// Waits about three seconds, then plays the iTweenEvent named mid_pao_run_path, which must
    /// exist on the given object.
    /// </summary>
    IEnumerator startMidPao(GameObject _object)
    {
        float timmer = 3;
        while (timmer >= 0)
        {
            yield return 0;
            timmer -= Time.deltaTime;
        }
        iTweenEvent _iTweenEvent = iTweenEvent.GetEvent(_object, "mid_pao_run_path");
        _iTweenEvent.Play();
    }

    /// <summary>
    /// Its signature matches UIEventListener's click delegate; the argument is not read and
    /// GameMenu is loaded.
    /// </summary>
    void BackHome(GameObject gameobj)
    {
        Application.LoadLevel("GameMenu");
    }

    /// <summary>
    /// Delays a spawned fish's path by priority seconds; priority is the spawn loop index, so fish
    /// set off one second apart. For example, with level 3 the fish start at about 0, 1 and 2
    /// seconds. Cases stop at 9, which covers every index, since level is never above 10.
    /// </summary>
    IEnumerator DelayAction(GameObject _gameObj, int priority)
    {
        switch (priority)
        {
            // With priority 0 the loop still yields once because 0 >= 0, so even the first fish
            // starts one frame late.
            case 0:
                {
                    float timer = priority;
                    while (timer >= 0)
                    {
                        yield return 0;
                        timer -= Time.deltaTime;
                    }
                    iTweenEvent _iTweenEvent = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                    _iTweenEvent.Play();
                }
                break;
            case 1:
                {
                    float tiemr = priority;
                    while (tiemr >= 0)
                    {
                        yield return 0;
                        tiemr -= Time.deltaTime;
                    }
                    // Unity names an instantiated copy of HaidanSprite "HaidanSprite(Clone)", so
                    // Haidan clones follow run_path_1 at every priority, while other fish on odd
                    // indices take run_path_2.
                    if (_gameObj.name.Equals("HaidanSprite(Clone)"))
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                        _iTweenEvent_1.Play();
                    }
                    else
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_2");
                        _iTweenEvent_1.Play();
                    }

                }
                break;
            case 2:
                {
                    float tiemr = priority;
                    while (tiemr >= 0)
                    {
                        yield return 0;
                        tiemr -= Time.deltaTime;
                    }
                    iTweenEvent _iTweenEvent = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                    _iTweenEvent.Play();
                }
                break;
            case 3:
                {
                    float timer = priority;
                    while (timer >= 0)
                    {
                        yield return 0;
                        timer -= Time.deltaTime;
                    }
                    if (_gameObj.name.Equals("HaidanSprite(Clone)"))
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                        _iTweenEvent_1.Play();
                    }
                    else
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_2");
                        _iTweenEvent_1.Play();
                    }
                }
                break;
            case 4:
                {
                    float timer = priority;
                    while (timer >= 0)
                    {
                        yield return 0;
                        timer -= Time.deltaTime;
                    }
                    iTweenEvent _iTweenEvent = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                    _iTweenEvent.Play();
                }
                break;
            case 5:
                {
                    float timer = priority;
                    while (timer >= 0)
                    {
                        yield return 0;
                        timer -= Time.deltaTime;
                    }
                    if (_gameObj.name.Equals("HaidanSprite(Clone)"))
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                        _iTweenEvent_1.Play();
                    }
                    else
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_2");
                        _iTweenEvent_1.Play();
                    }
                }
                break;
            case 6:
                {
                    float timer = priority;
                    while (timer >= 0)
                    {
                        yield return 0;
                        timer -= Time.deltaTime;
                    }
                    iTweenEvent _iTweenEvent = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                    _iTweenEvent.Play();
                }
                break;
            case 7:
                {
                    float timer = priority;
                    while (timer >= 0)
                    {
                        yield return 0;
                        timer -= Time.deltaTime;
                    }
                    if (_gameObj.name.Equals("HaidanSprite(Clone)"))
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                        _iTweenEvent_1.Play();
                    }
                    else
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_2");
                        _iTweenEvent_1.Play();
                    }
                }
                break;

            case 8:
                {
                    float timer = priority;
                    while (timer >= 0)
                    {
                        yield return 0;
                        timer -= Time.deltaTime;
                    }
                    iTweenEvent _iTweenEvent = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                    _iTweenEvent.Play();
                }
                break;

            case 9:
                {
                    float timer = priority;
                    while (timer >= 0)
                    {
                        yield return 0;
                        timer -= Time.deltaTime;
                    }
                    if (_gameObj.name.Equals("HaidanSprite(Clone)"))
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_1");
                        _iTweenEvent_1.Play();
                    }
                    else
                    {
                        iTweenEvent _iTweenEvent_1 = iTweenEvent.GetEvent(_gameObj.gameObject, "run_path_2");
                        _iTweenEvent_1.Play();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Plays run_path_1 on the first spawned Haidan; haidanList must not be empty or the indexing
    /// throws.
    /// </summary>
    void RunAction()
    {
        iTweenEvent _iTweenEvent = iTweenEvent.GetEvent(haidanList[0].gameObject, "run_path_1");
        _iTweenEvent.Play();
    }

    /// <summary>
    /// false hides level1 to level10, the tap-progress objects; true hides middlelevel1 to
    /// middlelevel10. Callers then switch on at most one object of the set they hid.
    /// </summary>
    void hiddenOtherLevel(bool isMiddle)
    {
        if (!isMiddle)
        {
            level1.SetActive(false);
            level2.SetActive(false);
            level3.SetActive(false);
            level4.SetActive(false);
            level5.SetActive(false);
            level6.SetActive(false);
            level7.SetActive(false);
            level8.SetActive(false);
            level9.SetActive(false);
            level10.SetActive(false);
        }
        else
        {
            middlelevel1.SetActive(false);
            middlelevel2.SetActive(false);
            middlelevel3.SetActive(false);
            middlelevel4.SetActive(false);
            middlelevel5.SetActive(false);
            middlelevel6.SetActive(false);
            middlelevel7.SetActive(false);
            middlelevel8.SetActive(false);
            middlelevel9.SetActive(false);
            middlelevel10.SetActive(false);
        }
    }

    /// <summary>
    /// Shows only the middlelevel object numbered by level. A level outside 1 to 10 matches no case
    /// and changes nothing, not even the hide step.
    /// </summary>
    void SetGameInterface()
    {
        switch (level)
        {
            case 1:
                hiddenOtherLevel(true);
                middlelevel1.SetActive(true);
                break;
            case 2:
                hiddenOtherLevel(true);
                middlelevel2.SetActive(true);
                break;
            case 3:
                hiddenOtherLevel(true);
                middlelevel3.SetActive(true);
                break;
            case 4:
                hiddenOtherLevel(true);
                middlelevel4.SetActive(true);
                break;
            case 5:
                hiddenOtherLevel(true);
                middlelevel5.SetActive(true);
                break;
            case 6:
                hiddenOtherLevel(true);
                middlelevel6.SetActive(true);
                break;
            case 7:
                hiddenOtherLevel(true);
                middlelevel7.SetActive(true);
                break;
            case 8:
                hiddenOtherLevel(true);
                middlelevel8.SetActive(true);
                break;
            case 9:
                hiddenOtherLevel(true);
                middlelevel9.SetActive(true);
                break;
            case 10:
                hiddenOtherLevel(true);
                middlelevel10.SetActive(true);
                break;

        }

    }

    /// <summary>
    /// Shows the progress object numbered by currentCount, or none for 0. A count of 10 has no
    /// case, so with level 10 the last tap leaves level9 showing until OnFishClick hides it.
    /// </summary>
    void SetRightValue()
    {
        switch (currentCount)
        {
            case 0:
                hiddenOtherLevel(false);
                break;
            case 1:
                hiddenOtherLevel(false);
                level1.SetActive(true);
                break;
            case 2:
                hiddenOtherLevel(false);
                level2.SetActive(true);
                break;
            case 3:
                hiddenOtherLevel(false);
                level3.SetActive(true);
                break;
            case 4:
                hiddenOtherLevel(false);
                level4.SetActive(true);
                break;
            case 5:
                hiddenOtherLevel(false);
                level5.SetActive(true);
                break;
            case 6:
                hiddenOtherLevel(false);
                level6.SetActive(true);
                break;
            case 7:
                hiddenOtherLevel(false);
                level7.SetActive(true);
                break;
            case 8:
                hiddenOtherLevel(false);
                level8.SetActive(true);
                break;
            case 9:
                hiddenOtherLevel(false);
                level9.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Picks the next level from mid by difficulty and advances the difficulty. mid[i] is i + 1 and
    /// the upper bound is left out, so EASY gives 2 or 3, NORMAL 4 to 7 and DIFFICULTY 8 to 10.
    /// DIFFICULTY does not advance, so every later round repeats its range.
    /// </summary>
    void SetLeaveWithRandom()
    {
        int[] mid = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        switch (gameDifficulty)
        {
            case GAME_DIFFICULTY.EASY:
                level = mid[Random.Range(1, 3)];
                Debug.Log(level);
                gameDifficulty = GAME_DIFFICULTY.NORMAL;
                break;
            case GAME_DIFFICULTY.NORMAL:
                level = mid[Random.Range(3, 7)];
                // In NORMAL and DIFFICULTY the bottom layer is refreshed here for the new level.
                // EASY relies on the caller doing that instead.
                SetGameInterface();
                // NORMAL rounds spawn level copies of prefab_zhangyu; DIFFICULTY rounds below use
                // prefab_zifish.
                AddZhangyuGO();
                gameDifficulty = GAME_DIFFICULTY.DIFFICULTY;
                Debug.Log(level);
                break;
            case GAME_DIFFICULTY.DIFFICULTY:
                level = mid[Random.Range(7, 10)];
                SetGameInterface();
                AddZiFishGo();
                Debug.Log(level);
                break;

        }
    }

    void eventListener(GameObject gameObject)
    {
        Debug.Log(gameObject.name);
    }

    /// <summary>
    /// Handles a tap on any spawned fish. The fish is deactivated so it cannot count twice, the
    /// progress object for the new count is shown, and when the count reaches level the next round
    /// starts.
    /// </summary>
    public void OnFishClick(GameObject go)
    {
        Debug.Log("Onclicked is selected :" + go.name);
        go.SetActive(false);
        currentCount++;
        SetRightValue();
        if (currentCount >= level)
        {
            // Order matters: SetLeaveWithRandom reads the finished round's difficulty to pick and
            // spawn the next batch, and only then are the progress objects cleared and the count
            // reset to 0.
            SetLeaveWithRandom();
            hiddenOtherLevel(false);
            currentCount = 0;
        }
    }

    /// <summary>
    /// Hides the tapped object without counting it, unlike OnFishClick.
    /// </summary>
    private void OnZangyuClick(GameObject go)
    {
        Debug.Log("-----------OnZhangyuClicked-------------");
        Debug.Log("Onclicked is selected :" + go.name);
        go.SetActive(false);
    }

    /// <summary>
    /// Spawns level copies of prefab_zhangyu under this object at (-977, -733) local. Each is
    /// counted by OnFishClick and set moving by DelayAction, with its index as the delay.
    /// </summary>
    void AddZhangyuGO()
    {
        for (int i = 0; i < level; i++)
        {
            GameObject _gameObj = Instantiate(prefab_zhangyu) as GameObject;
            _gameObj.transform.parent = this.gameObject.transform;
            _gameObj.transform.localScale = Vector3.one;
            _gameObj.transform.localPosition = new Vector3(-977, -733, 0);
            NormalFish normalFish = _gameObj.GetComponent<NormalFish>();
            UIEventListener.Get(_gameObj).onClick = OnFishClick;
            StartCoroutine(DelayAction(_gameObj, i));
        }
    }

    /// <summary>
    /// Spawns level Haidan clones under game at its origin. Instantiate on a component returns the
    /// clone's Haidan, which goes into haidanList, and UpdatePosition runs before its path
    /// coroutine starts.
    /// </summary>
    void AddAnimal()
    {
        for (int i = 0; i < level; i++)
        {
            Object clone = Instantiate(haidan);
            
            Haidan haidanminjiu = clone as Haidan;
            haidanList.Add(haidanminjiu);
            haidanminjiu.transform.parent = game.transform;
            haidanminjiu.transform.localScale = Vector3.one;
            haidanminjiu.transform.localPosition = Vector3.zero;
            UIEventListener.Get(haidanminjiu.gameObject).onClick = OnFishClick;
            Debug.Log("add haidian.name=:" + haidanminjiu.gameObject.name);
            haidanminjiu.UpdatePosition();
            StartCoroutine(DelayAction(haidanminjiu.gameObject, i));
        }

    }

    /// <summary>
    /// Same spawning as AddZhangyuGO, but with prefab_zifish, for DIFFICULTY rounds.
    /// </summary>
    void AddZiFishGo()
    {
        for (int i = 0; i < level; i++)
        {
            GameObject _gameObj = Instantiate(prefab_zifish) as GameObject;
            _gameObj.transform.parent = this.gameObject.transform;
            _gameObj.transform.localScale = Vector3.one;
            _gameObj.transform.localPosition = new Vector3(-977, -733, 0);
            NormalFish normalFish = _gameObj.GetComponent<NormalFish>();
            UIEventListener.Get(_gameObj).onClick = OnFishClick;
            StartCoroutine(DelayAction(_gameObj, i));
        }
    }
}
