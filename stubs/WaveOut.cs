// Stand-in for NAudio's WaveOut, the Windows winmm output device, which Mono cannot open.
// It keeps the playback state that SoundEntry reads and plays nothing.
namespace NAudio.Wave
{
    class WaveOut
    {
        public PlaybackState PlaybackState { get; private set; }

        public void Init(IWaveProvider waveProvider)
        {
            this.PlaybackState = PlaybackState.Stopped;
        }

        public void Play()
        {
            this.PlaybackState = PlaybackState.Playing;
        }

        public void Stop()
        {
            this.PlaybackState = PlaybackState.Stopped;
        }
    }
}
