/*
 * Wraps one embedded sound resource, choosing a playback path by the ".wav" suffix. WAV data is
 * cached in memory through CachedWaveStream and played with a DirectSoundOut that is rebuilt on
 * every Play. Anything else is read with Mp3FileReader and played through a WaveOut. Play always
 * calls Stop first, so playing the same entry again restarts it instead of layering a second copy.
 */
using System;
using System.Reflection;
using System.IO;
using NAudio.Wave;

namespace GigaShooter.Sound
{
    class SoundEntry
    {
        // wavかどうか
        private bool wavFlag;

        // wav用
        private CachedWaveStream strm;
        private WaveChannel32 wc;
        private DirectSoundOut audioOutput;

        // mp3用
        private string resourceName;
        private Mp3FileReader mp3Reader;
        private WaveOut waveOut;

        public SoundEntry(string resource)
        {
            if (resource.EndsWith(".wav"))
            {
                wavFlag = true;
				Assembly asm = Assembly.GetExecutingAssembly();
				Stream s = asm.GetManifestResourceStream("GigaShooter.Sound." + resource);
				this.strm = new CachedWaveStream(s);
				this.wc = new WaveChannel32(strm);
				// With PadWithZeroes off, the channel's reads end when the data runs out, so
				// playback can finish instead of producing silence without end.
				this.wc.PadWithZeroes = false;
            }
            else
            {
                wavFlag = false;
                resourceName = "GigaShooter.Sound." + resource;
				Assembly asm = Assembly.GetExecutingAssembly();
				Stream s = asm.GetManifestResourceStream(this.resourceName);
                this.mp3Reader = new Mp3FileReader(s);
                this.waveOut = new WaveOut();
            }
        }

        public void Play()
		{
			this.Stop();
			if (this.wavFlag)
			{
				// The shared cached data is rewound, and a fresh channel wraps it, so every Play
				// starts the sound from its beginning.
				this.strm.Init();
				this.wc = new WaveChannel32(strm);
				this.wc.PadWithZeroes = false;
				// The previous output device is disposed before a new one is created for this
				// Play.
				if (this.audioOutput != null) {
					this.audioOutput.Dispose();
				}
                this.audioOutput = new DirectSoundOut();
                this.audioOutput.Init(wc);
                this.audioOutput.Play();
            }
			else
			{
				// Stop, called at the top of Play, always closes and nulls the MP3 reader. So this
				// branch runs on every Play, including the first, and reopens the resource from
				// its start.
				if (this.mp3Reader == null) {
					Assembly asm = Assembly.GetExecutingAssembly();
					Stream s = asm.GetManifestResourceStream(resourceName);
					this.mp3Reader = new Mp3FileReader(s);
				}
				this.waveOut.Init(mp3Reader);
                this.waveOut.Play();
            }
        }

        public void Stop()
        {
            if (wavFlag)
            {
                if (this.audioOutput != null
                    && this.audioOutput.PlaybackState != PlaybackState.Stopped)
                {
                    // 初回の演奏時は、Stop処理動かないはず。
                    this.audioOutput.Stop();
                }
            }
            else
            {
                if (this.waveOut != null
                     && this.waveOut.PlaybackState != PlaybackState.Stopped)
                {
                    // 初回の演奏時は、Stop処理動かないはず。
                    this.waveOut.Stop();
                }
                if (this.mp3Reader != null) {
					this.mp3Reader.Close();
				}
				this.mp3Reader = null;
            }
        }

		/// <summary>
		/// Unlike Stop, Close stops the outputs without checking their state and does not null the
		/// MP3 reader.
		/// </summary>
		public void Close() {
			if (wavFlag)
			{
				if (this.audioOutput != null)
				{
					this.audioOutput.Stop();
				}
			}
			else
			{
				if (this.waveOut != null)
				{
					this.waveOut.Stop();
				}
				if (this.mp3Reader != null) {
					this.mp3Reader.Close();
				}
			}
		}
    }
}
