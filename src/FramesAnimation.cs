using UnityEngine;

/// <summary>
/// Shows a character's Frames one after another, every FrameTime seconds and looping, while
/// GameManager.isAnimationStart is set. Each character has its own FramesAnimationN.
/// </summary>
public class FramesAnimation<T> : MonoBehaviour where T : FramesAnimation<T>
{
    public static T Instance;
    public GameObject[] Frames;
    public float FrameTime = 0.1f;
    int currentFrame;
    float timer;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = (T)this;
        }
    }

    void Update()
    {
        if (!GameManager.Instance.isAnimationStart)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer >= FrameTime)
        {
            timer -= FrameTime;
            Frames[currentFrame].SetActive(false);
            currentFrame = (currentFrame + 1) % Frames.Length;
            Frames[currentFrame].SetActive(true);
        }
    }

    public void StopAnimation()
    {
        for (int i = 0; i < Frames.Length; i++)
        {
            Frames[i].SetActive(false);
        }
        Frames[0].SetActive(true);
        currentFrame = 0;
        timer = 0;
    }
}
