/*
 * Escape freezes time and sets a static pause flag; while the flag is set, OnGUI draws exit and
 * resume buttons.
 */
using System;
using UnityEngine;

[Serializable]
public class exit : MonoBehaviour
{
    public GUIStyle stylguzika;

    [NonSerialized] public static int ispaused;

    private void Start()
    {
        // The font scales with screen width; 1920 px gives 64.
        stylguzika.fontSize = Screen.width / 30;
    }

    private void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            Time.timeScale = 0;
            ispaused = 1;
        }
    }

    private void OnGUI()
    {
        // The else binds to the exit button's if, so resume is tested only when exit was not
        // clicked.
        if (ispaused == 1)
            if (GUI.Button(new Rect(Screen.width/4, Screen.height*9/16, Screen.width/2, Screen.height/8),
                "exit", stylguzika)) Application.Quit();
            else if (GUI.Button(new Rect(Screen.width/4, Screen.height*3/8, Screen.width/2, Screen.height/8),
                "resume", stylguzika))
            {
                // Clearing the flag and restoring timeScale undoes Escape.
                ispaused = 0;
                Time.timeScale = 1;
            }
    }
}
