using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;	// Listを使用
using System.IO;	// StreamReader,StreamWriterを使用
using System.Text; // StringBuilderを使用

public class SeVolumeSliderScript : MonoBehaviour {
	private Slider slider;

	// Use this for initialization
	void Start() {
		slider = GetComponent<Slider> ();
		// Start the slider at the saved value so Update does not read a default and overwrite the
		// saved volume.
		slider.value = Global.SeVolume;
	}

	// Update is called once per frame
	void Update () {
		if (slider.value != Global.SeVolume) {	// Sliderの値に変更があったら、変更後の値を保存
			Global.SeVolume = slider.value;
		}
	}
}
