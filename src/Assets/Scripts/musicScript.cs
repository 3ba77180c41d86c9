/*
 * Plays music from musicList on this object's AudioSource, checked every frame. Volume and muting
 * come from settingsScript on the same object; when nothing is playing, it picks a random clip or
 * the one at nextSong.
 */
using UnityEngine;

[System.Serializable]
public class musicScript : MonoBehaviour
{
	private settingsScript settings_;
	public	bool			randomMusic;
	public	AudioClip[]			musicList;
	private	AudioSource			music_source;
	public	int					nextSong;
	
	public void Start (){
		settings_ = (settingsScript)GetComponent(typeof(settingsScript));
		music_source = (AudioSource)GetComponent(typeof(AudioSource));
		music_source.clip = musicList[ nextSong ];
	}
	public void Update (){
		UpdateMusic();
	}
	public void UpdateMusic (){
		// The source is fetched lazily, and that frame ends without playing.
		if(( music_source == null)){
			music_source = (AudioSource)GetComponent(typeof(AudioSource));
			return;
		}
		float volume =  1 ;
		if(( settings_ != null)){
			volume =  settings_.volumeMusic ;
			if( settings_.musicDisabled == true ){
				music_source.Stop();
				return;
			}
		}
		music_source.volume =  volume ;
		if(!music_source.isPlaying){
			if(( randomMusic == true )){
				music_source.clip = musicList[Random.Range(0, musicList.Length ) ];
			}else{
				music_source.clip = musicList[nextSong];
			}
			// nextSong advances in random mode too. With 3 clips, 2 becomes 3 and wraps to 0.
			nextSong += 1;
			if((nextSong >= musicList.Length )){
				nextSong =  0 ;
			}
			music_source.volume =  volume ;
			music_source.Play();
		}
	}
	public void RandomSong (){
		// When the source is missing, this call only fetches it and sets no clip.
		if( music_source == null) {
			music_source = (AudioSource)GetComponent(typeof(AudioSource));
		}else{
			music_source.clip = musicList[Random.Range(0, musicList.Length ) ];
		}
	}
}
