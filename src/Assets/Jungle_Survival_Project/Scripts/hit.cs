/*
 * Each frame, while the static Gun.firstShoot flag is true, sets the "firstShoot" item to true in
 * the working memory of the RAIN AIRig found on this object or its children.
 */
using UnityEngine;
using RAIN.Action;
using RAIN.Core;
using RAIN.Animation;
using RAIN.BehaviorTrees;
using RAIN.Entities;
using RAIN.Examples;
using RAIN.Motion;
using RAIN.Navigation;
using RAIN.Perception.Sensors;
using RAIN.Serialization;
using RAIN.Navigation.Threading;

public class hit : MonoBehaviour {

	RAIN.Core.AIRig agent;
	// Use this for initialization
	void Start () 
	{
		// An AIRig must exist on this object or a child, because Update reads agent without a null
		// check.
		agent = GetComponentInChildren<RAIN.Core.AIRig>();
	}
	
	// Update is called once per frame
	void Update () 
	{


		if (Gun.firstShoot == true) 
		{
			agent.AI.WorkingMemory.SetItem ("firstShoot", true);
		}
	}
}
