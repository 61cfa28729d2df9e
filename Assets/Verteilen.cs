/*
 * Clones the prefab nine times at startup, the copies spaced 30 units apart along negative z, each
 * tilted 270° about x and randomly turned about y.
 */
using UnityEngine;

public class Verteilen: MonoBehaviour {
	public Transform prefab;
	void Start() {
		for(int i = 1; i<10;++i)
		{
			Transform obj = Instantiate (prefab, new Vector3(prefab.transform.position.x,prefab.transform.position.y,prefab.transform.position.z-i*30), Quaternion.identity) as Transform;
			if (obj != null) { obj.transform.Rotate(new Vector3(270f, Random.Range(0,360), 0f));
				                Debug.Log ("Ja");}			
		}
	}
	void Update() {}
}
