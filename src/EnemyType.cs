/*
 * Base for enemy kinds: loads the named embedded image and derives a grid of UNIT-sized cells,
 * marking a cell alive when any of its pixels is not fully transparent. Subclasses supply motion
 * through dxy and may set hard or override IsBulletProof, and Enemy copies the grid and image per
 * instance.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace GigaShooter
{
	abstract class EnemyType
	{
		protected Image img;
		protected double lifeTimeSec;
		protected int score;
		private int width;
		private int height;
		private Boolean[,] defaultAlivess;
		protected Boolean hard;

		public EnemyType( String imgName, double lifeTimeSec, int score )
		{
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			Stream myStream = myAssembly.GetManifestResourceStream("GigaShooter.Images." + imgName);
			this.img = Image.FromStream( myStream );
			// A Bitmap copy is made to read pixels with GetPixel and is disposed once the scan
			// ends.
			Bitmap bmp = new Bitmap( this.img );
			// Partial cells count: a 40-pixel-wide image with a 32-pixel unit gives 2 columns.
			this.width = (int)Math.Ceiling( img.Width / (double)Program.UNIT );
			this.height = (int)Math.Ceiling( img.Height / (double)Program.UNIT );
			this.defaultAlivess = new Boolean[this.width, this.height];
			for( int i = 0; i < this.width; i++ )
			{
				for( int j = 0; j < this.height; j++ )
				{
					this.defaultAlivess[i, j] = false;
					// The bounds stop a partial last cell at the image edge, and a cell's scan
					// ends at its first visible pixel.
					for( int k = i * Program.UNIT; k < (i + 1) * Program.UNIT && k < this.img.Width && !this.defaultAlivess[i, j]; k++ )
					{
						for( int l = j * Program.UNIT; l < (j + 1) * Program.UNIT && l < this.img.Height && !this.defaultAlivess[i, j]; l++ )
						{
							if( bmp.GetPixel( k, l ).A > 0 )
							{
								this.defaultAlivess[i, j] = true;
							}
						}
					}
				}
			}
			bmp.Dispose();
			this.lifeTimeSec = lifeTimeSec;
			this.score = score;
			this.hard = false;
		}

		public int GetScore()
		{
			return score;
		}

		public Image GetImage()
		{
			return img;
		}

		public double GetLifeTimeSec()
		{
			return lifeTimeSec;
		}

		public int GetWidth()
		{
			return width;
		}

		public int GetHeight()
		{
			return height;
		}

		public virtual Boolean IsBulletProof( double timeSec )
		{
			return false;
		}

		public Boolean[,] GetDefaultAlive()
		{
			return defaultAlivess;
		}

		public Boolean IsHard()
		{
			return hard;
		}

		/// <summary>
		/// Offset in pixels from the spawn point after the given seconds since spawn.
		/// </summary>
		public abstract Point dxy( double timeSec );
	}
}
