/*
 * Builds the first stage's script in the constructor by filling lists and a boss field inherited
 * from Stage. It adds two messages, 94 ordinary enemies in nine groups, one power item and a boss
 * with 15 companion enemies. Each Enemy gets an x, a y, a third number and a behaviour from
 * EnemyImpls. The third numbers rise from 10.0 to 90.0 down the list, in step with the messages'
 * start seconds, and each group shares one behaviour.
 */
using System;

namespace GigaShooter.Stages {
    class Stage01 : Stage {
        /// <summary>
        /// The constructor only adds entries and does no other work, so the order and values below
        /// define the stage.
        /// </summary>
        public Stage01() {
            // Every enemy starts at x equal to the window width or beyond it, and later
            // constructors offset from this value rather than using fixed numbers.
            int x0 = Program.WINDOW_WIDTH;
            // Stage title at (250, 200), starting at second 3 for 4 seconds, so IsVisible is true
            // for 3 <= t < 7.
            msgList.Add(new TextMsg( 250, 200, "STAGE 1 ウサギとカメ", 3, 4) );

            // Five V_TURN_DOWN enemies at y 316 whose third number steps by 1.0 from 10.0 to 14.0.
            enemyList.Add(new Enemy( x0, 316, 10.0, EnemyImpls.V_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 316, 11.0, EnemyImpls.V_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 316, 12.0, EnemyImpls.V_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 316, 13.0, EnemyImpls.V_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 316, 14.0, EnemyImpls.V_TURN_DOWN ));

            // The same five-enemy pattern at y 120 with V_TURN_UP, numbered 17.0 to 21.0.
            enemyList.Add(new Enemy( x0, 120, 17.0, EnemyImpls.V_TURN_UP ));
            enemyList.Add(new Enemy( x0, 120, 18.0, EnemyImpls.V_TURN_UP ));
            enemyList.Add(new Enemy( x0, 120, 19.0, EnemyImpls.V_TURN_UP ));
            enemyList.Add(new Enemy( x0, 120, 20.0, EnemyImpls.V_TURN_UP ));
            enemyList.Add(new Enemy( x0, 120, 21.0, EnemyImpls.V_TURN_UP ));

            // A repeat of the first group at y 316, numbered 24.0 to 28.0.
            enemyList.Add(new Enemy( x0, 316, 24.0, EnemyImpls.V_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 316, 25.0, EnemyImpls.V_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 316, 26.0, EnemyImpls.V_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 316, 27.0, EnemyImpls.V_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 316, 28.0, EnemyImpls.V_TURN_DOWN ));

            // Ten ZIGZAG enemies in two rows of five, at y 80 and y 284. Each enemy in a row is 48
            // pixels further right and 0.5 later than the one before, e.g. the fifth is at x0 +
            // 192 with 34.0.
            enemyList.Add(new Enemy( x0, 80,    32.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0 + 48, 80,  32.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0 + 96, 80,  33.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0 + 144, 80, 33.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0 + 192, 80, 34.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0,     284, 35.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0 + 48, 284, 35.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0 + 96, 284, 36.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0 + 144, 284, 36.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0 + 192, 284, 37.0, EnemyImpls.ZIGZAG ));

            // Twenty ZIGZAG enemies at scattered heights, 0.5 apart from 40.0 to 49.5. Some
            // heights, such as 30 and 150, appear more than once.
            enemyList.Add(new Enemy( x0, 280, 40.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 30,  40.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 150, 41.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 450, 41.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 80, 42.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 210, 42.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 250, 43.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 150, 43.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 30,  44.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 320, 44.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 280, 45.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 30,  45.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 150, 46.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 450, 46.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 80, 47.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 210, 47.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 110, 48.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 300, 48.5, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 120, 49.0, EnemyImpls.ZIGZAG ));
            enemyList.Add(new Enemy( x0, 200, 49.5, EnemyImpls.ZIGZAG ));

            // Six STRAIGHT_BIG enemies at heights that are multiples of 32, from 32 to 384, spaced
            // 0.5 apart from 50.0 to 52.5.
            enemyList.Add(new Enemy( x0, 128, 50.0, EnemyImpls.STRAIGHT_BIG ));
            enemyList.Add(new Enemy( x0, 320, 50.5, EnemyImpls.STRAIGHT_BIG ));
            enemyList.Add(new Enemy( x0, 32,  51.0, EnemyImpls.STRAIGHT_BIG ));
            enemyList.Add(new Enemy( x0, 384, 51.5, EnemyImpls.STRAIGHT_BIG ));
            enemyList.Add(new Enemy( x0, 192, 52.0, EnemyImpls.STRAIGHT_BIG ));
            enemyList.Add(new Enemy( x0, 256, 52.5, EnemyImpls.STRAIGHT_BIG ));

            // Eighteen STRAIGHT_SMALL enemies added three at a time with the same third number,
            // one trio for each whole value from 55.0 to 60.0.
            enemyList.Add(new Enemy( x0, 280, 55.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 30,  55.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 150, 55.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 450, 56.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 80, 56.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 210, 56.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 250, 57.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 150, 57.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 30,  57.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 320, 58.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 280, 58.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 30,  58.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 150, 59.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 450, 59.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 80, 59.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 210, 60.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 110, 60.0, EnemyImpls.STRAIGHT_SMALL ));
            enemyList.Add(new Enemy( x0, 300, 60.0, EnemyImpls.STRAIGHT_SMALL ));

            // The power item's 61.0 falls between the last small wave (60.0) and the next group
            // (63.0). Its arguments come in a different order from Enemy's: type first, then the
            // numbers.
            itemList.Add(new Item(Item.Type.Power, 61.0, 120));

            // Five enemies numbered 63.0 to 67.0 that alternate between L_TURN_UP and L_TURN_DOWN,
            // at varied heights.
            enemyList.Add(new Enemy( x0, 180, 63.0, EnemyImpls.L_TURN_UP ));
            enemyList.Add(new Enemy( x0, 60, 64.0, EnemyImpls.L_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 120, 65.0, EnemyImpls.L_TURN_DOWN ));
            enemyList.Add(new Enemy( x0, 360, 66.0, EnemyImpls.L_TURN_UP ));
            enemyList.Add(new Enemy( x0, 240, 67.0, EnemyImpls.L_TURN_UP ));

            // Twenty STRAIGHT_SMALL_FAST enemies added in pairs that share a third number, one
            // pair for each whole value from 70.0 to 79.0.
            enemyList.Add(new Enemy( x0, 280, 70.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 20,  70.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 330, 71.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 70,  71.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 130, 72.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 190, 72.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 450, 73.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 390, 73.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 90,  74.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 120, 74.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 230, 75.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 50,  75.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 140, 76.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 200, 76.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 260, 77.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 150, 77.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 50,  78.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 350, 78.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 180, 79.0, EnemyImpls.STRAIGHT_SMALL_FAST ));
            enemyList.Add(new Enemy( x0, 430, 79.0, EnemyImpls.STRAIGHT_SMALL_FAST ));

            // Boss notice at (450, 200), visible for 85 <= t < 89, so it is gone before the boss
            // group's 90.0.
            msgList.Add(new TextMsg( 450, 200, "＼ ボスですよ ／", 85, 4 ) );

            // ボス 
            boss = (new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS ));
            // The boss object is stored in the boss field and also added to enemyList, so both
            // refer to the same instance.
            enemyList.Add(boss);
            // Five BARRIER1 companions share the boss's position and 90.0. Their parameters are
            // 0.0 to 0.8, spaced 0.2 apart.
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER1(0.0)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER1(0.2)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER1(0.4)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER1(0.6)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER1(0.8)));

            // Ten BARRIER2 companions with parameters 0.05 to 0.95, spaced 0.1 apart, each sitting
            // half a step off the 0.1 grid.
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.05)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.15)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.25)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.35)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.45)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.55)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.65)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.75)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.85)));
            enemyList.Add(new Enemy( x0, 179, 90.0, EnemyImpls.FIRST_STAGE_BOSS_BARRIER2(0.95)));
        }
    }
}
