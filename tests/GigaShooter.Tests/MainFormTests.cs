/*
 * Drives the shared MainForm instance through its key and mouse handlers directly, with no window
 * shown.
 */
using System.Windows.Forms;
using Xunit;

// The enemy kinds share their images, which GDI+ may not draw from two threads at once.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace GigaShooter.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void SpaceOnTheTitleStartsStageOne()
		{
			MainForm form = MainForm.getInstance();
			form.Form1_KeyDown( form, new KeyEventArgs( Keys.Space ) );
			Assert.Equal( -12.5, form.UpdateFormForTitle( 12.5 ) );
		}

		[Fact]
		public void DragWithTheLeftButtonMovesTheWindow()
		{
			MainForm form = MainForm.getInstance();
			form.Left = 100;
			form.Top = 50;
			form.Form1_MouseDown( form, new MouseEventArgs( MouseButtons.Left, 1, 10, 10, 0 ) );
			// A left-button drag from (10, 10) to (25, 40) shifts the window by (15, 30), to (115,
			// 80); a move with no button held leaves it there.
			form.Form1_MouseMove( form, new MouseEventArgs( MouseButtons.Left, 0, 25, 40, 0 ) );
			Assert.Equal( 115, form.Left );
			Assert.Equal( 80, form.Top );
			form.Form1_MouseMove( form, new MouseEventArgs( MouseButtons.None, 0, 60, 60, 0 ) );
			Assert.Equal( 115, form.Left );
			Assert.Equal( 80, form.Top );
		}
	}
}
