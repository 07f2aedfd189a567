using System.Windows.Forms;
using Xunit;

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
	}
}
