/*
 * Draws a timed ending sequence. Each SlideObject is active only inside its own [startTimeSec,
 * endTimeSec) window and moves linearly from a start point to an end point across that window.
 * SlideBack draws an image and darkens the whole window with a black overlay near both edges of
 * its window. SlideText draws coloured text whose own alpha fades in and out. SlideShow draws
 * every object each frame, in list order. ENDING builds the fixed list of backgrounds, captions,
 * credits and a score-dependent title.
 */
using System.Collections.Generic;
using System.Drawing;

namespace GigaShooter.Slide {
	public abstract class SlideObject {
		/// <summary>
		/// Length in seconds of the fade at both the start and the end of each object's window.
		/// </summary>
		public const double FADE_TIME = 1.0;
		protected double startTimeSec;
		protected double endTimeSec;
		// コンストラクタ
		public SlideObject(double startTimeSec, double endTimeSec) {
			this.startTimeSec = startTimeSec;
			this.endTimeSec = endTimeSec;
		}

		abstract public void UpdateInternal(Graphics buffer, double timeSec);
		public void Update(Graphics buffer, double timeSec) {
            // The window is half-open: nothing is drawn before startTimeSec, and nothing is drawn
            // at or after endTimeSec.
            if (timeSec < this.startTimeSec || timeSec >= this.endTimeSec) {
				return;
			}
			this.UpdateInternal(buffer, timeSec);
		}
	}
	public class SlideBack : SlideObject {
		private Image img;
		private int width;
		private int height;
		private Point startPoint;
		private Point endPoint;
		public SlideBack(double startTimeSec, double endTimeSec, string imgName, int width, int height, Point startPoint, Point endPoint) : base(startTimeSec, endTimeSec) {
			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream strm = asm.GetManifestResourceStream("GigaShooter.Images." + imgName);
			this.img = Image.FromStream(strm);
			this.width = width;
			this.height = height;
			this.startPoint = startPoint;
			this.endPoint = endPoint;
		}
		public override void UpdateInternal(Graphics buffer, double timeSec) {
			// rate runs from 0 at startTimeSec toward 1 at endTimeSec. For a 0–30 s window at 15
			// s, rate is 0.5, which puts the image halfway between startPoint and endPoint.
			double rate = (timeSec - this.startTimeSec) / (this.endTimeSec - this.startTimeSec);
			double currentX = this.startPoint.X + rate * (this.endPoint.X - this.startPoint.X);
			double currentY = this.startPoint.Y + rate * (this.endPoint.Y - this.startPoint.Y);
			buffer.DrawImage(this.img, (float)currentX, (float)currentY, width, height);
			// Fade-in: the black overlay's alpha goes from 255 at the start down to 0 after
			// FADE_TIME. At 0.5 s in, alpha = (int)(255 * 0.5) = 127.
			if (timeSec < this.startTimeSec + FADE_TIME) {
				int alpha = (int)( (255.0) * (this.startTimeSec + FADE_TIME - timeSec) / FADE_TIME);
				Brush brush = new SolidBrush( Color.FromArgb(alpha, 0, 0, 0));
				buffer.FillRectangle(brush, 0, 0, Program.WINDOW_WIDTH, Program.WINDOW_HEIGHT);
				brush.Dispose();
			}
			// Fade-out: the overlay's alpha rises from 0 at endTimeSec - FADE_TIME toward 255 at
			// endTimeSec. If a window is shorter than 2 * FADE_TIME, both overlays are drawn.
			if (timeSec > this.endTimeSec - FADE_TIME) {
				int alpha = (int)( (255.0) * (timeSec - this.endTimeSec + FADE_TIME) / FADE_TIME);
				Brush brush = new SolidBrush( Color.FromArgb(alpha, 0, 0, 0));
				buffer.FillRectangle(brush, 0, 0, Program.WINDOW_WIDTH, Program.WINDOW_HEIGHT);
				brush.Dispose();
			}
		}
	}

	public class SlideText : SlideObject {
		private string text;
		private Font font;
		private int r, g, b;
		private Point startPoint;
		private Point endPoint;
		public SlideText(double startTimeSec, double endTimeSec, string text, Font font, int r, int g, int b, Point startPoint, Point endPoint) : base(startTimeSec, endTimeSec) {
			this.text = text;
			this.font = font;
			this.r = r;
			this.g = g;
			this.b = b;
			this.startPoint = startPoint;
			this.endPoint = endPoint;
		}
		public override void UpdateInternal(Graphics buffer, double timeSec) {
			double rate = (timeSec - this.startTimeSec) / (this.endTimeSec - this.startTimeSec);
			double currentX = this.startPoint.X + rate * (this.endPoint.X - this.startPoint.X);
			double currentY = this.startPoint.Y + rate * (this.endPoint.Y - this.startPoint.Y);
			int alpha;
			// Unlike SlideBack, the text's own alpha fades. For a 3–11 s window, alpha is
			// (int)(255 * 0.25) = 63 at 3.25 s and 127 at 10.5 s; between 4 s and 10 s it is 255.
			if (timeSec < this.startTimeSec + FADE_TIME) {
				alpha = (int)( (255.0) * (timeSec - this.startTimeSec) / FADE_TIME);
			} else if (timeSec > this.endTimeSec - FADE_TIME) {
				alpha = (int)( (255.0) * (this.endTimeSec - timeSec) / FADE_TIME);
			} else {
				alpha = 255;
			}
			Brush brush = new SolidBrush( Color.FromArgb(alpha, this.r, this.g, this.b));
			// The interpolated position is truncated to whole pixels before drawing.
			buffer.DrawString(this.text, this.font, brush, new Point((int)currentX, (int)currentY));
			brush.Dispose();
		}
	}
	class SlideShow {
		private List<SlideObject> slideList;
		public SlideShow(List<SlideObject> slideList) {
			this.slideList = slideList;
		}
		
