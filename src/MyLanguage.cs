/*
 * Shows the one title object that matches the selected localization language and hides the rest.
 * change reads the language name from the controller, maps it to an index and calls
 * activateObjectByIndex. It runs once in Start and again on each languageChanged event while the
 * component is enabled.
 */
using UnityEngine;
using AISX;

public class MyLanguage : MonoBehaviour {


    public GameObject[] Obj_GameTitle;
    public string CurrentLaun;

    // Use this for initialization
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

        change();
    }
    void OnEnable()
    {
        // Pairs with the removal in OnDisable, so a disabled component stops reacting to language
        // changes.
        PRIDALINLocalizationController.Instance.languageChanged += change;
    }
    void OnDisable()
    {
        PRIDALINLocalizationController.Instance.languageChanged -= change; 
    }
    // Update is called once per frame
    void Update()
    {

    }

    void activateObjectByIndex(int val)
    {
        
        // Expects Obj_GameTitle to hold at least 11 entries, in the same order as the cases in
        // change; any index outside 0 to 10 hides every title.
        for (int i = 0; i < 11; i++)
        {
            if (i == val)
            {
                Obj_GameTitle[i].SetActive(true);
            }
            else
            {
                Obj_GameTitle[i].SetActive(false);
            }
        }
    }

    void change()
    {
        CurrentLaun =PRIDALINLocalizationController.GetSelectedLanguage.ToString();

        // A language name that isn't listed leaves the titles as they were, since the switch has
        // no default case.
        switch (CurrentLaun)
        {
            case "Arabic":
                activateObjectByIndex(0);
                break;
            case "Chinese":
                activateObjectByIndex(1);
                break;
            case "Dutch":
                activateObjectByIndex(2);
                break;
            case "English":
                activateObjectByIndex(3);
                break;
            case "French":
                activateObjectByIndex(4);
                break;
            case "German":
                activateObjectByIndex(5);
                break;
            case "Hindi":
                activateObjectByIndex(6);
                break;
            case "Japanese":
                activateObjectByIndex(7);
                break;
            case "Korean":
                activateObjectByIndex(8);
                break;
            case "Russian":
                activateObjectByIndex(9);
                break;
            case "Spanish":
                activateObjectByIndex(10);
                break;
        }

    }
}
