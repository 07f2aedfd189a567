/*
 * Enemy movement patterns as EnemyType subclasses. Each dxy returns a pixel offset for a given
 * time in seconds. Straight and Block move left at a constant speed. Zigzag and LTurn are
 * piecewise-linear. CosSin follows a trigonometric path and is bullet-proof early on.
 * CosSinBarrier orbits the path of another EnemyType.
 */
using System;
using System.Drawing;

namespace GigaShooter
{
    class Zigzag : EnemyType
    {
        // 移動パターンのタイムスケール
        private double timeScaleSec;

        // 移動パターンのXY方向の動かす幅 
        private int xyScale;

        // コンストラクタ
        public Zigzag(string imgName, double lifeTimeSec, int score, double timeScaleSec, int xyScale)
            : base(imgName, lifeTimeSec, score) {
            this.timeScaleSec = timeScaleSec;
            this.xyScale = xyScale;
        }

        /// <summary>
        /// Zigzag repeats a cycle of length 4 * timeScaleSec: move diagonally left and down by
        /// xyScale, hold, move diagonally left and up back to y = 0, then hold. Each full cycle
        /// shifts x by -2 * xyScale.
        /// </summary>
        public override Point dxy(double timeSec) {
            int baseX = (int)Math.Floor(timeSec / (4 * timeScaleSec));
            // rest is the position within the current cycle, in [0, 4 * timeScaleSec). With
            // timeScaleSec = 1, xyScale = 20 and timeSec = 5.5, baseX is 1, rest is 1.5 and x
            // starts at -40. The second quarter then gives (-60, 20).
            double rest = timeSec - baseX * 4 * timeScaleSec;
            int x = -(this.xyScale) * 2 * baseX, y = 0;
            if (rest >= 0 * timeScaleSec && rest < 1 * timeScaleSec) {
                x -= (int)(this.xyScale * rest / timeScaleSec);
                y += (int)(this.xyScale * rest / timeScaleSec);
            } else if (rest >= 1 * timeScaleSec && rest < 2 * timeScaleSec) {
                x -= this.xyScale;
                y += this.xyScale;
            } else if (rest >= 2 * timeScaleSec && rest < 3 * timeScaleSec) {
                x -= this.xyScale;
                x -= (int)(this.xyScale * (rest - 2 * timeScaleSec) / timeScaleSec);
                y += (int)(this.xyScale * (3 * timeScaleSec - rest) / timeScaleSec);
            } else {
                x -= 2 * this.xyScale;
            }
            return new Point(x, y);
        }
    }

    class Straight : EnemyType {
        // 移動パターンのスピード(pixel/sec)
        private double speed;

        public Straight(string imgName, double lifeTimeSec, int score, double speed) :
            base(imgName, lifeTimeSec, score) {
            this.speed = speed;
        }


        public override Point dxy(double timeSec) {
            // The offset grows linearly. For example, speed 100 at 1.5 s gives (-150, 0).
            return new Point((int)( -1.0 * this.speed * timeSec), 0);
        }
    }

    /// <summary>
    /// L型に移動する敵
    /// </summary>
    class LTurn : EnemyType
    {
        // 回転にかかる時間
        private double timeScaleSec;
        // 移動パターンのXY方向の動かす幅
        private int xyScale;
        // 上?下?
        private bool upper;

        // コンストラクタ
        public LTurn(string imgName, double lifeTimeSec, int score, double timeScaleSec, int xyScale, bool upper)
            : base(imgName, lifeTimeSec, score)
        {
            this.timeScaleSec = timeScaleSec;
            this.xyScale = xyScale;
            this.upper = upper;
        }

        /// <summary>
        /// LTurn moves left by xyScale over timeScaleSec. After that x stays at -xyScale and y
        /// changes by xyScale per timeScaleSec with no bound, with its sign flipped when upper is
        /// set.
        /// </summary>
        public override Point dxy(double timeSec)
        {
            int x, y;
            if (timeSec < this.timeScaleSec)
            {
                x = (int)(-1 * xyScale * timeSec / timeScaleSec);
                y = 0;
                return new Point(x, y);
            }
            x = -1 * xyScale;
            y = (int)(1 * xyScale * (timeSec - timeScaleSec) / timeScaleSec);
            if (upper) {
                y = -y;
            }
            return new Point(x, y);
        }
    }

