/*
 * Spawns five copies of a building prefab at random spots around this object at ground height -23,
 * each with a random yaw.
 */
using UnityEngine;

public class build_spawner : MonoBehaviour {


    public GameObject building;

	 void Start () {
        for (int i = 0; i < 5; i++)
        {
            float angle = Random.Range(0.0f, 360f);
            float spawnRadius = Random.Range(250f, 400f);
            Vector3 randSphere = Random.insideUnitSphere * spawnRadius + gameObject.transform.position;

            Instantiate(building, new Vector3(randSphere.x, -23f, randSphere.z), Quaternion.Euler(new Vector3(0, angle, 0)));


        }
	}
	
}
