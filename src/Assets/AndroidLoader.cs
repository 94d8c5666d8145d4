/*
 * Shows up to two splash images loaded from StreamingAssets on this object's GUITexture, fading
 * each in, holding it and fading it out, then loads sceneName additively and destroys its own
 * object. Start keeps Update idle through _canShow until both loads finish, then Start_ measures
 * the screen aspect and shows the first image. A mouse click sets _clickFlag, and Click then
 * shortens the current image's cycle.
 */
using UnityEngine;
using System.Collections;

using System;

[System.Serializable]
public class AndroidLoader : MonoBehaviour
{
	public float displayTime = 2.0f;
	public float fadeTime = 1.0f;
	public float minFadeTime = 0.5f;
	public string sceneName;
	public Texture[] _splashTextures;
	
	float _time;
	int _currentTexture;
	float _aspect;
	bool _canShow = true;
	
	public void Awake(){
		// One image cycle in seconds; the defaults give 1 * 2 + 2 = 4.
		_time = fadeTime * 2.0f + displayTime;
	}
	
	// Use this for initialization
	public IEnumerator Start ()
	{
		_canShow = false;
		// Replaces any textures set in the Inspector; a failed load leaves its slot null.
		_splashTextures = new Texture[2];
	 	WWW www = new WWW ("file://" + Application.dataPath + "/StreamingAssets/00.png");
        yield return www;
		if (www.error == null) {
			_splashTextures [0] = www.texture;
		}
		else {
			Debug.Log(www.error);
		}
		www = new WWW ("file://" + Application.dataPath + "/StreamingAssets/01.png");
        yield return www;
		if (www.error == null) {
			_splashTextures [1] = www.texture;
		}
		else {
			Debug.Log(www.error);
		}
		
		_canShow = true;
		
		Start_();
	}
	
	public void Start_ () {
		
		// Takes the aspect from the last entry of Screen.resolutions, not from the current window
		// size.
		Resolution res = Screen.resolutions [Screen.resolutions.Length-1];
		
		_aspect = 1.0f * res.width / res.height;
		_currentTexture = -1;
		
		SetNextTexture ();
	}
	
	// Update is called once per frame
	public void Update () {
		if(!_canShow)
			return ;
		
		if (_clickFlag)
			Click ();
		
		_time-=Time.deltaTime;
		
		InputUpdate (Time.deltaTime);
		
		if (_time <= 0) {
			_time = fadeTime * 2.0f + displayTime;
			SetNextTexture ();
		}
		
		// With the defaults, _time in (3, 4] fades in with alpha rising from 0 to 0.5, (1, 3]
		// holds at 0.5, and (0, 1] fades out to 0.
		if (_time > fadeTime + displayTime)
			this.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f / fadeTime * (fadeTime * 2.0f + displayTime - _time));
		else if (_time > fadeTime)
			this.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		else 
			this.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0.5f / fadeTime * _time );
	}
		
	void SetNextTexture () {
		++_currentTexture;
		
		if (_currentTexture >= _splashTextures.Length) {
			
			StartCoroutine (LoadApplication ());
			_canShow = false;
		} else {
			
			Texture texture = _splashTextures [_currentTexture];
			// Empty slots are skipped recursively; if every slot is empty, the scene loads at
			// once.
			if (!texture)
			{
				SetNextTexture ();
				return;
			}
			this.guiTexture.texture = texture;
			
			this.guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0);
			
			float texturesAspect = 1.0f * texture.width / texture.height;
			// For the last image, the sign makes it cover the screen with overflow; earlier images
			// fit inside it. Example: a 2.0 aspect image on a 1.5 screen is fit by width normally
			// but by height when it is last.
			float sign = _currentTexture == _splashTextures.Length - 1 ? 1.0f : -1.0f;
			
			float _w;
			float _h;
			
			if (texturesAspect * sign < _aspect * sign) {
				_w = Screen.width;
				_h = _w * texture.height / texture.width;
			} else {
				_h = Screen.height;
				_w = _h * texture.width / texture.height;
			}
			this.guiTexture.pixelInset = new Rect(-_w * 0.5f, - _h * 0.5f, _w , _h);
			
			// Clears a click left pending from a fade-out, since Click ignores clicks in that
			// phase.
			_clickFlag = false;
			
		}
	}
	
	IEnumerator LoadApplication () {
		for (var i = 0; i < _splashTextures.Length; ++i)
			_splashTextures [i] = null;
		
		_splashTextures = null;
		
		yield return Application.LoadLevelAdditiveAsync (sceneName);
		Destroy(this.gameObject);
	}
	
	bool _clickFlag = false;
	
	void Click () {
		// Ignores clicks during the first minFadeTime seconds of the fade-in.
		if (_time > fadeTime * 2.0f + displayTime - minFadeTime)
			return;
		
		if (_time > fadeTime + displayTime) {
			// Jumps to the matching point of the fade-out so alpha does not jump: _time 3.6
			// becomes 0.4, both giving alpha 0.2.
			_time = fadeTime * 2.0f + displayTime - _time;
			_clickFlag = false;
		} else if (_time > fadeTime) {
			_time = fadeTime;
			_clickFlag = false;
		}
	}
	
	void InputUpdate (float deltaTime) {
		if (Input.GetMouseButtonDown (0)) {
			_clickFlag = true;
		}
	}
}
