/*
 * Declares the reusable enemy kinds and VTurn, one movement pattern. The static fields are single
 * EnemyType instances shared by every enemy using them, while the barrier and bullet kinds are
 * methods that build a new instance per call, each with its own phase.
 */
using System;
using System.Drawing;

namespace GigaShooter
{
	class EnemyImpls
	{
		/// <summary>
		/// VTurn arguments: image resource name, lifetime in seconds, score, seconds per leg,
		/// pixels per leg, and whether the second leg rises.
		/// </summary>
		public static EnemyType V_TURN_UP = new VTurn( "rabbit_white.png", 7, 100, 3, 250, true );
		public static EnemyType V_TURN_DOWN = new VTurn( "rabbit_white.png", 7, 100, 3, 250, false );
		public static EnemyType ZIGZAG = new Zigzag( "rabbit_pink.png", 10, 200, 0.5, 24 * 5 );
		public static EnemyType STRAIGHT_BIG = new Straight( "chick.png", 15, 400, 80d );
		public static EnemyType STRAIGHT_SMALL = new Straight( "chick_small.png", 8, 200, 80 * 1.6 );
		public static EnemyType STRAIGHT_SMALL_FAST = new Straight( "chick_small.png", 8, 300, 80 * 4 );
		public static EnemyType L_TURN_UP = new LTurn( "cat.png", 10, 500, 4, 400, true );
		public static EnemyType L_TURN_DOWN = new LTurn( "cat.png", 10, 500, 4, 400, false );
		public static EnemyType FIRST_STAGE_BOSS = new CosSin( "turtle.png", 99999999, 10000, 30, 2.8, 6, Program.WINDOW_WIDTH, 179, 10 );
		/// <summary>
		/// Each call builds a new type, which also reloads and rescans its image.
		/// </summary>
		public static EnemyType FIRST_STAGE_BOSS_BARRIER1( double phase ) { return new CosSinBarrier( "turtle_small.png", 99999999, 200, FIRST_STAGE_BOSS, 4, phase, 80 * 1.125 ); }
		public static EnemyType FIRST_STAGE_BOSS_BARRIER2( double phase ) { return new CosSinBarrier( "turtle_small.png", 99999999, 200, FIRST_STAGE_BOSS, 8, phase, 80 * 1.5625 ); }
		public static EnemyType ORANGE_EYE = new Straight( "eye_orange.png", 8, 100, 80 * 4 );
		public static EnemyType YELLOW_EYE = new Straight( "eye_yellow.png", 16, 100, 80 * 2 );
		public static EnemyType YELLOW_BULLET_1( double phase ) { return new CosSinBarrier( "eye_yellow_bullet.png", 16, 200, YELLOW_EYE, 8, phase, 80 * 0.8 ); }
		public static EnemyType YELLOW_BULLET_2( double phase ) { return new CosSinBarrier( "eye_yellow_bullet.png", 16, 200, YELLOW_EYE, 12, phase, 80 * 1.2 ); }
		public static EnemyType YELLOW_BULLET_3( double phase ) { return new CosSinBarrier( "eye_yellow_bullet.png", 16, 200, YELLOW_EYE, 16, phase, 80 * 1.6 ); }
		public static EnemyType PURPLE_EYE = new LTurn( "eye_purple.png", 20, 500, 6, 550, false );
		public static EnemyType SECOND_STAGE_BOSS = new CosSin( "mega_machine.png", 99999999, 5000, 40, 50, 7, 964, 243, 50 );
		public static EnemyType BLOCK = new Block( "block.png", 32, 0, 80 * 1.6 );
		public static EnemyType THIRD_STAGE_BOSS = new CosSin( "turtle_machine.png", 99999999, 30000, 40, 50, 7, 964, 243, 60 );
	}

	class VTurn : EnemyType
	{
		private double timeScaleSec;
		private int xyScale;
		private Boolean upper;

		public VTurn( String imgName, double lifeTimeSec, int score, double timeScaleSec, int xyScale, Boolean upper ) : base( imgName, lifeTimeSec, score )
		{
			this.timeScaleSec = timeScaleSec;
			this.xyScale = xyScale;
			this.upper = upper;
		}

		/// <summary>
		/// Moves xyScale pixels left over the first timeScaleSec seconds, then diagonally back
		/// right while moving the same distance vertically. For V_TURN_UP (3 s, 250 px): t 1.5
		/// gives (-125, 0), t 3 gives (-250, 0), t 4.5 gives (-125, -125).
		/// </summary>
		public override Point dxy( double timeSec )
		{
			if( timeSec < timeScaleSec )
			{
				return new Point( (int)(-xyScale * (timeSec / timeScaleSec)), 0 );
			}
			int px = (int)(-xyScale + xyScale * (timeSec - timeScaleSec) / timeScaleSec);
			int py = (int)(xyScale * (timeSec - timeScaleSec) / timeScaleSec);
			if( upper )
			{
				// Screen y grows downward, so negating makes the second leg rise. That leg is not
				// capped and runs until the lifetime ends: at 7 s the offset is (83, -333).
				py = -py;
			}
			return new Point( px, py );
		}
	}
}
