/*
 * Each frame, moves its object forward at moveSpeed units per second.
 */
using UnityEngine;

public class MissileControl : MonoBehaviour {

    public float moveSpeed = 5f;

	void Update () {
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
	}
}
