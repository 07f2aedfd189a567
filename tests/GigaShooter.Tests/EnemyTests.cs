/*
 * Unit checks on enemies: the offset each enemy kind moves by for a given elapsed time, how an
 * Enemy turns its spawn point and start time into a position and a lifetime, and how
 * CharacterManager's volleys remove cells, score a kill once and leave hard or bullet-proof
 * enemies untouched. The hit tests follow one order of calls: clear the enemy list, add the test's
 * enemy, fire with NewBullet, then resolve hits with DestroyEnemies at a later time.
 */
using System.Drawing;
using GigaShooter.Sound;
using Xunit;

namespace GigaShooter.Tests
{
	public class EnemyTests
	{
		[Fact]
		public void EachKindMovesByItsPattern()
		{
			// dxy takes seconds since the enemy's start; these kinds hold at -125 x, and by 4.5 s
			// they have turned up or down.
			Assert.Equal( new Point( -125, 0 ), EnemyImpls.V_TURN_UP.dxy( 1.5 ) );
			Assert.Equal( new Point( -125, -125 ), EnemyImpls.V_TURN_UP.dxy( 4.5 ) );
			Assert.Equal( new Point( -125, 125 ), EnemyImpls.V_TURN_DOWN.dxy( 4.5 ) );

			// ZIGZAG moves x by -240 px per second while y climbs to 120 at 0.75 s, falls to 0 at
			// 1.75 s and climbs again.
			Assert.Equal( new Point( -60, 60 ), EnemyImpls.ZIGZAG.dxy( 0.25 ) );
			Assert.Equal( new Point( -120, 120 ), EnemyImpls.ZIGZAG.dxy( 0.75 ) );
			Assert.Equal( new Point( -180, 60 ), EnemyImpls.ZIGZAG.dxy( 1.25 ) );
			Assert.Equal( new Point( -240, 0 ), EnemyImpls.ZIGZAG.dxy( 1.75 ) );
			Assert.Equal( new Point( -300, 60 ), EnemyImpls.ZIGZAG.dxy( 2.25 ) );

			Assert.Equal( new Point( -120, 0 ), EnemyImpls.STRAIGHT_BIG.dxy( 1.5 ) );

			Assert.Equal( new Point( -200, 0 ), EnemyImpls.L_TURN_UP.dxy( 2 ) );
			Assert.Equal( new Point( -400, -200 ), EnemyImpls.L_TURN_UP.dxy( 6 ) );
			Assert.Equal( new Point( -400, 200 ), EnemyImpls.L_TURN_DOWN.dxy( 6 ) );

			Assert.Equal( new Point( 216, 0 ), EnemyImpls.FIRST_STAGE_BOSS.dxy( 0 ) );
			Assert.Equal( new Point( -226, 179 ), EnemyImpls.FIRST_STAGE_BOSS.dxy( 1.5 ) );

			// A 32x32 barrier circles the 128x96 boss's centre at radius 90.
			Assert.Equal( new Point( 354, 32 ), EnemyImpls.FIRST_STAGE_BOSS_BARRIER1( 0 ).dxy( 0 ) );
			// Worked: the boss's centre is (216 + 64, 0 + 48), so phase 0 puts the barrier's
			// corner at (280 + 90 - 16, 48 - 16) = (354, 32), and a quarter turn moves it below
			// the centre, to (280 - 16, 48 + 90 - 16) = (264, 122).
			Assert.Equal( new Point( 264, 122 ), EnemyImpls.FIRST_STAGE_BOSS_BARRIER1( 0.25 ).dxy( 0 ) );

			Assert.Equal( new Point( -64, 0 ), EnemyImpls.BLOCK.dxy( 0.5 ) );
		}

