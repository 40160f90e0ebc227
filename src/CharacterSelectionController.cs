/*
 * Switches between the title, character-selection and play screens and decides which of ten
 * characters is shown. Next and Previous step CurrentCharacterID through 1 to 10 with wraparound,
 * hiding every preview in Character and showing the one at index ID minus one. Each
 * Action_CharacterN button fixes the ID, switches to the play screen and activates the matching
 * entry in CharacterObjects. If that character's FramesAnimationN singleton exists, the button
 * also clears GameManager's animation flag and stops that animation. The main-menu button asks
 * AdController to show and re-request an interstitial before returning to the title screen.
 */
using UnityEngine;

public class CharacterSelectionController : MonoBehaviour
{

    
    //for selecting character
    public GameObject[] Character;
    /// <summary>
    /// Set to the first instance whose Awake runs; later instances leave it unchanged, so other
    /// scripts reach that first one.
    /// </summary>
    public static CharacterSelectionController Instance;
    /// <summary>
    /// The three screens ActiveScreen toggles between, chosen by id 1, 2 and 3.
    /// </summary>
    public GameObject TitleScreen,CharacterSelectionScreen,PlayAreScreen;

    //characters shown in the play area
    public GameObject[] CharacterObjects;
    /// <summary>
    /// One-based: ID n matches Character[n - 1] and CharacterObjects[n - 1]; the buttons and the
    /// wraparound keep it in 1..10.
    /// </summary>
    public int CurrentCharacterID = 1;

	void Awake () 
    {
        if (Instance == null)
        {
            Instance = this;
        }
	}
	
	/// <summary>
	/// Hides the play-area characters whenever this component is enabled, so only the one a
	/// character button activates afterwards is visible. The loop bound comes from Character, so
	/// CharacterObjects needs at least as many entries.
	/// </summary>
	void OnEnable() 
    {
        for (int i = 0; i < Character.Length; i++)
        {
            CharacterObjects[i].SetActive(false);
        }
	}

    //action for NextButton on CharacterSelectionScreen
    public void Action_NextButton()
    {
        // Every preview is hidden first so that only the one picked below ends up active.
        for (int i = 0; i < Character.Length; i++)
        {
            Character[i].SetActive(false);
        }

        CurrentCharacterID++;
        // Each branch maps ID n to Character[n - 1], the same mapping for IDs 1 to 10.
        if (CurrentCharacterID == 1)
        {
            Character[0].SetActive(true);
        }
        else if (CurrentCharacterID == 2)
        {
            Character[1].SetActive(true);
        }
        else if (CurrentCharacterID == 3)
        {
            Character[2].SetActive(true);
        }
        else if (CurrentCharacterID == 4)
        {
            Character[3].SetActive(true);
        }
        else if (CurrentCharacterID == 5)
        {
            Character[4].SetActive(true);
        }
        else if (CurrentCharacterID == 6)
        {
            Character[5].SetActive(true);
        }
        else if (CurrentCharacterID == 7)
        {
            Character[6].SetActive(true);
        }
        else if (CurrentCharacterID == 8)
        {
            Character[7].SetActive(true);
        }
        else if (CurrentCharacterID == 9)
        {
            Character[8].SetActive(true);
        }
        else if (CurrentCharacterID == 10)
        {
            Character[9].SetActive(true);

        }

        // Example: from 10 the ID becomes 11, no branch above matches, and this check wraps it to
        // 1 and shows Character[0].
        if (CurrentCharacterID == 11)
        {
            CurrentCharacterID = 1;
            Character[0].SetActive(true);
        }
        Debug.Log("c id : " + CurrentCharacterID);
    }

    //action for PrevoiusButton on CharacterSelectionScreen
    public void Action_PreviousButton()
    {

        // Same pattern as Action_NextButton, stepping backwards.
        for (int i = 0; i < Character.Length; i++)
        {
            Character[i].SetActive(false);
        }

        CurrentCharacterID--;
        if (CurrentCharacterID == 1)
        {
            Character[0].SetActive(true);
        }
        else if (CurrentCharacterID == 2)
        {
            Character[1].SetActive(true);
        }
        else if (CurrentCharacterID == 3)
        {
            Character[2].SetActive(true);
        }
        else if (CurrentCharacterID == 4)
        {
            Character[3].SetActive(true);
        }
        else if (CurrentCharacterID == 5)
        {
            Character[4].SetActive(true);
        }
        else if (CurrentCharacterID == 6)
        {
            Character[5].SetActive(true);
        }
        else if (CurrentCharacterID == 7)
        {
            Character[6].SetActive(true);
        }
        else if (CurrentCharacterID == 8)
        {
            Character[7].SetActive(true);
        }
        else if (CurrentCharacterID == 9)
        {
            Character[8].SetActive(true);
        }
        else if (CurrentCharacterID == 10)
        {
            Character[9].SetActive(true);

        }

        // Stepping back from 1 gives 0, which no branch above handles; it wraps to 10 and shows
        // Character[9].
        if (CurrentCharacterID == 0)
        {
            CurrentCharacterID = 10;
            Character[9].SetActive(true);
        }
        Debug.Log("c id : " + CurrentCharacterID);
    }