    /// <summary>
    /// Cos-Sin型に移動する敵
    /// </summary>
    class CosSin : EnemyType
    {
        // 回転の大きさにかかる時間
        private double rTimeScaleSec;
        // Xのタイムスケール
        private double xTimeScaleSec;
		// Yのタイムスケール
		private double yTimeScaleSec;
		// Xのスケーリング
        private double xScale;
        // Yのスケーリング
        private double yScale;

		// 弾が効かない時間
		private double bulletProofTime;
		
		// コンストラクタ
        public CosSin(string imgName, double lifeTimeSec, int score,
			 double rTimeScaleSec, double xTimeScaleSec, double yTimeScaleSec, double xScale, double yScale, double bulletProofTime)
            : base(imgName, lifeTimeSec, score)
        {
            this.rTimeScaleSec = rTimeScaleSec;
            this.xTimeScaleSec = xTimeScaleSec;
            this.yTimeScaleSec = yTimeScaleSec;
            this.xScale = xScale;
            this.yScale = yScale;
            this.bulletProofTime = bulletProofTime;
		}

        public override Point dxy(double timeSec)
        {
			double theta = 2 * Math.PI * timeSec;
            // The x amplitude factor oscillates between 0.25 and 1.0 with period rTimeScaleSec. x
            // is that factor times xScale times a cosine of period xTimeScaleSec, and y is a sine
            // of period yTimeScaleSec. At t = 0 the result is (0.25 * xScale, 0).
            int x = (int)((0.25 + 0.75 * ( 0.5 - 0.5 * Math.Cos(theta / this.rTimeScaleSec) ) ) * this.xScale * Math.Cos(theta / this.xTimeScaleSec));
			int y = (int)(this.yScale * Math.Sin(theta / this.yTimeScaleSec));
            return new Point(x, y);
        }

		/// <summary>
		/// The enemy ignores bullets only while timeSec is below bulletProofTime.
		/// </summary>
		public override bool IsBulletProof(double timeSec) {
			if (timeSec < this.bulletProofTime) {
				return true;
			}
			return false;
		}
    }

	class CosSinBarrier : EnemyType {
        // 中心の敵
        private EnemyType center;

        // 移動パターンのタイムスケール
        private double timeScaleSec;
		// 反時計回りスタートの位相
		private double phase;
		// 半径
		private double r;

		// コンストラクタ
		public CosSinBarrier(string imgName, double lifeTimeSec, int score,
			EnemyType center, double timeScaleSec, double phasePerOne, double r)
			: base(imgName, lifeTimeSec, score) {
			this.center = center;
			this.timeScaleSec = timeScaleSec;
			// phasePerOne is a fraction of a full turn; for example, 0.25 becomes π/2 radians.
			this.phase = 2 * Math.PI * phasePerOne;
			this.r = r;
		}

		public override Point dxy(double timeSec) {
			double theta = 2 * Math.PI * timeSec;
			Point pos = center.dxy(timeSec); 
			// The offset centres this image on the centre enemy's image, then adds a point on a
			// circle of radius r whose angle advances one full turn every timeScaleSec.
			int x = (int)(pos.X - this.img.Width/2 + center.GetImage().Width/2 + this.r * Math.Cos(this.phase + theta / this.timeScaleSec));
			int y = (int)(pos.Y - this.img.Height/2 + center.GetImage().Height/2 + this.r * Math.Sin(this.phase + theta / this.timeScaleSec));
			return new Point(x, y);
		}
	}
	class Block : EnemyType {
        // 移動パターンのスピード(pixel/sec)
        private double speed;

        public Block(string imgName, double lifeTimeSec, int score, double speed) : 
			base(imgName, lifeTimeSec, score) {
            this.speed = speed;
			// The motion matches Straight. The only difference is that the inherited hard flag is
			// set.
			this.hard = true;
        }


        public override Point dxy(double timeSec) {
			return new Point((int)(-1.0 * this.speed * timeSec), 0);
        }
    }
}
