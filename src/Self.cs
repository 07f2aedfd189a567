/*
 * Models the player's ship as its embedded image split into a grid of Program.UNIT-square cells,
 * where a cell is alive if any pixel in it has nonzero alpha. Destroy erases a cell from both the
 * grid and the image, then trims the pixel bounds, so Move lets the ship slide until only its
 * remaining cells touch the window edge. SetAlive derives overall life from the grid, and CanFire
 * checks the cells behind the two gun points from GetBulletPositions.
 */
using System;

using System.Reflection;
using System.Drawing;
using System.Windows.Forms;

namespace GigaShooter
{
    class Self
    {
        int defaultX, defaultY;
        int x, y;
        Image img;
        Graphics g;
        int width, height;
        /// <summary>
        /// Indexed [column, row] in cells; a cell stays true until Destroy clears it.
        /// </summary>
        bool[,] alivess;
        bool alive;
        /// <summary>
        /// Pixel offsets from x and y of the still-live region; maxW starts at the image width
        /// rounded down to a UNIT multiple, e.g. 330 with UNIT 16 gives 320.
        /// </summary>
        int minW, maxW, minH, maxH;
        int score;
        /// <summary>
        /// Score at the start of the current stage, which CancelStore restores.
        /// </summary>
        int stageScore;

        public Self(int X, int Y)
        {
            defaultX = X;
            defaultY = Y;
            InitStage();
            Recover();
            score = 0;
            alive = true;
        }

        /// <summary>
        /// Reloading the image rebuilds the grid and bounds, which undoes all damage done by
        /// Destroy.
        /// </summary>
        public void Recover()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            System.IO.Stream st = asm.GetManifestResourceStream("GigaShooter.Images.self.png");
            img = Image.FromStream(st);

            Bitmap btm = new Bitmap(img);
            // Ceiling gives a partial trailing cell its own grid slot.
            width = (int)Math.Ceiling((double)img.Width / Program.UNIT);
            height = (int)Math.Ceiling((double)img.Height / Program.UNIT);

            minW = 0;
            maxW = img.Width - img.Width % Program.UNIT;
            minH = 0;
            maxH = img.Height - img.Height % Program.UNIT;

            alivess = new bool[width, height];
            for (int i = 0; i < width; i++)
                for (int j = 0; j < height; j++)
                {
                    alivess[i, j] = false;
                    // The scan stops at the first opaque pixel, and the image-size limits clip
                    // partial edge cells.
                    for (int k = i * Program.UNIT; k < (i + 1) * Program.UNIT && k < img.Width && !alivess[i, j]; k++)
                        for (int m = j * Program.UNIT; m < (j + 1) * Program.UNIT && m < img.Height && !alivess[i, j]; m++)
                            if (btm.GetPixel(k, m).A > 0)
                                alivess[i, j] = true;
                }
            btm.Dispose();

            // g draws onto img itself, so Destroy's erasing shows in the image GetImg returns.
            g = Graphics.FromImage(img);

            alive = true;
        }

        public void InitStage()
        {
            x = defaultX;
            y = defaultY;
            stageScore = score;
        }

        public void Move(int dx, int dy)
        {
            // A step is taken only if the live region stays inside the window; otherwise it is
            // dropped, not shortened.
            if ((dx < 0 && x + dx + minW >= 0) || (dx > 0 && x + dx + maxW <= Program.WINDOW_WIDTH))
                x += dx;
            if ((dy < 0 && y + dy + minH >= 0) || (dy > 0 && y + dy + maxH <= Program.WINDOW_HEIGHT))
                y += dy;
        }

        public int GetX()
        {
            return x;
        }

        public int GetY()
        {
            return y;
        }

        public bool IsAlive(int sx, int sy)
        {
            return alivess[sx, sy];
        }

        public bool IsAlive()
        {
            return alive;
        }

        /// <summary>
        /// Alive becomes false only once every cell is destroyed.
        /// </summary>
        public void SetAlive()
        {
            for (int i = 0; i < width; i++)
                for (int j = 0; j < height; j++)
                    if (alivess[i, j])
                    {
                        alive = true;
                        return;
                    }
            alive = false;
        }

        public void CancelStore()
        {
            score = stageScore;
        }

        /// <summary>
        /// Checks the cells under each gun's fixed pixel area, which matches the offsets in
        /// GetBulletPositions; any index other than 0 or 1 returns false.
        /// </summary>
        public bool CanFire(int bulletIdx)
        {
            if (bulletIdx == 0)
            {
                for (int w = 304; w < 320; w += Program.UNIT)
                {
                    for (int h = 96; h < 128; h += Program.UNIT)
                    {
                        if (alivess[w / Program.UNIT, h / Program.UNIT])
                            return true;
                    }
                }
            }
            else if (bulletIdx == 1)
            {
                for (int w = 304; w < 320; w += Program.UNIT)
                {
                    for (int h = 192; h < 224; h += Program.UNIT)
                    {
                        if (alivess[w / Program.UNIT, h / Program.UNIT])
                            return true;
                    }
                }
            }

            return false;
        }

        public void Destroy(int i, int j)
        {
            alivess[i, j] = false;
            Rectangle rect = new Rectangle(i * Program.UNIT, j * Program.UNIT, Program.UNIT, Program.UNIT);
            // The clip confines Clear to this one cell.
            g.SetClip(rect);
            g.Clear(Color.Transparent);
            g.ResetClip();

            // A bound moves only if the destroyed cell lies on the current edge, then keeps moving
            // inward past empty columns or rows. For example, with UNIT 16, columns 0 and 1 empty
            // and minW 0, minW becomes 32. The min/max check stops the bounds from crossing.
            for (int k = i; minW == k * Program.UNIT && minW < maxW && CheckCol(k); k++)
            {
                minW += Program.UNIT;
            }
            for (int k = i; maxW == (k + 1) * Program.UNIT && minW < maxW && CheckCol(k); k--)
            {
                maxW -= Program.UNIT;
            }
            for (int k = j; minH == k * Program.UNIT && minH < maxH && CheckRow(k); k++)
            {
                minH += Program.UNIT;
            }
            for (int k = j; maxH == (k + 1) * Program.UNIT && minH < maxH && CheckRow(k); k--)
            {
                maxH -= Program.UNIT;
            }
        }

        /// <summary>
        /// True when no cell in column i is alive; CheckRow does the same for a row.
        /// </summary>
        private bool CheckCol(int i)
        {
            for (int j = 0; j < height; j++)
                if (alivess[i,j])
                    return false;
            return true;
        }

        private bool CheckRow(int i)
        {
            for (int j = 0; j < width; j++)
                if (alivess[j, i])
                    return false;
            return true;
        }

        public int GetWidth()
        {
            return width;
        }

        public int GetHeight()
        {
            return height;
        }

        public int GetImgWidth()
        {
            return img.Width;
        }

        public int GetImgHeight()
        {
            return img.Height;
        }

        public Image GetImg()
        {
            return img;
        }

        /// <summary>
        /// The two muzzle points sit at fixed offsets from the ship's top-left corner.
        /// </summary>
        public Point[] GetBulletPositions()
        {
            Point[] btm = new Point[2];
            btm[0] = new Point(x + 304, y + 96);
            btm[1] = new Point(x + 304, y + 192);
            return btm;
        }

        public void AddScore(int s)
        {
            score += s;
        }

        public int GetScore()
        {
            return score;
        }
    }
}
