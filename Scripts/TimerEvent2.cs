/*
 * Plays the AudioSource's current clip once on start, then loads scene 2 when it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimerEvent2 : MonoBehaviour {

    public AudioClip Au05;

    // Use this for initialization
    void Start () {

        StartCoroutine(AudioPlay());
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator AudioPlay()
    {
        print(Time.time);

        AudioSource au = GetComponent<AudioSource>();
        au.Play();
        // The delay equals the clip's length in seconds, measured in scaled game time.
        yield return new WaitForSeconds(au.clip.length);



        SceneManager.LoadScene(2);

    }
}
