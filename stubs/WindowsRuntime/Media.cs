// Stand-in for Windows.Media.Core and Windows.Media.Playback of the Windows Runtime. The media
// player is a renderer that needs Windows: this one keeps the source it is given and plays
// nothing. Only the members that the project calls.
using System;

namespace Windows.Media.Core
{
	public sealed class MediaSource
	{
		private MediaSource(Uri uri) { Uri = uri; }
		public Uri Uri { get; }
		public static MediaSource CreateFromUri(Uri uri) => new MediaSource(uri);
	}
}

namespace Windows.Media.Playback
{
	public sealed class MediaPlayer : IDisposable
	{
		public bool AutoPlay { get; set; }
		public Windows.Media.Core.MediaSource Source { get; set; }
		public void Dispose() => Source = null;
	}
}
