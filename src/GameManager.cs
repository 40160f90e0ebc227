using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    //true while the chosen character's frame animation plays
    public bool isAnimationStart;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    //action for PlayButton on PlayAreScreen
    public void Action_PlayButton()
    {
        isAnimationStart = true;
    }
}
