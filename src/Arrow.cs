/*
 * Points an arrow object from the player's bike toward the object tagged "Target" and scrolls a
 * material's texture offset each frame. The arrow's roll comes from the signed angle between the
 * bike's forward direction and the target, and the arrow is hidden once the bike is within 4 units
 * of the target.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {
	
	public GameObject arrow;
	public GameObject Target;
	public GameObject Bikes;
	public controlHub outsideControls;
    public Material[] destinationPoint_Materials;
  
    private Transform Player;
    private float speed;

    // Use this for initialization
    void Start () {
		Player = Bikes.transform;
		Target = GameObject.FindGameObjectWithTag ("Target");

	}
	
	// Update is called once per frame
	void Update () {
        // The offset grows by 0.2 per second and moves diagonally, because the same value is used
        // for x and y.
        speed += Time.deltaTime * 0.2f;
        destinationPoint_Materials[0].mainTextureOffset = new Vector2(speed, speed);
        ArrowDirection ();
	}

	void ArrowDirection(){
		if (Target == null) {
			Target = GameObject.FindGameObjectWithTag ("Target");
		}
		Vector3 HeadingDir = Target.transform.position - Player.position;
		float angle = Vector3.Angle (HeadingDir, Player.forward);
		Vector3 cross = Vector3.Cross (HeadingDir, Player.forward);
		// Vector3.Angle returns only 0 to 180 degrees, so the sign of the cross product along the
		// bike's up axis marks which side the target is on.
		angle *= Mathf.Sign (Vector3.Dot(cross, Player.up));

		// In reverse the arrow is turned a further half circle.
		if (outsideControls.reverse) {
			arrow.transform.localEulerAngles = new Vector3 (0, 0, angle + 180f);

		} else {
			arrow.transform.localEulerAngles = new Vector3 (0, 0, angle);

		}
	

		float distanceToTarget = Vector3.Distance (Target.transform.position, Player.position);

		if (distanceToTarget > 4){
			arrow.SetActive (true);
		}else {
			arrow.SetActive (false);
		}
	}
}
