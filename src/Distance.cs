/*
 * Each physics step casts a ray from this object's rigidbody toward the target and stores the hit
 * distance. Update shows that distance, faces the target, and follows another object from 2 units
 * up and 2 along x.
 */
using UnityEngine;

[System.Serializable]
public class Distance : MonoBehaviour {
	[HideInInspector]
	public Transform Target_to_look_at;
	public Transform Object_to_follow;
	private float distance;
	public UnityEngine.UI.Text textObject;

    public void FixedUpdate () 
	{
        Vector3 position =  rigidbody.position;
        Ray ray = new Ray(position,Target_to_look_at.position - position);
        
        RaycastHit hit =  new RaycastHit();
        // Only the target's collider is tested; on a miss, distance keeps its last value.
        if(Target_to_look_at.collider.Raycast(ray, out hit, Mathf.Infinity))
        distance = hit.distance;
	}
	
	public void Update () {
		
		// For example, 12.345 displays as 12.3.
		textObject.text = distance.ToString("F1");
		transform.LookAt(Target_to_look_at);
		transform.position = new Vector3(Object_to_follow.position.x + 2,Object_to_follow.position.y + 2,Object_to_follow.position.z);
	}

}
