/*
 * Lets other code switch this object's BoxCollider2D on or off and turn it about z to 135 degrees
 * for LEFT or 45 for RIGHT; other directions leave it unrotated.
 */
using UnityEngine;

public class CollisionMirror : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void setActive(bool active) {
		this.GetComponent<BoxCollider2D>().enabled = active;
	}

	public void setDirectionTo(FlowDirection direction) {
		switch (direction) {
			case FlowDirection.LEFT:
				this.transform.rotation = Quaternion.Euler(0,0,135);
				break;
			case FlowDirection.RIGHT:
				this.transform.rotation = Quaternion.Euler(0,0,45);
				break;

		}

	}
}
