using UnityEngine;
using UnityEngine.UI;

public class TapZoomToggleScript : MonoBehaviour {

	Toggle toggle;

	// Use this for initialization
	void Start () {
		toggle = GetComponent<Toggle>();
        // Show the stored choice on open; OnToggleTapZoom writes each change back to saved data.
        toggle.isOn = Global.saveData.TapZoomFlag;
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void OnToggleTapZoom(bool flag)
    {
		Global.saveData.TapZoomFlag = flag;
		FileController<SaveData>.save(Global.saveData);
	}
}