		[Fact]
		public void EnemyIsPlacedFromItsSpawnPointOnlyDuringItsLifetime()
		{
			Enemy enemy = new Enemy( 864, 316, 10.0, EnemyImpls.V_TURN_DOWN );
			// 11.5 s is 1.5 s after the start, so the spawn point shifts by (-125, 0): 864 - 125 =
			// 739; alive spans 10.0 up to but not including 17.0.
			Assert.Equal( new Point( 739, 316 ), enemy.GetXy( 11.5 ) );
			Assert.False( enemy.IsAlive( 9.9 ) );
			Assert.True( enemy.IsAlive( 10.0 ) );
			Assert.True( enemy.IsAlive( 16.9 ) );
			Assert.False( enemy.IsAlive( 17.0 ) );
			Assert.False( enemy.IsBeaten() );
		}

		[Fact]
		public void ShootingClearsTheHitCellAndTheLastHitScoresOnce()
		{
			CharacterManager charMgr = new CharacterManager( 864, 480 );
			SoundManager soundMgr = new SoundManager();
			// Gun 0 fires from (336, 176). At 1.25 s its bullet box (480..488) lies on cell 0 of
			// the enemy's top row (468..484); the bottom row is already gone.
			Enemy enemy = new Enemy( 500, 176, 1.0, EnemyImpls.STRAIGHT_SMALL );
			enemy.Destroy( 0, 1 );
			enemy.Destroy( 1, 1 );
			// Clearing drops the stage's own enemies, so only this one can take the bullets.
			charMgr.GetEnemyList().Clear();
			charMgr.GetEnemyList().Add( enemy );
			charMgr.NewBullet( 1.0, soundMgr );
			charMgr.DestroyEnemies( 1.25, soundMgr );
			// Only cell (0, 0) is hit, so the enemy lives on and nothing scores, while gun 1's
			// bullet misses and flies on.
			Assert.False( enemy.IsAlive( 0, 0 ) );
			Assert.True( enemy.IsAlive( 1, 0 ) );
			Assert.False( charMgr.GetBullets()[0].IsAlive() );
			Assert.True( charMgr.GetBullets()[1].IsAlive() );
			Assert.Equal( 0, charMgr.GetSelf().GetScore() );

			charMgr.NewBullet( 1.3, soundMgr );
			charMgr.DestroyEnemies( 1.5, soundMgr );
			Assert.True( enemy.IsBeaten() );
			Assert.Equal( 200, charMgr.GetSelf().GetScore() );
			charMgr.NewBullet( 1.4, soundMgr );
			charMgr.DestroyEnemies( 1.6, soundMgr );
			Assert.Equal( 200, charMgr.GetSelf().GetScore() );
		}

		[Fact]
		public void HardOrBulletProofEnemyTakesTheBulletWithoutDamage()
		{
			CharacterManager charMgr = new CharacterManager( 864, 480 );
			SoundManager soundMgr = new SoundManager();
			Enemy block = new Enemy( 500, 176, 1.0, EnemyImpls.BLOCK );
			// The boss starts at 1.35 s with its offset (216, 0), so it stands at (476, 176) then.
			Enemy boss = new Enemy( 260, 176, 1.35, EnemyImpls.FIRST_STAGE_BOSS );
			charMgr.GetEnemyList().Clear();
			charMgr.GetEnemyList().Add( block );
			charMgr.NewBullet( 1.0, soundMgr );
			charMgr.DestroyEnemies( 1.25, soundMgr );
			Assert.False( charMgr.GetBullets()[0].IsAlive() );
			Assert.True( block.IsAlive( 0, 0 ) );

			charMgr.GetEnemyList().Clear();
			charMgr.GetEnemyList().Add( boss );
			charMgr.NewBullet( 1.1, soundMgr );
			charMgr.DestroyEnemies( 1.35, soundMgr );
			// The first volley filled bullets 0 and 1, so bullet 2 is gun 0's shot at the boss.
			Assert.False( charMgr.GetBullets()[2].IsAlive() );
			Assert.True( boss.IsAlive( 0, 0 ) );
			// Proofing ends between 11.3 and 11.4 s, about 10 s after the boss's 1.35 s start.
			Assert.True( boss.IsBulletProof( 11.3 ) );
			Assert.False( boss.IsBulletProof( 11.4 ) );
		}
	}
}
