/*
 * A WaveStream that decodes an entire WAV stream into a byte array once, in the constructor, and
 * then serves every Read from memory. Rewinding through Init or the Position setter lets one sound
 * play again without reading its resource again.
 */
using System;
using System.Linq;
using NAudio.Wave;

namespace GigaShooter.Sound
{
    class CachedWaveStream : WaveStream
{
    private byte[] data;
    private WaveFormat format;
	private int length;
	private int position;
    public CachedWaveStream(System.IO.Stream stream)
    {
		WaveFileReader reader = new WaveFileReader(stream);
		this.format = reader.WaveFormat;
		this.length = (int)reader.Length;
		this.data = new byte[this.length];
		int count = 0;
		while(count < this.data.Length) {
			// The loop repeats until the buffer is full, because a single Read may return fewer
			// bytes than requested.
			count += reader.Read(this.data, count, this.data.Length - count);
		}
		this.position = 0;
    }
	public void Init() {
		this.position = 0;
	}
    public override WaveFormat WaveFormat
    {
        get { return this.format; }
    }

    public override long Position
    {
        get { 
			return this.position; 
		}
		set {
			this.position = (int)value;
		}
    }
    public override long Length
    {
        get { return this.length; }
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
		// The request is clamped to the bytes that remain, and at the end Read returns 0. For
		// example, with length 1000, position 900 and a request of 256, count becomes 100.
		if (count > this.length - this.position) {
			count = Math.Max(0, this.length - this.position);
		}
		Array.Copy(this.data, this.position, buffer, offset, count);
		this.position += count;
        return count;
    }
}
}
