/*
 * Builds stage four by filling the inherited enemyList, itemList and msgList and setting boss. It
 * lays out a corridor of BLOCK enemies on a 32-px grid of rows 0 to 14, with STRAIGHT_SMALL
 * enemies placed in the open rows. Most sections are nested loops where i picks the row (y = 32*i)
 * and j steps the timing by 0.25, with continue and if checks cutting the gaps. No dedicated boss
 * type is used: boss is a STRAIGHT_SMALL enemy at timing 80, surrounded by a ring of blocks. A
 * final 70-block wall follows at 92.
 */
namespace GigaShooter.Stages
{
    class Stage04 : Stage
    {
        public Stage04()
        {
            var 出現位置X = Program.WINDOW_WIDTH;

            msgList.Add(new TextMsg(250, 200, "STAGE 4 奥の細道", 3, 4));

            // Thirteen yellow eyes, each with five YELLOW_BULLET_1 enemies at arguments 0 to 0.8,
            // at timings 10 to 22 one step apart, 78 enemies in all.
            var TIMING = 10.0;
            foreach (var Y座標 in new int[] { 20, 60, 80, 120, 160, 200, 240, 280, 320, 360, 400, 440, 480 })
            {
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_EYE));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0)));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0.2)));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0.4)));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0.6)));
                enemyList.Add(new Enemy(出現位置X, Y座標, TIMING, EnemyImpls.YELLOW_BULLET_1(0.8)));
                TIMING += 1;
            }


            // A two-deep wall at 24.5 and 24.75 over every row except 6 and 9 (y = 192 and 288),
            // which are left open.
            for (int i = 0; i < 15; i++)
            {
                switch (i)
                {
                    case 6: case 9: continue;
                }
                enemyList.Add(new Enemy(出現位置X, 32 * i, 24.5, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * i, 24.75, EnemyImpls.BLOCK));
            }
            // Twenty steps from 25 to 29.75. Rows 5, 7, 8 and 10 get blocks, and rows 6 and 9 get
            // STRAIGHT_SMALL, the rows the previous wall left open.
            for (int i = 0; i < 20; i++)
            {
                enemyList.Add(new Enemy(出現位置X, 32 * 5, 25 + 0.25 * i, EnemyImpls.BLOCK));

                enemyList.Add(new Enemy(出現位置X, 32 * 6, 25 + 0.25 * i, EnemyImpls.STRAIGHT_SMALL));

                enemyList.Add(new Enemy(出現位置X, 32 * 7, 25 + 0.25 * i, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * 8, 25 + 0.25 * i, EnemyImpls.BLOCK));

                enemyList.Add(new Enemy(出現位置X, 32 * 9, 25 + 0.25 * i, EnemyImpls.STRAIGHT_SMALL));

                enemyList.Add(new Enemy(出現位置X, 32 * 10, 25 + 0.25 * i, EnemyImpls.BLOCK));
            }

            itemList.Add(new Item(Item.Type.Power, 28, 32 * 6));

            // Rows 5 to 10 are fully blocked for ten steps, 30 to 32.25, giving 60 blocks.
            for (int i = 0; i < 10; i++)
            {
                enemyList.Add(new Enemy(出現位置X, 32 * 5, 30 + 0.25 * i, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * 6, 30 + 0.25 * i, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * 7, 30 + 0.25 * i, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * 8, 30 + 0.25 * i, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * 9, 30 + 0.25 * i, EnemyImpls.BLOCK));
                enemyList.Add(new Enemy(出現位置X, 32 * 10, 30 + 0.25 * i, EnemyImpls.BLOCK));
            }

            // 300 STRAIGHT_SMALL enemies, all 15 rows for 20 steps from 35 to 39.75.
            for (int i = 0; i < 15; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    enemyList.Add(new Enemy(出現位置X, i * 32, 35 + j * 0.25, EnemyImpls.STRAIGHT_SMALL));
                }
            }

            itemList.Add(new Item(Item.Type.Power, 41, 32 * 6));

            // Row 8 stays empty, and rows 5 and 6 get STRAIGHT_SMALL for 22 steps, 45 to 50.25.
            // Every other row is blocked.
            for (int i = 0; i < 15; i++)
            {
                if (i == 8) continue;
                for (int j = 0; j < 22; j++)
                {
                    if (i == 5 || i == 6)
                        enemyList.Add(new Enemy(出現位置X, 32 * i, 45 + 0.25 * j, EnemyImpls.STRAIGHT_SMALL));
                    else
                        enemyList.Add(new Enemy(出現位置X, 32 * i, 45 + 0.25 * j, EnemyImpls.BLOCK));
                }
            }

            // From 50.5 to 51.75 only rows 5 and 6 (STRAIGHT_SMALL) and rows 9 to 14 (blocks) are
            // filled. Here the inner j picks the row while i steps the timing, the reverse of the
            // surrounding loops.
            for (int i = 0; i < 6; i++)
            {
                enemyList.Add(new Enemy(出現位置X, 32 * 5, 50.5 + i * 0.25, EnemyImpls.STRAIGHT_SMALL));
                enemyList.Add(new Enemy(出現位置X, 32 * 6, 50.5 + i * 0.25, EnemyImpls.STRAIGHT_SMALL));

                for (int j = 9; j < 15; j++)
                {
                    enemyList.Add(new Enemy(出現位置X, 32 * j, 50.5 + 0.25 * i, EnemyImpls.BLOCK));
                }
            }

            // 32 steps from 52 to 59.75. Row 3 is blocked only at 52 and 52.25 and then open. Rows
            // 5 and 6 hold STRAIGHT_SMALL only for j = 12 to 15 (55 to 55.75) and are empty
            // otherwise. All other rows are blocked throughout.
            for (int i = 0; i < 15; i++)
            {
                for (int j = 0; j < 32; j++)
                {
                    if (i == 3 && j >= 2) continue;
                    if (i == 5 || i == 6)
                    {
                        if (12 <= j && j < 16)
                            enemyList.Add(new Enemy(出現位置X, 32 * i, 52 + 0.25 * j, EnemyImpls.STRAIGHT_SMALL));
                    }
                    else
                        enemyList.Add(new Enemy(出現位置X, 32 * i, 52 + 0.25 * j, EnemyImpls.BLOCK));
                }
            }

            itemList.Add(new Item(Item.Type.Power, 55, 32 * 5));

            // Every row but 3 is blocked from 60 to 62.75, and row 3 gets two STRAIGHT_SMALL
            // enemies at 62.5 and 62.75.
            for (int i = 0; i < 15; i++)
            {
                if (i == 3) continue;
                for (int j = 0; j < 12; j++)
                {
                    enemyList.Add(new Enemy(出現位置X, 32 * i, 60 + 0.25 * j, EnemyImpls.BLOCK));
                }
            }
            enemyList.Add(new Enemy(出現位置X, 32 * 3, 62.5, EnemyImpls.STRAIGHT_SMALL));
            enemyList.Add(new Enemy(出現位置X, 32 * 3, 62.75, EnemyImpls.STRAIGHT_SMALL));

            // 240 STRAIGHT_SMALL enemies, 15 rows by 16 steps, 66 to 69.75.
            for (int i = 0; i < 15; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    enemyList.Add(new Enemy(出現位置X, i * 32, 66 + j * 0.25, EnemyImpls.STRAIGHT_SMALL));
                }
            }

            msgList.Add(new TextMsg(450, 200, "＼ ボスですよ ／", 73, 4));

            // Twenty blocks form a ring around row 8 (y = 256) at timing 80, widest on that row at
            // ±0.75. Rows 7 and 9 are left empty at 80, and row 8 is left empty from 79.75 to
            // 80.25. The boss below fills row 8 at 80.
            enemyList.Add(new Enemy(出現位置X, 32 * 5, 80.0, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 6, 80 - 0.25, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 6, 80.0, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 6, 80 + 0.25, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 7, 80 - 0.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 7, 80 - 0.25, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 7, 80 + 0.25, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 7, 80 + 0.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 8, 80 - 0.75, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 8, 80 - 0.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 8, 80 + 0.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 8, 80 + 0.75, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 9, 80 - 0.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 9, 80 - 0.25, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 9, 80 + 0.25, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 9, 80 + 0.5, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 10, 80 - 0.25, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 10, 80.0, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 10, 80 + 0.25, EnemyImpls.BLOCK));
            enemyList.Add(new Enemy(出現位置X, 32 * 11, 80.0, EnemyImpls.BLOCK));

            // The boss is an ordinary STRAIGHT_SMALL enemy, both stored in boss and added to
            // enemyList.
            boss = new Enemy(出現位置X, 32 * 8, 80, EnemyImpls.STRAIGHT_SMALL);
            enemyList.Add(boss);

            itemList.Add(new Item(Item.Type.Power, 78, 32 * 3));

            // i runs from -10 to 24, so the final 70-block wall at 92 and 92.25 spans y = -320 to
            // 768. That is beyond the rows 0 to 14 used elsewhere.
            for (int i = -10; i < 25; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    enemyList.Add(new Enemy(出現位置X, 32 * i, 92 + 0.25 * j, EnemyImpls.BLOCK));
                }
            }
        }
    }
}
