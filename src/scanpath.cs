using UnityEngine;
using Pathfinding;

/// <summary>
/// Rebuilds the whole A* graph every frame.
/// </summary>
public class scanpath : MonoBehaviour {

	public AstarPath a;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This costs a full scan per frame, which grows with the size of the graph.
		a.Scan();
	}
}
