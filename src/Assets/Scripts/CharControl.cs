/*
 * Moves a 2D character from horizontal input, makes it jump when grounded, and reacts to what it
 * touches. FixedUpdate samples ground contact on each physics step, and Update reads the jump key
 * using that grounded flag. Triggers are matched by object name: a "Skull" adds score, "dead"
 * reloads the level, "Finish" shows the end canvas, and "dooren" plays the door animation once the
 * score reaches 8.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharControl : MonoBehaviour {

	public float maxSpeed = 10f;
	bool isFacingRight = true;

	Animator anim;
	bool isGrounded = false;

	public Transform groundCheck;
	float groundRadius = 0.2f;
	public LayerMask whatIsGround;

	public Text scoreText;
	public float score = 0;

	GameObject FinalText;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		// "Canvas01" must be active at start, because GameObject.Find skips inactive objects; it
		// is hidden here until "Finish" is touched.
		FinalText = GameObject.Find ("Canvas01");
		FinalText.SetActive (false);
	}

	void FixedUpdate (){
		isGrounded = Physics2D.OverlapCircle (groundCheck.position, groundRadius, whatIsGround);
		anim.SetBool ("Ground", isGrounded);

		anim.SetFloat ("vSpeed", rigidbody2D.velocity.y);
		// Input is applied only in the air or when vertical speed is exactly 0, so a grounded
		// frame with vertical motion keeps the old horizontal velocity.
		if (!isGrounded || rigidbody2D.velocity.y == 0) {
			float move = Input.GetAxis ("Horizontal");
			anim.SetFloat ("Speed", Mathf.Abs (move));
			rigidbody2D.velocity = new Vector2 (move * maxSpeed, rigidbody2D.velocity.y);

			if (move > 0 && !isFacingRight)
				Flip ();

			else if (move < 0 && isFacingRight)
				Flip ();
		}
	}

	// Update is called once per frame
	void Update () {
		if (isGrounded) {
			if (Input.GetKeyDown (KeyCode.Space) || Input.GetKeyDown (KeyCode.Joystick1Button0)) {
				anim.SetBool ("Ground", false);
				rigidbody2D.AddForce (new Vector2 (0, 600));

			}
		}
	}


	/// <summary>
	/// Negating the local x scale mirrors the sprite and all of its children.
	/// </summary>
	void Flip (){
		isFacingRight = !isFacingRight;
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}

	void OnTriggerEnter2D(Collider2D col){

		if (col.gameObject.name == "Skull") {
			score++;
			Destroy(col.gameObject);
			scoreText.text = ""+score;
		}

		if (col.gameObject.name == "dead") {
			Application.LoadLevel(Application.loadedLevel);
		}

		if (col.gameObject.name == "Finish") {
			FinalText.SetActive (true);
		}

		// The door opens only after eight or more skulls have been collected.
		if (col.gameObject.name == "dooren" && score>=8) {
			GameObject.Find ("door").animation.Play();
		}
	}

	void OnCollisionEnter2D (Collision2D c){
		if (c.gameObject.tag == "Platform"){
			// Parenting to the platform makes the character ride along with it until
			// OnCollisionExit2D detaches it.
			transform.parent = c.transform;
		}
	}
	void OnCollisionExit2D (Collision2D c){
		if (c.gameObject.tag == "Platform"){
			transform.parent = null;
		}
	}


}
