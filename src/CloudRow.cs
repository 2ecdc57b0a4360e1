/*
 * Turns the Cloud children of this object into one row: pressing any cloud disables every cloud in
 * it, stores the pressed one as the selection and reports the row through onCloudSelect. Display
 * and GetSelectedCloud need that selection.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;

public class CloudRow : MonoBehaviour {
    
    private Cloud[] _myClouds;
    public Action<CloudRow> onCloudSelect;
    
    private Cloud _mySelectedCloud;


    // Use this for initialization
    void Awake () {
        // Collected once; every later loop in this class uses this same array.
        _myClouds = GetComponentsInChildren<Cloud> ();
        foreach (var cloud in _myClouds) {
            cloud.onCloudPress += OnCloudPressed;
        }
    }
    
    private void OnCloudPressed (Cloud pressedCloud)
    { 
        foreach (var cloud in _myClouds) {
            if (cloud != pressedCloud) {
                cloud.Disable();
            }
        }
        // The loop skips the pressed cloud, so disabling it here leaves the whole row disabled.
        pressedCloud.Disable ();
        _mySelectedCloud = pressedCloud;
        onCloudSelect (this);
    }



    public void Display (int win) {
        // Goes to the cloud stored by the latest press, which must have happened before this call.
        _mySelectedCloud.Display (win);
    }
	
    public void Enable () {
        foreach (var cloud in _myClouds) {
            cloud.Enable ();
        }
    }
    
    public void Disable () {
        foreach (var cloud in _myClouds) {
            cloud.Disable ();
        }
    }

    public Cloud GetSelectedCloud () {
        return _mySelectedCloud;
    }
    
    public Cloud[] getAllClouds() {
        return _myClouds;
    }
    
    public void ShowSelected (bool isEnabled) {
        foreach (var cloud in _myClouds) {
            cloud.ShowSelected (isEnabled);
        }
    }
	
    // Update is called once per frame
    private void Update () {
		
    }
}
