/*
 * Types a fixed greeting into the attached Text one character every 0.15 s using InvokeRepeating.
 * Pressing Return stops it and destroys this object along with "textBorder".
 */
using UnityEngine;

public class TextAnimate : MonoBehaviour {
	
	private UnityEngine.UI.Text LabelText;
	private string greetingText = "Hello! I'm Barsik The First and I really need your help. Princess Kitten were stolen and now I know by whom. Let's go! Meow-meow ^_^";
	private int i;
	// Use this for initialization
	void Awake () {
		LabelText = GetComponent<UnityEngine.UI.Text>();
	}
	void Update () {
		if (Input.GetKeyDown (KeyCode.Return)) {
			CancelInvoke ();
			Destroy(this.gameObject);
			Destroy(GameObject.Find("textBorder"));
		}
	}
	void AnimateIt() {
		// i counts the characters already shown; once it reaches Length, the repetition is
		// cancelled.
		if(i < greetingText.Length){
			LabelText.text += greetingText[i];
			i++;
		}
		else CancelInvoke();
	}
	void Start () {
		InvokeRepeating("AnimateIt",0.15f,0.15f);
	}
}
