using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene01 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        // Only colliders tagged Player trigger the load.
        if (other.tag == "Player")

        {
            Debug.Log(other.tag);
            // Index 0 is the first scene in build settings.
            SceneManager.LoadScene(0);
        }
    }

}
