/*
 * Drives a colour-mixing puzzle in which clicking coloured background containers tints a jelly
 * sprite, plus buttons that leave the scene. Clicks on the containers in _bkArray go to
 * EventListener, which keeps the selected containers in _lightList, works out _currentColor from
 * them, and starts a delayed jelly animation through DoChangeJellyColor and DalyAction. Each
 * LightEntity's flag records whether its container is shown open, and the list and the flags must
 * change together. The water button resets every selected container, sets _isSave so Update
 * shrinks the jelly, and loads another scene three seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class S8_GameController : MonoBehaviour {

    public GameObject _jellyObject;

    /// <summary>
    /// Scratch reference, overwritten by each handler with the animator of the container being
    /// handled.
    /// </summary>
    private tk2dSpriteAnimator _bkAnimator;
    private tk2dSpriteAnimator _jellyAnimator;

    public enum ColorType
    {
        red,
        yellow,
        blue,
        white,
        red_yellow,
        red_blue,
        red_white,
        yellow_blue,
        yellow_white,
        blue_white,
        none,
    }
    private ColorType _currentColor;

    /// <summary>
    /// Start gives each element a click handler; each one needs a child named "bk_AnimatedSprite"
    /// with a tk2dSpriteAnimator and a LightEntity component.
    /// </summary>
    public GameObject[] _bkArray = new GameObject[4];

    /// <summary>
    /// Selected containers in click order; only indices 0 and 1 decide a mixed colour.
    /// </summary>
    public List<GameObject> _lightList = new List<GameObject>();

    public GameObject _homeBtn;
    public GameObject _goToShuizuBtn;
    public GameObject _saveToBtn;

    public bool _isSave;

    // Use this for initialization
    void Start () {
        _jellyAnimator = _jellyObject.GetComponent<tk2dSpriteAnimator>();
        for (int i = 0; i < _bkArray.Length; i++)
        {
            UIEventListener.Get(_bkArray[i]).onClick = EventListener;
        }
        UIEventListener.Get(_homeBtn).onClick = GoToHomeEventListener;
        UIEventListener.Get(_goToShuizuBtn).onClick = GoToWaterEventListener;
        UIEventListener.Get(_saveToBtn).onClick = SaveJellyEventListener;
    }

    // Update is called once per frame
    void Update()
    {
        // Shrinks x and y by 0.004 each frame, so the rate depends on frame rate. From scale 1, x
        // reaches 0.2 after 200 frames, which is not below 0.2, and the jelly is hidden on frame
        // 201 at 0.196.
        if (_isSave)
        {
            Debug.Log("SaveJeely Update");
            _jellyObject.gameObject.transform.localScale -= new Vector3(.004f,.004f,0);
            if (_jellyObject.transform.localScale.x<0.2f)
            {
                _jellyObject.SetActive(false);
            }
        }
    }

    private void GoToHomeEventListener(GameObject _obj)
    {
        // Index 0 is the first scene in the build settings.
        Application.LoadLevel(0);
    }
    private void GoToWaterEventListener(GameObject _obj)
    {
        Debug.Log("SaveJeely exe");
        _isSave = true;
        iTweenEvent.GetEvent(_jellyObject, "jelly_path").Play();
        // Does the same reset as the three-selection case in EventListener: the third entry gets
        // the normal clip, the others close, and every flag is cleared.
        for (int i = 0; i < _lightList.Count; i++)
        {
                _bkAnimator = _lightList[i].transform.FindChild("bk_AnimatedSprite").GetComponent<tk2dSpriteAnimator>();

                if (i==2)
                {
                    Debug.Log("S8_bk_normal exe=--------->");
                    _bkAnimator.Play("S8_bk_normal");
                }
                else
                {
                    _bkAnimator.Play("S8_bk_close");
                }

                LightEntity _light = _lightList[i].GetComponent<LightEntity>();
                _light.setStatue(false);
                StartCoroutine(DalyAction(0.6f, "none_jelly"));
        }
        _lightList.Clear();
        // Invoke finds the method by its string name, so renaming GotoFishHookAction breaks this
        // call without a compile error.
        Invoke("GotoFishHookAction",3);
        PlayerPrefs.SetString("Jun", "Ture");
    }
        // GOTO fish hook
    private void GotoFishHookAction()
    {
        Application.LoadLevel(5);
    }
    private void SaveJellyEventListener(GameObject _obj)
    {
        PlayerPrefs.SetString("Jun", "Ture");
    }
    private void EventListener(GameObject _obj)
    {
        _bkAnimator = _obj.transform.FindChild("bk_AnimatedSprite").GetComponent<tk2dSpriteAnimator>();
        LightEntity _light = _obj.GetComponent<LightEntity>();

        //--- 如果list --- remove seam -- elment
        if (_lightList.Count>2)
        {
            Debug.Log("enter ----->_lightList");
            DoRemoveTheSeamElement();
    
        }

        // Contains compares references, so clicking a container that is already selected does not
        // add it twice; the else branch below handles the second click.
        if (!_lightList.Contains(_obj))
        {
            _lightList.Add(_obj);
        }

        //---检测这个List 那个颜色
        for (int i = 0; i < _lightList.Count; i++)
        {
            Debug.Log("the lightlist element 'name is --> :" + _lightList[i] + "--->this list count ::" + _lightList.Count);
        }
        // Sets _currentColor before the branches below, which read it to tell one selection from a
        // pair.
        SetCurrentJellyColor(_obj);
        //---Jelly Color
        DoChangeJellyColor(_currentColor);


        // A third distinct container ends the round. SetCurrentJellyColor has already played the
        // mix of the first two after 0.5s, and the none_jelly clips at 0.6s then reset the jelly.
        if (_lightList.Count == 3)
        {
            //---bk color
            for (int i = 0; i < _lightList.Count; i++)
            {
                _bkAnimator = _lightList[i].transform.FindChild("bk_AnimatedSprite").GetComponent<tk2dSpriteAnimator>();
                if (i == 2)
                {
                    Debug.Log("S8_bk_normal exe=--------->");
                    _bkAnimator.Play("S8_bk_normal");
                }
                else
                {
                    _bkAnimator.Play("S8_bk_close");
                }
                
                LightEntity _light1 = _lightList[i].GetComponent<LightEntity>();
                _light1.setStatue(false);
                StartCoroutine(DalyAction(0.6f, "none_jelly"));
            }
            _lightList.Clear();
        }
        else
        {
            Debug.Log("_ligthList.Count!-----------1-->");
            // A closed container opens. An open one is being clicked again and is deselected.
            if (!_light.getStatue())
            {
                _bkAnimator.Play("S8_bk_open");
                _light.setStatue(true);
                Debug.Log("S8_bk_open");
            }
            else
            {
                Debug.Log("_ligthList.Count!---------2---->" + _obj );
                ColorType _c = DoReturnCheckColor(_obj);
                // Matches only when the clicked colour alone set _currentColor, that is, when it
                // was the only selection. For example, [red] with red clicked again gives none and
                // an empty list.
                if (_c == _currentColor)
                {
                    _currentColor = ColorType.none;
                    _lightList.Clear();
                    DoChangeJellyColor(_currentColor);
                    Debug.Log(">>>>>>>>>>>>>>>>>>>true currentColor:"+_currentColor);
                }
                else
                {
                    // Compares names, not references. With [red, yellow], clicking yellow again
                    // sets red and leaves [red], and the jelly then plays red_jelly.
                    if (_obj.gameObject.name.Equals(_lightList[1].gameObject.name))
                    {
                        
                        DoSigleCheckColor(_lightList[0].gameObject.name);
                        _lightList.RemoveAt(1);

                    }else if (_obj.gameObject.name.Equals(_lightList[0].gameObject.name))
                    {
                        DoSigleCheckColor(_lightList[1].gameObject.name);
                        _lightList.RemoveAt(0);
                    }
                    DoChangeJellyColor(_currentColor);
                    Debug.Log(">>>>>>>>>>>>>>>>>>false currentColor:" + _currentColor);
                    Debug.Log(">>>>>>>>>>>>>>>>>>false _lightList[0]:" + _lightList[0].gameObject.name);
                }
                _bkAnimator.Play("S8_bk_close");
                Debug.Log("S8_bk_close");
                _light.setStatue(false);
            }
           
        }
        

    }
    /// <summary>
    /// Returns the colour for a container name without changing _currentColor, which the caller
    /// needs for its comparison. Unknown names give none.
    /// </summary>
    private ColorType DoReturnCheckColor(GameObject _object)
    {
        if (_object.name.Equals("red_bk_Container"))
        {
            return ColorType.red;

        }else if (_object.name.Equals("blue_bk_Container"))
        {
            return ColorType.blue;
        }else if (_object.name.Equals("yellow_bk_Container"))
        {
            return ColorType.yellow;
        }else if (_object.name.Equals("white_bk_Container"))
        {
            return ColorType.white;
        }
        return ColorType.none;

    }


    /// <summary>
    /// Waits by subtracting each frame's deltaTime until _time is used up. yield return 0 waits one
    /// frame, so 0.5s at 60 fps is about 30 frames. The coroutine then plays the clip. Earlier
    /// coroutines are never stopped, so with quick clicks the one that finishes last sets the clip.
    /// </summary>
    IEnumerator DalyAction(float _time , string clipName)
    {
        Debug.Log(clipName);
        float _countTime = _time;
        while (_countTime > 0)
        {
            yield return 0;
            _countTime -= Time.deltaTime;
        }
        _jellyAnimator.Play(clipName);

    }
    //--检测当前  是 可能  色彩。
    private void SetCurrentJellyColor(GameObject _object)
    {

        // The clicked container's own colour is set first. With fewer than two entries it is the
        // result. With two entries where no pair below matches, such as two with the same name, it
        // also stays the result.
        DoSigleCheckColor(_object.gameObject.name);

        if (_lightList.Count<2)
        {
            return;
        }
        // red - yellow
        if ((_lightList[0].gameObject.name.Equals("red_bk_Container") &&
            _lightList[1].gameObject.name.Equals("yellow_bk_Container")) ||
            (_lightList[1].gameObject.name.Equals("red_bk_Container") &&
            _lightList[0].gameObject.name.Equals("yellow_bk_Container")))
        {
            _currentColor = ColorType.red_yellow;
        }// -- red -- blue
        else if ((_lightList[0].gameObject.name.Equals("red_bk_Container") &&
                 _lightList[1].gameObject.name.Equals("blue_bk_Container")) ||
                 (_lightList[1].gameObject.name.Equals("red_bk_Container") &&
                  _lightList[0].gameObject.name.Equals("blue_bk_Container")))
        {
            _currentColor = ColorType.red_blue;
        }// -- red -- white
        else if ((_lightList[0].gameObject.name.Equals("red_bk_Container") &&
            _lightList[1].gameObject.name.Equals("white_bk_Container")) ||
            (_lightList[1].gameObject.name.Equals("red_bk_Container") &&
            _lightList[0].gameObject.name.Equals("white_bk_Container")))
        {
            _currentColor = ColorType.red_white;
        }
        // -- yellow -- blue
        else if ((_lightList[0].gameObject.name.Equals("yellow_bk_Container") &&
            _lightList[1].gameObject.name.Equals("blue_bk_Container")) ||
            (_lightList[1].gameObject.name.Equals("yellow_bk_Container") &&
            _lightList[0].gameObject.name.Equals("blue_bk_Container")))
        {
            _currentColor = ColorType.yellow_blue;
        }
        // -- yellow -- wihte
        else if ((_lightList[0].gameObject.name.Equals("yellow_bk_Container") &&
         _lightList[1].gameObject.name.Equals("white_bk_Container")) ||
         (_lightList[1].gameObject.name.Equals("yellow_bk_Container") &&
         _lightList[0].gameObject.name.Equals("white_bk_Container")))
        {
            _currentColor = ColorType.yellow_white;
        }// -- blue -- white
        else if ((_lightList[0].gameObject.name.Equals("blue_bk_Container") &&
                  _lightList[1].gameObject.name.Equals("white_bk_Container")) ||
                  (_lightList[1].gameObject.name.Equals("blue_bk_Container") &&
                  _lightList[0].gameObject.name.Equals("white_bk_Container")))
        {
            _currentColor = ColorType.blue_white;
        }
    

    }
    /// <summary>
    /// Any name other than the four container names sets none.
    /// </summary>
    private void DoSigleCheckColor(string name)
    {
        if (name.Equals("red_bk_Container"))
        {
            _currentColor = ColorType.red;
        }
        else if (name.Equals("yellow_bk_Container"))
        {
            _currentColor = ColorType.yellow;
        }
        else if (name.Equals("blue_bk_Container"))
        {
            _currentColor = ColorType.blue;
        }
        else if (name.Equals("white_bk_Container"))
        {
            _currentColor = ColorType.white;
        }
        else
        {

            _currentColor = ColorType.none;

        }
    }

    /// <summary>
    /// Maps each colour to a jelly clip that plays 0.5s later. For example, red_yellow plays
    /// "orienage_jelly" and yellow_blue plays "green_jelly".
    /// </summary>
    private void DoChangeJellyColor(ColorType  _color)
    {
        switch (_color)
        {
            case (ColorType.blue):
                StartCoroutine(DalyAction(0.5f, "blue_jelly"));
                break;
            case (ColorType.red):
                StartCoroutine(DalyAction(0.5f, "red_jelly"));
                break;
            case (ColorType.white):
                StartCoroutine(DalyAction(0.5f, "white_jelly"));
                break;
            case (ColorType.yellow):
                StartCoroutine(DalyAction(0.5f, "yellow_jelly"));
                break;
            case (ColorType.red_yellow):
                StartCoroutine(DalyAction(0.5f, "orienage_jelly"));
                break;
            case (ColorType.red_blue):
                StartCoroutine(DalyAction(0.5f, "purple_jelly"));
                break;
            case (ColorType.red_white):
                StartCoroutine(DalyAction(0.5f, "red+white_jelly"));
                break;
            case (ColorType.yellow_blue):
                StartCoroutine(DalyAction(0.5f, "green_jelly"));
                break;
            case (ColorType.yellow_white):
                StartCoroutine(DalyAction(0.5f, "yellow+white_jelly"));
                break;
            case (ColorType.blue_white):
                StartCoroutine(DalyAction(0.5f, "blue+white_jelly"));
                break;
            case (ColorType.none):
                StartCoroutine(DalyAction(0.5f, "none_jelly"));
                break;
        }
    
    
    }
    // --检测有没有相加的
    private void DoRemoveTheSeamElement()
    {
        // Compares each entry's name with the next one and removes the earlier entry when they
        // match. This runs only when the list holds more than two entries.
        for (int i = 0; i < _lightList.Count; i++)
        {
            if (_lightList[i].gameObject.name.Equals(_lightList[i+1].gameObject.name))
            {
                _lightList.RemoveAt(i);
             
            }
        }
    }
}
