/*
 * Draws a yellow radius-1 sphere at this object in the editor.
 */
using UnityEngine;

public class DrawGizmozz : MonoBehaviour {
	
	void OnDrawGizmos (){
		
		Gizmos.color = Color.yellow;
		
		Gizmos.DrawSphere(transform.position,1f);
	}
}
