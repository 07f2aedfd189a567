using System.Drawing;
using System.Linq;
using GigaShooter.Sound;
using Xunit;

namespace GigaShooter.Tests
{
	public class ShipTests
	{
		private static int LiveBullets( CharacterManager charMgr )
		{
			return charMgr.GetBullets().Count( b => b != null && b.IsAlive() );
		}

		[Fact]
		public void MoveStepsAndDropsAStepThatLeavesTheArea()
		{
			Self self = new CharacterManager( 864, 480 ).GetSelf();
			self.Move( 8, 0 );
			self.Move( 0, -8 );
			Assert.Equal( new Point( 40, 72 ), new Point( self.GetX(), self.GetY() ) );

			// The 320x224 ship may reach y 262; from 256 the step to 264 is dropped, not clamped.
			for( int i = 0; i < 30; i++ )
			{
				self.Move( -8, 8 );
			}
			Assert.Equal( new Point( 0, 256 ), new Point( self.GetX(), self.GetY() ) );

			// With the left column shot away, the ship slides that empty column past the edge.
			for( int j = 0; j < self.GetHeight(); j++ )
			{
				self.Destroy( 0, j );
			}
			for( int i = 0; i < 5; i++ )
			{
				self.Move( -8, 0 );
			}
			Assert.Equal( -16, self.GetX() );
		}

		[Fact]
		public void FireShootsFromEachLiveGunAtMostEveryEightHundredthsOfASecond()
		{
			CharacterManager charMgr = new CharacterManager( 864, 480 );
			SoundManager soundMgr = new SoundManager();
			Point[] guns = charMgr.GetSelf().GetBulletPositions();
			charMgr.NewBullet( 1.0, soundMgr );
			Assert.Equal( guns, charMgr.GetBullets().Where( b => b != null ).Select( b => b.GetXy( 1.0 ) ).ToArray() );
			charMgr.NewBullet( 1.05, soundMgr );
			Assert.Equal( 2, LiveBullets( charMgr ) );

			// Gun 0 is shot away: the next volley has one bullet, and once the ship recovers,
			// a full volley keeps every bullet still in flight.
			charMgr.GetSelf().Destroy( 19, 6 );
			charMgr.GetSelf().Destroy( 19, 7 );
			charMgr.NewBullet( 1.1, soundMgr );
			Assert.Equal( 3, LiveBullets( charMgr ) );
			charMgr.GetSelf().Recover();
			charMgr.NewBullet( 1.2, soundMgr );
			Assert.Equal( 5, LiveBullets( charMgr ) );
		}

		[Fact]
		public void BulletMovesRightAndDiesFromTheRightEdge()
		{
			Bullet bullet = new Bullet( 807, 100, 2.0 );
			Assert.Equal( new Point( 863, 100 ), bullet.GetXy( 2.1 ) );
			Assert.True( bullet.IsAlive() );
			bullet = new Bullet( 808, 100, 2.0 );
			bullet.GetXy( 2.1 );
			Assert.False( bullet.IsAlive() );
		}

		[Fact]
		public void CollisionCostsBothCellsButNotAHardEnemysAndTheLastCellEndsTheShip()
		{
			CharacterManager charMgr = new CharacterManager( 864, 480 );
			SoundManager soundMgr = new SoundManager();
			Self self = charMgr.GetSelf();
			// Each 16-px cell of these 32x32 enemies lies on one cell of the ship at (32, 80).
			Enemy enemy = new Enemy( 112, 160, 0, EnemyImpls.STRAIGHT_SMALL );
			Enemy block = new Enemy( 240, 160, 0, EnemyImpls.BLOCK );
			charMgr.GetEnemyList().Clear();
			charMgr.GetEnemyList().Add( enemy );
			charMgr.GetEnemyList().Add( block );
			charMgr.DestroySelfAndEnemies( 0, soundMgr );
			Assert.False( self.IsAlive( 5, 5 ) || self.IsAlive( 6, 6 ) || self.IsAlive( 13, 5 ) || self.IsAlive( 14, 6 ) );
			Assert.True( self.IsAlive( 4, 5 ) && self.IsAlive( 7, 6 ) && self.IsAlive( 12, 5 ) );
			Assert.False( enemy.IsAlive( 0 ) );
			Assert.Equal( 0, self.GetScore() );
			Assert.True( block.IsAlive( 0, 0 ) && block.IsAlive( 1, 1 ) );
			Assert.True( self.IsAlive() );

			// All but cell (12, 5) is lost; 0.125 s on, the block has moved 16 px onto it.
			for( int i = 0; i < self.GetWidth(); i++ )
			{
				for( int j = 0; j < self.GetHeight(); j++ )
				{
					if( i != 12 || j != 5 )
					{
						self.Destroy( i, j );
					}
				}
			}
			charMgr.DestroySelfAndEnemies( 0.125, soundMgr );
			Assert.False( self.IsAlive() );
		}

		[Fact]
		public void PowerItemRestoresTheShipOnceAndMovesLeftUntilPastTheEdge()
		{
			CharacterManager charMgr = new CharacterManager( 864, 480 );
			SoundManager soundMgr = new SoundManager();
			Self self = charMgr.GetSelf();
			// 9.5 s after it starts the item is at (104, 160), over ship cells 4 to 6.
			Item item = new Item( Item.Type.Power, 0, 160 );
			charMgr.GetItemList().Clear();
			charMgr.GetItemList().Add( item );
			Assert.Equal( new Point( 784, 160 ), item.GetPoint( 1 ) );
			Assert.True( item.IsAlive( 11.1 ) );
			Assert.False( item.IsAlive( 11.3 ) );

			self.Destroy( 0, 0 );
			for( int i = 4; i < 7; i++ )
			{
				for( int j = 4; j < 7; j++ )
				{
					self.Destroy( i, j );
				}
			}
			// Over destroyed cells only, the item is not taken.
			charMgr.ProcessItem( 9.5, soundMgr );
			Assert.True( item.IsAlive( 9.5 ) );
			Assert.False( self.IsAlive( 0, 0 ) );

			self.Move( 16, 0 );
			charMgr.ProcessItem( 9.5, soundMgr );
			Assert.False( item.IsAlive( 9.5 ) );
			Assert.True( self.IsAlive( 0, 0 ) && self.IsAlive( 5, 5 ) );
		}

		[Fact]
		public void DestroyedShipLosesTheStageScoreAndRetriesWhole()
		{
			CharacterManager charMgr = new CharacterManager( 864, 480 );
			Self self = charMgr.GetSelf();
			self.AddScore( 300 );
			charMgr.NextStage();
			charMgr.NewStage();
			self.AddScore( 200 );
			self.Move( 8, 8 );
			for( int i = 0; i < self.GetWidth(); i++ )
			{
				for( int j = 0; j < self.GetHeight(); j++ )
				{
					self.Destroy( i, j );
				}
			}
			self.SetAlive();
			Assert.False( self.IsAlive() );

			self.CancelStore();
			Assert.Equal( 300, self.GetScore() );
			charMgr.NewStage();
			Assert.Equal( 2, charMgr.GetStage() );
			Assert.Equal( new Point( 32, 80 ), new Point( self.GetX(), self.GetY() ) );
			Assert.True( self.IsAlive() && self.IsAlive( 0, 0 ) && self.IsAlive( 19, 13 ) );
			Assert.Equal( 300, self.GetScore() );
		}
	}
}
