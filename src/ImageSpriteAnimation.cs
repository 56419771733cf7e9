/*
 * Steps an Image's override sprite through the list using real time, pausing at zero time scale
 * unless that is ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class ImageSpriteAnimation : MonoBehaviour
{
	public int FrameRate;
	public bool loop;
	public bool IgnoreTimeScale;
	public List<Sprite> Sprites = new List<Sprite>();

	bool play;

	Image _img;

	Image img
	{
		get
		{
			if(_img == null)
			{
				_img = GetComponent<Image>();
			}
			return _img;
		}
	}

	void Update()
	{
		if(loop)
		{
			play = true;
		}
		if ((!IgnoreTimeScale && Time.timeScale == 0) || !play)
			return;
		if (Sprites.Count == 0)
		{
			Debug.LogError("Sprite list is empty!");
			return;
		}
		// Real time since startup sets the frame: 2.5 s at 10 fps gives 25, and 25 % 4 sprites
		// gives 1.
		int frame = (int) (Time.realtimeSinceStartup * FrameRate);
		frame = frame % Sprites.Count;
		img.overrideSprite = Sprites[frame];
		// Without loop, playback halts once the last sprite shows.
		if(frame == Sprites.Count -1 && !loop)
		{
			play = false;
		}
	}
}
