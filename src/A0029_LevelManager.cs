public class A0029_LevelManager
{
    private static A0029_LevelManager instance;

    public static A0029_LevelManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new A0029_LevelManager();
            }
            return instance;
        }
    }

    public int CurrentLevel { get; set; }
}
