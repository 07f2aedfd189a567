/*
 * Builds stage three by filling the inherited enemyList, itemList and msgList and setting boss.
 * Apart from the boss it uses only ZIGZAG, BLOCK, STRAIGHT_SMALL_FAST and STRAIGHT_SMALL enemies.
 * The timings run from zigzag pairs at 8 to 13, through a fast burst at 16 to 19.6, closing block
 * walls at 25 and 45, zigzag sweeps at 30 and 33 and a 150-enemy grid at 40. The boss comes at 65,
 * followed by a full block column at 100. Vertical positions are mostly multiples of 32, and 454 -
 * 32*i mirrors blocks from the bottom.
 */
namespace GigaShooter.Stages
{
    class Stage03 : Stage
    {
        public Stage03()
        {
            var 出現位置X = Program.WINDOW_WIDTH;

            msgList.Add(new TextMsg(250, 200, "STAGE 3 ダイエット", 3, 4));


            // Zigzags at y = 80 (32*2+16), spaced 48 px apart in x and half a timing step apart.
            // The spacing uses integer math: 32*3/2 = 48 and 32*9/2 = 144. A block at y = 64 is
            // interleaved with them.
            enemyList.Add(new Enemy(出現位置X, 32 * 2 + 16, 8, EnemyImpls.ZIGZAG));
            enemyList.Add(new Enemy(出現位置X + 32 * 3 / 2, 32 * 2 + 16, 8.5, EnemyImpls.ZIGZAG));

            enemyList.Add(new Enemy(出現位置X, 32 * 2, 9, EnemyImpls.BLOCK));

            enemyList.Add(new Enemy(出現位置X + 32 * 3, 32 * 2 + 16, 9, EnemyImpls.ZIGZAG));
            enemyList.Add(new Enemy(出現位置X + 32 * 9 / 2, 32 * 2 + 16, 9.5, EnemyImpls.ZIGZAG));
            enemyList.Add(new Enemy(出現位置X + 32 * 6, 32 * 2 + 16, 10, EnemyImpls.ZIGZAG));

            // The same pattern repeated lower at y = 284 (32*9-4), with its block at 316 and all
            // timings shifted by 3.
            enemyList.Add(new Enemy(出現位置X, 32 * 9 - 4, 11, EnemyImpls.ZIGZAG));
            enemyList.Add(new Enemy(出現位置X + 32 * 3 / 2, 32 * 9 - 4, 11.5, EnemyImpls.ZIGZAG));

            enemyList.Add(new Enemy(出現位置X, 32 * 10 - 4, 12, EnemyImpls.BLOCK));

            enemyList.Add(new Enemy(出現位置X + 32 * 3, 32 * 9 - 4, 12, EnemyImpls.ZIGZAG));
            enemyList.Add(new Enemy(出現位置X + 32 * 9 / 2, 32 * 9 - 4, 12.5, EnemyImpls.ZIGZAG));
            enemyList.Add(new Enemy(出現位置X + 32 * 6, 32 * 9 - 4, 13, EnemyImpls.ZIGZAG));

            // From 16 to 19.6 a fast straight enemy appears roughly every 0.3 at scattered
            // heights, with blocks at 16 and 18.
            enemyList.Add(new Enemy(出現位置X, 32 * 2, 16, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 2 + 16, 16, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 120, 16.3, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 330, 16.6, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 170, 17, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 390, 17.3, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 120, 17.6, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 32 * 10 - 4, 18, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 450, 18, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 390, 18.3, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 90, 18.6, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 220, 19, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 130, 19.3, EnemyImpls.STRAIGHT_SMALL_FAST));
            enemyList.Add(new Enemy(出現位置X, 150, 19.6, EnemyImpls.STRAIGHT_SMALL_FAST));

            itemList.Add(new Item(Item.Type.Power, 20, 120));

            // Two walls close in from top and bottom. Pass i puts blocks at y = 32*i and 454 -
            // 32*i, each twice and 0.25 apart. So i = 5 reaches y = 160 and 294 at timings 26.25
            // and 26.5, giving 24 blocks in all.
            for (int i = 0; i < 6; i++)
            {
                enemyList.Add(new Enemy(出現位置X, 32 * i, 25.0 + 0.25 * i, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 454 - 32 * i, 25.0 + 0.25 * i, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * i, 25.25 + 0.25 * i, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 454 - 32 * i, 25.25 + 0.25 * i, EnemyImpls.BLOCK));
            }

            // Fifteen zigzags sweep y = 0 to 448 at timings 30 to 33.5. They overlap the six
            // blocks placed from 30 to 32.5; the second sweep below starts at 33.
            for (int i = 0; i < 15; i++)
            {
                enemyList.Add(new Enemy(出現位置X, 32 * i, 30 + i * 0.25, EnemyImpls.ZIGZAG));
            }

            enemyList.Add(new Enemy(出現位置X, 32 * 1, 30, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 5, 30.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 9, 31, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 14, 31.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 11, 32, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 2, 32.5, EnemyImpls.BLOCK));


            for (int i = 0; i < 15; i++)
            {
                enemyList.Add(new Enemy(出現位置X, 32 * i, 33 + i * 0.25, EnemyImpls.ZIGZAG));
            }

            enemyList.Add(new Enemy(出現位置X, 32 * 10, 33, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 4, 33.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 12, 34, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 7, 34.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 8, 35, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 6, 35.5, EnemyImpls.BLOCK));


            // A 15-row by 10-step grid of 150 STRAIGHT_SMALL enemies at timings 40 to 42.25.
            for (int i = 0; i < 15; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    enemyList.Add(new Enemy(出現位置X, 32 * i, 40 + 0.25 * j, EnemyImpls.STRAIGHT_SMALL));
                }
            }

            // The closing walls again, this time with three blocks per row at 45, 45.25 and 45.5,
            // 36 in all.
            for (int i = 0; i < 6; i++)
            {
                enemyList.Add(new Enemy(出現位置X, 32 * (0 + i), 45, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 454 - 32 * i, 45, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * (0 + i), 45.25, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 454 - 32 * i, 45.25, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * (0 + i), 45.5, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 454 - 32 * i, 45.5, EnemyImpls.BLOCK));
            }

            itemList.Add(new Item(Item.Type.Power, 43, 32 * 7 + 3));

            msgList.Add(new TextMsg(450, 200, "＼ ボスですよ ／", 60, 4));

            var imgBOSS = EnemyImpls.THIRD_STAGE_BOSS.GetImage();
            boss = new Enemy(出現位置X - 250, 243 - imgBOSS.Height / 2, 65, EnemyImpls.THIRD_STAGE_BOSS);
            enemyList.Add(boss);

            // Thirty blocks covering rows 0 to 14 at timings 100 and 100.25, well after the boss's
            // 65.
            for (int i = 0; i < 15; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    enemyList.Add(new Enemy(出現位置X, 32 * i, 100 + 0.25 * j, EnemyImpls.BLOCK));
                }
            }
        }
    }
}
