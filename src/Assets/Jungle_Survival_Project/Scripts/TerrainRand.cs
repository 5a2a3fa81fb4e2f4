/*
 * Holds inspector values only: a prefab, three per-axis rotation floats, and a count defaulting to
 * 1000.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TerrainRand : MonoBehaviour 
{
	public GameObject prefab;
	public float randomRotationX, randomRotationY, randomRotationZ;
	public int count = 1000;
}
