using UnityEngine;

public class A0029_Settings : MonoBehaviour
{
    public static A0029_Settings Instance;
    public static A0029_AppsType appType;

    public A0029_InventionMode gameMode;
    public A0029_Language language = A0029_Language.sv;
    public string nextLevelToLoad;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
