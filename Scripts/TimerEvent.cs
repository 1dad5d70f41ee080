/*
 * On start, plays four clips back to back through this object's AudioSource and then loads scene
 * 1. A coroutine waits for each clip's length before switching to the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class TimerEvent : MonoBehaviour {

    public AudioClip Au01;
    public AudioClip Au02;
    public AudioClip Au03;
    public AudioClip Au04;
    private float curTime;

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
        
        // The first clip is whatever the AudioSource already holds, since Au01 is not assigned
        // here.
        au.Play();
        yield return new WaitForSeconds(au.clip.length);
        print(Time.time);
        au.clip = Au02;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);
        print(Time.time);
        au.clip = Au03;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);
        print(Time.time);
        au.clip = Au04;
        au.Play();
        yield return new WaitForSeconds(au.clip.length);
        // The scene loads after the last wait, once all four clips have played.
        SceneManager.LoadScene(1);
         
    }
}
