/*
 * Builds the whole of stage two by appending to the inherited enemyList, itemList and msgList and
 * by setting the inherited boss field. Every Enemy gets an x position, a y position, a timing
 * value and an EnemyImpls behaviour. The timing values rise through the stage: orange eyes at 10
 * to 19, yellow groups from 20 to 34, purple eyes from 36 to 58, two large yellow clusters at 65
 * and 70, and the boss at 85. All enemies except the boss start at Program.WINDOW_WIDTH or further
 * right.
 */
namespace GigaShooter.Stages
{
    class Stage02 : Stage
    {
        public Stage02()
        {
            // Shared start x for every enemy here. Offsets such as +100 or +32*k are added to it,
            // and the boss subtracts 250.
            var 出現位置X = Program.WINDOW_WIDTH;

            msgList.Add(new TextMsg(250, 200, "STAGE 2 合体", 3, 4));


            // Ten orange eyes whose timings run 10 to 19 in steps of one. Each literal is its own
            // index plus 9.0, so 01.0 + 9.0 = 10.0. Their heights 30*k jump around, e.g. 60, 240,
            // 120, 300.
            enemyList.Add(new Enemy(出現位置X, 30 * 2, 01.0 + 9.0, EnemyImpls.ORANGE_EYE));
            enemyList.Add(new Enemy(出現位置X, 30 * 8, 02.0 + 9.0, EnemyImpls.ORANGE_EYE));
            enemyList.Add(new Enemy(出現位置X, 30 * 4, 03.0 + 9.0, EnemyImpls.ORANGE_EYE));
            enemyList.Add(new Enemy(出現位置X, 30 * 10, 04.0 + 9.0, EnemyImpls.ORANGE_EYE));
            enemyList.Add(new Enemy(出現位置X, 30 * 14, 05.0 + 9.0, EnemyImpls.ORANGE_EYE));
            enemyList.Add(new Enemy(出現位置X, 30 * 3, 06.0 + 9.0, EnemyImpls.ORANGE_EYE));
            enemyList.Add(new Enemy(出現位置X, 30 * 11, 07.0 + 9.0, EnemyImpls.ORANGE_EYE));
            enemyList.Add(new Enemy(出現位置X, 30 * 15, 08.0 + 9.0, EnemyImpls.ORANGE_EYE));
            enemyList.Add(new Enemy(出現位置X, 30 * 1, 09.0 + 9.0, EnemyImpls.ORANGE_EYE));
            enemyList.Add(new Enemy(出現位置X, 30 * 6, 10.0 + 9.0, EnemyImpls.ORANGE_EYE));

            // Each of the eight loop passes puts a yellow eye and five YELLOW_BULLET_1 enemies
            // with arguments 0 to 0.8 at the same point and timing. That adds 48 enemies at
            // timings 20, 22, ..., 34. After the loop TIMING is 36, but it is overwritten with 65
            // before it is read again.
            var TIMING = 20.0;
            // The heights evaluate to 180, 60, 240, 480, 300, 420, 300, 0.
            foreach (var Y座標 in new int[] { 30 * 6, 30 * 2, 30 * 8, 32 * 15, 30 * 10, 30 * 14, 30 * 10, 0 })
            {
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_EYE));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0)));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0.2)));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0.4)));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0.6)));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0.8)));
                TIMING += 2.0;
            }

            // Purple eyes come in pairs at y = 0, the second one 100 px further right. Within a
            // pair the timings differ: 36 and 39, 42 and 44, then half a step apart from 46 on.
            // The exception is 48, where both appear together.
            enemyList.Add(new Enemy(出現位置X, 0, 37 - 1, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 0, 39 + 0, EnemyImpls.PURPLE_EYE));

            enemyList.Add(new Enemy(出現位置X, 0, 43 - 1, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 0, 44 + 0, EnemyImpls.PURPLE_EYE));

            enemyList.Add(new Enemy(出現位置X, 0, 46.0 + 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 0, 46.5 + 0.0, EnemyImpls.PURPLE_EYE));

            enemyList.Add(new Enemy(出現位置X, 0, 48.0 + 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 0, 48.0 + 0.0, EnemyImpls.PURPLE_EYE));

            enemyList.Add(new Enemy(出現位置X, 0, 50.0 + 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 0, 50.5 + 0.0, EnemyImpls.PURPLE_EYE));

            enemyList.Add(new Enemy(出現位置X, 0, 51.0 + 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 0, 51.5 + 0.0, EnemyImpls.PURPLE_EYE));

            enemyList.Add(new Enemy(出現位置X, 0, 52.0 + 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 0, 52.5 + 0.0, EnemyImpls.PURPLE_EYE));

            enemyList.Add(new Enemy(出現位置X, 0, 53.0 + 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 0, 53.5 + 0.0, EnemyImpls.PURPLE_EYE));

            enemyList.Add(new Enemy(出現位置X, 0, 54.0 + 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 0, 54.5 + 0.0, EnemyImpls.PURPLE_EYE));

            // Five purple eyes at timing 58 in a horizontal row, at x offsets 0, 32, 64, 96 and
            // 128.
            enemyList.Add(new Enemy(出現位置X, 0, 58 - 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 32 * 1, 0, 58 - 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 32 * 2, 0, 58 - 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 32 * 3, 0, 58 - 0.0, EnemyImpls.PURPLE_EYE));
            enemyList.Add(new Enemy(出現位置X + 32 * 4, 0, 58 - 0.0, EnemyImpls.PURPLE_EYE));

            // A 16-enemy cluster at x + 100, y = 240 (32*7+16), all with timing 65. It holds one
            // yellow eye plus five each of YELLOW_BULLET_1, _2 and _3 with arguments 0 to 0.8.
            TIMING = 65.0;
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0.2)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0.4)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0.6)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0.8)));

            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0.2)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0.4)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0.6)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0.8)));

            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0.2)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0.4)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0.6)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0.8)));

            // The 68 here is a literal, not derived from TIMING, so moving the clusters does not
            // move this item; 32*3+24 = 120.
            itemList.Add(new Item(Item.Type.Power, 68, 32 * 3 + 24));

            // Second cluster, identical to the first apart from timing 70.
            TIMING = 70.0;
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_EYE));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0.2)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0.4)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0.6)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING, EnemyImpls.YELLOW_BULLET_1(0.8)));

            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0.2)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0.4)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0.6)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_2(0.8)));

            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0.2)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0.4)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0.6)));
            enemyList.Add(new Enemy(出現位置X + 100, 32 * 7 + 16, TIMING + 0, EnemyImpls.YELLOW_BULLET_3(0.8)));


            // The 80 here and the boss's 85 are separate literals, so changing one does not shift
            // the other.
            msgList.Add(new TextMsg(450, 200, "＼ ボスですよ ／", 80, 4));

            // The image is read only to centre the boss vertically on y = 243. Its top is 243
            // minus half the image height, with integer division, so a 150-px-tall image gives 243
            // - 75 = 168. Unlike the other enemies, its x is 250 px left of WINDOW_WIDTH.
            var imgBOSS = EnemyImpls.SECOND_STAGE_BOSS.GetImage();
            boss = new Enemy(出現位置X - 250, 243 - imgBOSS.Height / 2, 85, EnemyImpls.SECOND_STAGE_BOSS);
            // The same instance is referenced by boss and held in enemyList.
            enemyList.Add(boss);
        }
    }
}
