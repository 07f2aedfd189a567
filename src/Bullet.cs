/*
 * Models one player shot that flies right at constant speed from where it was fired. Its position
 * is recomputed from elapsed time on each GetXy call rather than stepped per frame. It stops being
 * alive once that position reaches the window's right edge or Destroy is called.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace GigaShooter
{
	class Bullet
	{
		public const int BULLET_NUM = 50;

		private const double SPEED = 560;

		private static Image imgSrc;

		private int startX;
		private int startY;
		private int x;
		private int y;
		private int width;
		private int height;
		private Image img;
		private double startTimeSec;
		private bool alive;

		public Bullet( int x, int y, double startTimeSec )
		{
			this.startX = x;
			this.startY = y;
			this.x = x;
			this.y = y;
			// Only the first bullet loads the embedded image; every later bullet reuses the static
			// copy.
			if( imgSrc == null )
			{
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				Stream myStream = myAssembly.GetManifestResourceStream("GigaShooter.Images.bullet.png");
				imgSrc = Image.FromStream( myStream );
			}
			this.img = imgSrc;
			this.width = img.Width;
			this.height = img.Height;
			this.startTimeSec = startTimeSec;
			this.alive = true;
		}

		public bool IsAlive()
		{
			if( !alive )
			{
				return false;
			}
			// x changes only in GetXy, so this check uses the last computed position.
			if( x >= Program.WINDOW_WIDTH )
			{
				alive = false;
			}
			return alive;
		}

		public Point GetXy( double timeSec )
		{
			if( !IsAlive() )
			{
				return new Point();
			}
			// Example: fired at x 100 at 2.0 s, at 2.5 s x is 100 + 560 * 0.5 = 380.
			x = startX + (int)(SPEED * (timeSec - startTimeSec));
			return new Point( x, y );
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

		public void Destroy()
		{
			alive = false;
		}
	}
}