		public void Update(Graphics buffer, double timeSec) {
			// Objects are drawn in list order, so anything added later paints over anything added
			// earlier. In ENDING each background is added before its texts, which keeps the texts
			// on top.
			foreach (SlideObject slide in this.slideList) {
				slide.Update(buffer, timeSec);
			}
		}

		/// <summary>
		/// Builds the ending. Backgrounds hold still (start and end points are equal) and cover
		/// 0–30, 30–60 and 60 s onward. Most texts last 8 s and drift 80 pixels upward.
		/// </summary>
		public static SlideShow ENDING(int score) {
			Font font = new Font("Arial", 32, GraphicsUnit.Pixel);
			List<SlideObject> slideList = new List<SlideObject>();
			slideList.Add(new SlideBack(0, 30, "ending_forest_1.jpg", Program.WINDOW_WIDTH, Program.WINDOW_HEIGHT,
										new Point(0, 0), new Point(0, 0)));
			slideList.Add(new SlideText(3, 11, "夜空を木霊した爆音は止み、", font, 255, 255, 255,
										new Point(120, 260), new Point(120,180)));
			slideList.Add(new SlideText(11, 19, "息をひそめていた生命たちが", font, 255, 255, 255,
										new Point(120, 260), new Point(120,180)));
			slideList.Add(new SlideText(19, 27, "再び活動を始めた。", font, 255, 255, 255,
										new Point(120, 260), new Point(120,180)));
			slideList.Add(new SlideBack(30, 60, "ending_forest_2.jpg", Program.WINDOW_WIDTH, Program.WINDOW_HEIGHT,
										new Point(0, 0), new Point(0, 0)));
			slideList.Add(new SlideText(33, 41, "その後、戦地の森を訪れた調査員から", font, 255, 255, 255,
										new Point(120, 260), new Point(120,180)));
			slideList.Add(new SlideText(41, 49, "天然記念物の白亀の姿が見えないとの報告が", font, 255, 255, 255,
										new Point(120, 260), new Point(120,180)));
			slideList.Add(new SlideText(49, 57, "あったような、無かったような。", font, 255, 255, 255,
										new Point(120, 260), new Point(120,180)));
			// The huge end time keeps this background drawn indefinitely. Its fade-out overlay
			// would begin only near that end time, so in practice only the fade-in at 60 s
			// applies.
			slideList.Add(new SlideBack(60, 99999999.0, "ending_flower.jpg", Program.WINDOW_WIDTH, Program.WINDOW_HEIGHT,
										new Point(0, 0), new Point(0, 0)));
			slideList.Add(new SlideText(63, 71, "写真素材: フリー写真素材ぱくたそ", font, 255, 255, 255,
										new Point(120, 180), new Point(120, 100)));
			slideList.Add(new SlideText(63, 71, "http://pakutaso.com", font, 255, 255, 255,
										new Point(120, 220), new Point(120,140)));
			slideList.Add(new SlideText(63, 71, "写真素材 足成", font, 255, 255, 255,
										new Point(120, 260), new Point(120,180)));
			slideList.Add(new SlideText(63, 71, "http://www.ashinari.com/", font, 255, 255, 255,
										new Point(120, 300), new Point(120,220)));
			slideList.Add(new SlideText(71, 79, "プログラム・音楽・キャラクター: pelnevio", font, 255, 255, 255,
										new Point(120, 240), new Point(120,160)));
			slideList.Add(new SlideText(71, 79, "http://creator.example/mylist", font, 255, 255, 255,
										new Point(120, 280), new Point(120,200)));
			string playerTitle = "キロシューター(常人)";
			// The title has three tiers: below 70000 keeps the default, 70000 to 99999 picks the
			// second, and 100000 or more picks the third. For example, 85000 picks the second
			// title.
			if (score >= 70000 && score < 100000) {
				playerTitle = "メガシューター(達人)";
			} else if (score >= 100000) {
				playerTitle = "ギガシューター(変人)";
			}
			slideList.Add(new SlideText(79, 87, "操縦士: You", font, 255, 255, 255,
										new Point(120, 220), new Point(120,140)));
			slideList.Add(new SlideText(79, 87, "スコア: " + score, font, 255, 255, 255,
										new Point(120, 260), new Point(120,180)));
			slideList.Add(new SlideText(79, 87, "称号: " + playerTitle, font, 255, 255, 255,
										new Point(120, 300), new Point(120,220)));
			// Equal start and end points keep this line still, and its huge end time keeps it on
			// screen after all the other texts have finished.
			slideList.Add(new SlideText(87, 99999999.0, "THE END", font, 255, 255, 255,
										new Point(200, 220), new Point(200, 220)));
			return new SlideShow(slideList);
		}
	}
}
