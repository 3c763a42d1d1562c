using UnityEngine;

public class SkullCollide : MonoBehaviour {

	public int score = 0;


	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col){
		// Counts objects tagged Skull and destroys each one it counts.
		if (col.gameObject.tag == "Skull"){
			score++;
			Destroy(col.gameObject);

			
		}
	}
}