    //action for MainMenu Button on CharacterSelectionScreen
    public void Action_MainMenuButton()
    {
        Debug.Log("Go to Main Menu");
        print("Display Ad");
        // Shows the interstitial only if one has finished loading, then starts loading a fresh one
        // for the next visit.
        AdController.instance.ShowInterstitial();
        AdController.instance.RequestInterstitial();
        // Turns on only the title screen.
        ActiveScreen(1);
    }

    //active screen
    public void ActiveScreen(int id)
    {
        // Each screen is turned off first so at most one stays active; an id other than 1, 2 or 3
        // leaves all three hidden.
        if (TitleScreen.activeInHierarchy)
        {
            TitleScreen.SetActive(false);
        }
        if (CharacterSelectionScreen.activeInHierarchy)
        {
            CharacterSelectionScreen.SetActive(false);
        }
        if (PlayAreScreen.activeInHierarchy)
        {
            PlayAreScreen.SetActive(false);
        }

        if (id == 1)// title
        {
            TitleScreen.SetActive(true);
        }
        else if (id == 2)//chara
        {
            CharacterSelectionScreen.SetActive(true);
        }
        else if (id == 3)//play
        {
            PlayAreScreen.SetActive(true);
        }
    }


    //action for character buttons on CharacterSelectionScreen
    public void Action_Character1()
    {
        // Sets the ID directly rather than stepping, so a later Next or Previous continues from
        // this character.
        CurrentCharacterID = 1;
        ActiveScreen(3);
        Debug.Log("Character 1");

        //active char
        CharacterObjects[0].SetActive(true);

        // GameManager's isAnimationStart is reset and the animation stopped only when the
        // FramesAnimation1 instance exists.
        if (FramesAnimation1.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation1.Instance.StopAnimation();

        }
    }

    /// <summary>
    /// Action_Character2 to Action_Character10 repeat Action_Character1 with index N - 1 and
    /// FramesAnimationN.
    /// </summary>
    public void Action_Character2()
    {
        CurrentCharacterID = 2;
        ActiveScreen(3);
        Debug.Log("Character 2");

        //active char
        CharacterObjects[1].SetActive(true);
        if (FramesAnimation2.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation2.Instance.StopAnimation();

        }
    }

    public void Action_Character3()
    {
        CurrentCharacterID = 3;
        ActiveScreen(3);
        Debug.Log("Character 3");

        //active char
        CharacterObjects[2].SetActive(true);
        if (FramesAnimation3.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation3.Instance.StopAnimation();

        }
    }

    public void Action_Character4()
    {
        CurrentCharacterID = 4;
        ActiveScreen(3);
        Debug.Log("Character 4");

        //active char
        CharacterObjects[3].SetActive(true);
        if (FramesAnimation4.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation4.Instance.StopAnimation();

        }
    }

    public void Action_Character5()
    {
        CurrentCharacterID = 5;
        ActiveScreen(3);
        Debug.Log("Character 5");
        //active char
        CharacterObjects[4].SetActive(true);
        if (FramesAnimation5.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation5.Instance.StopAnimation();

        }
    }

    public void Action_Character6()
    {
        CurrentCharacterID = 6;
        ActiveScreen(3);
        Debug.Log("Character 6");
        //active char
        CharacterObjects[5].SetActive(true);
        if (FramesAnimation6.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation6.Instance.StopAnimation();

        }
    }

    public void Action_Character7()
    {
        CurrentCharacterID = 7;
        ActiveScreen(3);
        Debug.Log("Character 7");
        //active char
        CharacterObjects[6].SetActive(true);
        if (FramesAnimation7.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation7.Instance.StopAnimation();

        }
    }

    public void Action_Character8()
    {
        CurrentCharacterID = 8;
        ActiveScreen(3);
        Debug.Log("Character 8");
        //active char
        CharacterObjects[7].SetActive(true);
        if (FramesAnimation8.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation8.Instance.StopAnimation();

        }
    }

    public void Action_Character9()
    {
        CurrentCharacterID = 9;
        ActiveScreen(3);
        Debug.Log("Character 9");
        //active char
        CharacterObjects[8].SetActive(true);
        if (FramesAnimation9.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation9.Instance.StopAnimation();

        }
    }

    public void Action_Character10()
    {
        CurrentCharacterID = 10;
        ActiveScreen(3);
        Debug.Log("Character 10");
        //active char
        CharacterObjects[9].SetActive(true);
        // Last button: ID 10 pairs with CharacterObjects[9] and FramesAnimation10.
        if (FramesAnimation10.Instance != null)
        {
            GameManager.Instance.isAnimationStart = false;
            FramesAnimation10.Instance.StopAnimation();

        }
    }

}
