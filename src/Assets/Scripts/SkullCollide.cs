using UnityEngine;

public class SkullCollide : MonoBehaviour {

	public int score = 0;


	// Update is called once per frame
	void Update () {
	
	}

	void OnTrigerEnter2D(Collider2D col){
		if (col.gameObject.tag == "Skull"){
			score++;
			Destroy(col.gameObject);

			
		}
	}
}
