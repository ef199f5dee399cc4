// Stands in for the sound output device (NAudio's WaveOutEvent, which needs winmm.dll): it takes the
// provider's bytes at the wave format's average byte rate, in real time, and makes no sound.

using System;
using System.Diagnostics;
using System.Threading;

namespace NAudio.Wave
{
	/// <summary>
	/// Plays a wave provider on a background thread. PlaybackStopped is raised when the provider has no
	/// more bytes or after Stop, on the synchronization context of the creating thread where it has one.
	/// </summary>
	public class WaveOutEvent : IDisposable
	{
		private readonly SynchronizationContext _context = SynchronizationContext.Current;
		private IWaveProvider _provider;
		private volatile bool _stopRequested;

		public event EventHandler<StoppedEventArgs> PlaybackStopped;

		public PlaybackState PlaybackState { get; private set; } = PlaybackState.Stopped;

		public void Init(IWaveProvider waveProvider)
		{
			_provider = waveProvider;
		}

		public void Play()
		{
			if (_provider == null || PlaybackState == PlaybackState.Playing)
			{
				return;
			}

			_stopRequested = false;
			PlaybackState = PlaybackState.Playing;
			new Thread(PlaybackThread) { IsBackground = true, Name = "WaveOutEvent" }.Start();
		}

		public void Stop()
		{
			_stopRequested = true;
		}

		public void Dispose()
		{
			Stop();
		}

		/// <summary>
		/// Reads a tenth of a second at a time and waits until the bytes taken so far have had their
		/// playing time.
		/// </summary>
		private void PlaybackThread()
		{
			Exception exception = null;

			try
			{
				WaveFormat format = _provider.WaveFormat;
				int blockAlign = Math.Max(1, format.BlockAlign);
				byte[] buffer = new byte[Math.Max(blockAlign, format.AverageBytesPerSecond / 10 / blockAlign * blockAlign)];
				long played = 0;
				Stopwatch clock = Stopwatch.StartNew();
				int count;

				while (!_stopRequested && (count = _provider.Read(buffer, 0, buffer.Length)) > 0)
				{
					played += count;
					long due = played * 1000 / format.AverageBytesPerSecond - clock.ElapsedMilliseconds;

					if (due > 0)
					{
						Thread.Sleep((int)due);
					}
				}
			}
			catch (Exception e)
			{
				exception = e;
			}

			PlaybackState = PlaybackState.Stopped;
			StoppedEventArgs args = new StoppedEventArgs(exception);

			if (_context == null)
			{
				PlaybackStopped?.Invoke(this, args);
			}
			else
			{
				_context.Post(state => PlaybackStopped?.Invoke(this, args), null);
			}
		}
	}
}
