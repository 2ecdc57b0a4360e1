using System;
using UnityEngine;

/// <summary>
/// One cloud of a CloudRow: pressed to choose it, then shows the win it held.
/// </summary>
[RequireComponent(typeof(tk2dUIItem))]
public class Cloud : MonoBehaviour {

    public tk2dTextMesh winLabel;
    public GameObject selectedMark;
    public Action<Cloud> onCloudPress;
    tk2dUIItem ux;

    void Start () {
        ux = GetComponent<tk2dUIItem> ();
        ux.OnClick += onClick;
    }

    private void onClick () {
        onCloudPress (this);
    }

    public void Disable () {
        ux.enabled = false;
    }

    public void Enable () {
        ux.enabled = true;
    }

    public void Display (int win) {
        winLabel.text = win.ToString ();
    }

    public void ShowSelected (bool isEnabled) {
        selectedMark.SetActive (isEnabled);
    }
}
