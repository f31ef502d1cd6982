/*
 * Applies the saved touch-control setting to the TouchController on the CF-Realistic object at
 * start, and loads LevelSelect when Escape is pressed.
 */
using UnityEngine;

public class toggleControls : MonoBehaviour {
	
	private TouchController myController;


	GameObject cfController;
	
	
	public Texture[] Buttons;

	private float xWidth;
	private float yHeight;
	private int touchControl;
	private int mobileDevice;

	// Use this for initialization
	void Start () {
		
		mobileDevice = PlayerPrefs.GetInt("MobileDevice");
		xWidth = Screen.width;
		yHeight = Screen.height;

		cfController = GameObject.Find("CF-Realistic");
		myController = cfController.GetComponent<TouchController>();

		touchControl = PlayerPrefs.GetInt("touch");
		
		// A stored touch value of 0, which is also the default when the key is absent, disables
		// touch control; any other value enables it.
		if(touchControl == 0)
		{
			myController.enabled = false;
			
		}
		else
		{
			myController.enabled = true;
			
		}
		
	}
	
	void OnGUI () {
		GUI.depth = 2;
	
		GUI.backgroundColor = new Color(0, 0, 0, 0);	
			
	}
	
	void Update () {
	
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("LevelSelect");
		}
	}
}
