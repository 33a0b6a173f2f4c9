/*
 * Keeps four audio sources: one method plays the button click, and one method each stops the run,
 * walk and fast-run sounds.
 */
using UnityEngine;

public class SoundManager : SingeltonBase<SoundManager> {
	public AudioSource buttonClickSound;
	public AudioSource runSound;
	public AudioSource walkSound;
	public AudioSource fastRunSound;

	public void playButtonClickSound() {
		buttonClickSound.Play();
	}
	public void stopRunSound() {
		runSound.Stop();
	}
	public void stopWalkSound() {
		walkSound.Stop();
	}
	public void stopFastRunSound() {
		fastRunSound.Stop();
	}
}
