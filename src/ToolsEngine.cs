using UnityEngine;

/// <summary>
/// Holds the last started instance in a static field; it stays null until Start has run.
/// </summary>
public class ToolsEngine : MonoBehaviour   
{  
    public static ToolsEngine _instance;  
    //创建实例  
    // Use this for initialization  
    void Start()
    {
        _instance = this;
    }
}
