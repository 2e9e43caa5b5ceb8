/*
 * Audio event: the constructor takes only a kind string, so callers set MusicClipStr and isLoop
 * afterwards; until then they stay null and false.
 */
using NbLab.U3D.Event;

public class AudioEvent : CEvent
{
		public static readonly string PlayBGMusic ="AudioEvent.PlayBGMusic";
		public static readonly string PlayFXMusic ="AudioEvent.PlayFXMusic";
		public static readonly string PlayMoveMusic ="AudioEvent.PlayMoveMusic";

		public string MusicClipStr;
		public bool isLoop;
	
		public AudioEvent (string type) : base(type)
		{
		}
}
