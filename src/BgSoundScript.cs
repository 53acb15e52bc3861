/*
 * Keeps this object alive across scene loads; while isAdReady is false it counts TimerObject down
 * each frame, and at zero resets it to 60, sets the flag and initializes an interstitial.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour {




	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		
		
	}

	// Update is called once per frame
	void Update () {

		if (!GameManager.Instance.isAdReady) {
			GameManager.Instance.TimerObject -= Time.deltaTime;
			if (GameManager.Instance.TimerObject <= 0) {
				GameManager.Instance.TimerObject = 60;
				
				if (!GameManager.Instance.isAdReady) {
					GameManager.Instance.isAdReady = true;
					AdsHandler.Instance.InitializeAdmobInterstitial();
				}				
				
			}
		}

	}
}
