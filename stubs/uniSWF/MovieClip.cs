// Stand-in for the uniSWF movie-clip plug-in (not the plug-in itself): a blank clip of 10 frames
// that plays one frame per Update and stops at its last frame.
using UnityEngine;

public class MovieClipBehaviour : MonoBehaviour
{
	public pumpkin.display.MovieClip movieClip;

	void Awake() { movieClip = new pumpkin.display.MovieClip(); }

	void Update() { movieClip.Advance(); }
}

namespace pumpkin.swf
{
	public class MovieClipPlayer
	{
		public int currentFrame = 1;
		const int totalFrames = 10;
		public bool isPlaying;

		public void play() { isPlaying = true; }
		public void stop() { isPlaying = false; }
		public void gotoAndStop(int frame) { currentFrame = frame; isPlaying = false; }

		internal void Advance()
		{
			if (!isPlaying) return;
			if (currentFrame < totalFrames) currentFrame++;
			if (currentFrame >= totalFrames) isPlaying = false;
		}
	}
}

namespace pumpkin.display
{
	public class MovieClip : pumpkin.swf.MovieClipPlayer { }
}

namespace pumpkin.display.raster
{
	public class TextureAtlas { }
}

namespace pumpkin.events
{
	public class CEvent { }
}
