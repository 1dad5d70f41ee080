/*
 * Plays ten clips in sequence through this object's AudioSource from a coroutine started in Start,
 * then quits the application. Each step sets the next clip, plays it and waits its full length, so
 * the total run time is the sum of the ten clip lengths.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimerEvent3 : MonoBehaviour {

    public AudioClip Au301;
    public AudioClip Au302;
    public AudioClip Au303;
    public AudioClip Au304;
    public AudioClip Au305;
    public AudioClip Au306;
    public AudioClip Au307;
    public AudioClip Au308;
    public AudioClip Au309;
    public AudioClip Au310;
    // Use this for initialization
    void Start () {
        StartCoroutine(AudioPlay());
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator AudioPlay()
    {
        
        AudioSource au = GetComponent<AudioSource>();

        // The first clip is the one already on the AudioSource, since Au301 is never assigned.
        au.Play();
        yield return new WaitForSeconds(au.clip.length);

        // Assigning the clip before Play starts the source on the new clip.
        au.clip = Au302;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);

        au.clip = Au303;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);

        au.clip = Au304;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);
        au.clip = Au305;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);

        au.clip = Au306;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);
        au.clip = Au307;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);
        au.clip = Au308;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);

        au.clip = Au309;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);
        au.clip = Au310;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);


        // Quit has no effect in the editor, so there playback simply ends.
        Application.Quit();

    }
}
