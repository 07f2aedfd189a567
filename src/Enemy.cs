/*
 * Holds one spawned enemy: its spawn point, time window and a per-cell alive grid copied from its
 * EnemyType. Its position is the spawn point plus the type's offset at the elapsed time, and it
 * counts as alive only inside its lifetime while some cell survives. Destroy clears a cell both in
 * the grid and in a private copy of the sprite, so damage shows when drawn.
 */
using System;
using System.Drawing;

namespace GigaShooter
{
	class Enemy
	{
		private int x;
		private int y;
		private int width;
		private int height;
		private Boolean[,] alivess;
		private Boolean beaten;
		private double startTimeSec;
		private EnemyType type;
		private Graphics g;
		private Image img;

		public Enemy( int x, int y, double startTimeSec, EnemyType type )
		{
			this.x = x;
			this.y = y;
			this.startTimeSec = startTimeSec;
			this.type = type;
			this.width = type.GetWidth();
			this.height = type.GetHeight();
			// A private copy, since the type's grid is shared by every enemy of that type and must
			// stay intact.
			this.alivess = new Boolean[this.width, this.height];
			Boolean[,] defaultAlivess = type.GetDefaultAlive();
			for( int i = 0; i < this.width; i++ )
			{
				for( int j = 0; j < this.height; j++ )
				{
					this.alivess[i, j] = defaultAlivess[i, j];
				}
			}
			this.beaten = false;

			Image imgSrc = type.GetImage();
			// Drawing the shared image into an own bitmap lets Destroy erase cells without
			// touching other enemies of the type.
			this.img = new Bitmap( imgSrc.Width, imgSrc.Height );
			this.g = Graphics.FromImage( this.img );
			this.g.DrawImage( imgSrc, 0, 0, imgSrc.Width, imgSrc.Height );
		}

		public Boolean IsAlive( double timeSec )
		{
			if( beaten )
			{
				return false;
			}
			// Before the start time, or from start plus lifetime on, the enemy is not alive but
			// not beaten either.
			if( timeSec < (startTimeSec) || timeSec >= (startTimeSec + type.GetLifeTimeSec()) )
			{
				return false;
			}
			for( int i = 0; i < width; i++ )
			{
				for( int j = 0; j < height; j++ )
				{
					if( alivess[i, j] )
					{
						return true;
					}
				}
			}
			// Latched: once every cell is gone the enemy stays beaten, which IsBeaten reports so
			// the score is awarded.
			beaten = true;
			return false;
		}

		public Boolean IsAlive( int i, int j )
		{
			return alivess[i, j];
		}

		public Boolean IsBeaten() {
			return beaten;
		}

		public int GetScore()
		{
			return type.GetScore();
		}

		public Point GetXy( double timeSec )
		{
			if( !IsAlive( timeSec ) )
			{
				return new Point();
			}
			Point p = type.dxy( timeSec - startTimeSec );
			return new Point( this.x + p.X, this.y + p.Y );
		}

		public Boolean IsBulletProof( double timeSec )
		{
			return type.IsBulletProof( timeSec - startTimeSec );
		}

		public Boolean IsHard()
		{
			return type.IsHard();
		}

		public int GetWidth()
		{
			return width;
		}

		public int GetHeight()
		{
			return height;
		}

		public Image GetImg()
		{
			return img;
		}

		public void Destroy( int i, int j )
		{
			alivess[i, j] = false;
			// For a 32-pixel unit, cell (2, 1) clears pixels 64 to 95 across and 32 to 63 down to
			// transparent.
			Rectangle rect = new Rectangle( i * Program.UNIT, j * Program.UNIT, Program.UNIT, Program.UNIT );
			g.SetClip( rect );
			g.Clear( Color.Transparent );
			g.ResetClip();
		}
	}
}
