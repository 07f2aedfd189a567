/*
 * Checks stage timing: when a caption shows, when a stage counts as cleared, and how the four
 * stages follow one another.
 */
using Xunit;

namespace GigaShooter.Tests
{
	public class StageTests
	{
		[Fact]
		public void CaptionShowsOnlyFromItsStartForItsDuration()
		{
			// Stage 1's title caption starts at 3 s and lasts 4 s.
			TextMsg caption = new CharacterManager( 864, 480 ).GetMsgList()[0];
			// Visible from 3.0 up to but not including 7.0.
			Assert.False( caption.IsVisible( 2.9 ) );
			Assert.True( caption.IsVisible( 3.0 ) );
			Assert.True( caption.IsVisible( 6.9 ) );
			Assert.False( caption.IsVisible( 7.0 ) );
		}

		[Fact]
		public void StageClearsWhenItsBossIsBeatenAndFourStagesRunInTurn()
		{
			CharacterManager charMgr = new CharacterManager( 864, 480 );
			Enemy first = charMgr.GetEnemyList()[0];
			first.Destroy( 0, 0 );
			charMgr.NewStage();
			// NewStage rebuilds the enemy list, so the cell destroyed above is whole again.
			Assert.True( charMgr.GetEnemyList()[0].IsAlive( 0, 0 ) );

			// Every enemy loses all its cells; those alive at 95 s, the boss among them, are beaten.
			foreach( Enemy enemy in charMgr.GetEnemyList() )
			{
				for( int i = 0; i < enemy.GetWidth(); i++ )
				{
					for( int j = 0; j < enemy.GetHeight(); j++ )
					{
						enemy.Destroy( i, j );
					}
				}
			}
			// Losing all cells does not clear the stage by itself; IsCleared turns true only after
			// the IsAlive calls below.
			Assert.False( charMgr.IsCleared() );
			foreach( Enemy enemy in charMgr.GetEnemyList() )
			{
				enemy.IsAlive( 95 );
			}
			Assert.True( charMgr.IsCleared() );

			for( int stage = 2; stage <= 4; stage++ )
			{
				Assert.True( charMgr.NextStage() );
				charMgr.NewStage();
				Assert.Equal( stage, charMgr.GetStage() );
				Assert.StartsWith( "STAGE " + stage + " ", charMgr.GetMsgList()[0].GetMsg() );
				Assert.False( charMgr.IsCleared() );
			}
			// After stage 4, NextStage returns false, so there is no fifth stage.
			Assert.False( charMgr.NextStage() );
		}
	}
}
