/*
 * Renders the ending slide show for a given score and time into a window-sized bitmap and checks
 * its pixels: the background fading in, when the text is shown, and which scores change the title
 * line.
 */
using System.Drawing;
using GigaShooter.Slide;
using Xunit;

namespace GigaShooter.Tests
{
	public class SlideShowTests
	{
		private static Bitmap Draw( int score, double timeSec )
		{
			Bitmap bmp = new Bitmap( Program.WINDOW_WIDTH, Program.WINDOW_HEIGHT );
			using( Graphics g = Graphics.FromImage( bmp ) )
			{
				SlideShow.ENDING( score ).Update( g, timeSec );
			}
			return bmp;
		}

		/// <summary>
		/// Counts pixels in rows top to bottom - 1 whose red, green and blue all exceed 200, taken
		/// here as drawn text.
		/// </summary>
		private static int WhitePixels( Bitmap bmp, int top, int bottom )
		{
			int count = 0;
			for( int y = top; y < bottom; y++ )
			{
				for( int x = 0; x < bmp.Width; x++ )
				{
					Color c = bmp.GetPixel( x, y );
					if( c.R > 200 && c.G > 200 && c.B > 200 )
					{
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Joins every pixel's ARGB value in the rows, so two renders can be compared exactly as
		/// strings.
		/// </summary>
		private static string Band( Bitmap bmp, int top, int bottom )
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for( int y = top; y < bottom; y++ )
			{
				for( int x = 0; x < bmp.Width; x++ )
				{
					sb.Append( bmp.GetPixel( x, y ).ToArgb() ).Append( ',' );
				}
			}
			return sb.ToString();
		}

		[Fact]
		public void BackgroundCoversTheScreenAndFadesIn()
		{
			Bitmap forest = new Bitmap( typeof( Program ).Assembly.GetManifestResourceStream( "GigaShooter.Images.ending_forest_1.jpg" ) );
			Color mid = Draw( 0, 15 ).GetPixel( 860, 480 );
			Color early = Draw( 0, 0.5 ).GetPixel( 860, 480 );
			// Fully faded in at 15 s, the screen pixel equals the forest image's own pixel at the
			// same coordinates; at 0.5 s its channel sum is lower.
			Assert.Equal( forest.GetPixel( 860, 480 ), mid );
			Assert.True( early.R + early.G + early.B < mid.R + mid.G + mid.B );
		}

		[Fact]
		public void TextDrawsOnlyInsideItsWindow()
		{
			// No text before 3 s or at 11 s, some at 7 s.
			Assert.Equal( 0, WhitePixels( Draw( 0, 2.9 ), 0, Program.WINDOW_HEIGHT ) );
			Assert.True( WhitePixels( Draw( 0, 7 ), 0, Program.WINDOW_HEIGHT ) > 0 );
			Assert.Equal( 0, WhitePixels( Draw( 0, 11 ), 0, Program.WINDOW_HEIGHT ) );
		}

		[Fact]
		public void TitleChangesAtSeventyThousandAndAtOneHundredThousand()
		{
			// At 83 s the title line is drawn at y 260, below the score line at 220.
			string below = Band( Draw( 69999, 83 ), 256, 300 );
			string middle = Band( Draw( 70000, 83 ), 256, 300 );
			Assert.NotEqual( below, middle );
			Assert.Equal( middle, Band( Draw( 99999, 83 ), 256, 300 ) );
			string top = Band( Draw( 100000, 83 ), 256, 300 );
			Assert.NotEqual( middle, top );
			Assert.NotEqual( below, top );
		}
	}
}
