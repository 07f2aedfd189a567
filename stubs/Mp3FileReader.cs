// Stand-in for NAudio's Mp3FileReader, which decodes through Windows' ACM codec that Mono lacks.
// The decoding is handed on to the NLayer package's MpegFile, which gives IEEE float samples.
using System.IO;
using NLayer;

namespace NAudio.Wave
{
    class Mp3FileReader : WaveStream
    {
        private MpegFile mpegFile;
        private WaveFormat format;

        public Mp3FileReader(Stream stream)
        {
            this.mpegFile = new MpegFile(stream);
            this.format = WaveFormat.CreateIeeeFloatWaveFormat(mpegFile.SampleRate, mpegFile.Channels);
        }

        public override WaveFormat WaveFormat
        {
            get { return this.format; }
        }

        public override long Length
        {
            get { return this.mpegFile.Length; }
        }

        public override long Position
        {
            get { return this.mpegFile.Position; }
            set { this.mpegFile.Position = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return this.mpegFile.ReadSamples(buffer, offset, count);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.mpegFile.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
