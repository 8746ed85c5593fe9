/*
 * Collects each Unity log message received while enabled and draws the accumulated text in a
 * 400-pixel-high scroll box at the top of the screen.
 */
using UnityEngine;
using System.Text;

public class Console : MonoBehaviour {
     
    StringBuilder outputBuilder;
    Vector2 scrollPosition;

    void Awake() {

        outputBuilder = new StringBuilder();
    }

    void OnEnable() {

        Application.logMessageReceived += HandleLog;
    }

    void OnDisable() {

        Application.logMessageReceived -= HandleLog;
    }

    void HandleLog(string logString, string stackTrace, LogType type) {
        
        // Entries are separated by an empty line; the stack trace and log type are discarded.
        outputBuilder.AppendLine(string.Empty);
        outputBuilder.AppendLine(logString);
    }

    void OnGUI() {

        // Reset every frame to a value past the content height, so the view stays at the newest
        // output.
        scrollPosition.y = 400 * outputBuilder.Length;
        
        GUILayout.BeginArea(new Rect(5, 5, Screen.width-5, 400));
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(Screen.width-5), GUILayout.Height(400));
        GUI.skin.box.wordWrap = true;
        GUI.skin.box.alignment = TextAnchor.MiddleLeft;
        GUILayout.Box(outputBuilder.ToString());
        GUILayout.EndScrollView();
        GUILayout.EndArea();
    }
}
