/*
 * Models one power-up item that scrolls from the right edge of the window toward the left at a
 * fixed row y, starting at startTimeSec. Its image is loaded from an embedded resource chosen by
 * its Type. IsAlive and GetPoint share the same time-based motion, so the caller can skip dead
 * items and draw live ones. Process applies the item's effect to a Self and marks the item used,
 * after which IsAlive reports it gone.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.IO;
using GigaShooter.Sound;

namespace GigaShooter {
	class Item {
		public enum Type {
			Power,
		};

		/// <summary>
		/// Horizontal scroll speed in pixels per second, used by both IsAlive and GetPoint so that
		/// visibility and drawing agree.
		/// </summary>
		public const double SPEED = 80;
		
		private Type type;
		private Image img;
		private int y;
		private double startTimeSec;
		private bool used;

		public Item(Type type, double startTimeSec, int y) {
			this.type = type;
			string imgName = null;
			switch (this.type) {
				case Type.Power:
					imgName = "power.png";
					break;
			}
			Assembly asm = Assembly.GetExecutingAssembly();
			Stream strm = asm.GetManifestResourceStream("GigaShooter.Images." + imgName);
			this.img = Image.FromStream(strm);
			this.y = y;
			this.startTimeSec = startTimeSec;
			this.used = false;
		}

		public Type GetItemType() {
			return this.type;
		}

		public bool IsAlive(double timeSec) {
			if (this.used) {
				return false;
			}
			if (timeSec < this.startTimeSec) {
				return false;
			}
			// The item stays alive until it has travelled the window width plus its own width,
			// which puts it fully past the left edge. With the 864-pixel window and a 32-pixel
			// image, that is 896 / 80 = 11.2 s after startTimeSec.
			if ((timeSec - this.startTimeSec) * SPEED > Program.WINDOW_WIDTH + this.img.Width) {
				return false;
			}
			return true;
		}
		public Point GetPoint(double timeSec) {
			// x equals the right window edge at startTimeSec and falls linearly from there; 1 s
			// later it is 864 - 80 = 784. The fractional part is truncated.
			return new Point((int)(Program.WINDOW_WIDTH - (timeSec - this.startTimeSec) * SPEED), this.y);	
		}

		public Image GetImg() {
			return this.img;
		}

		public int GetWidth() {
			return this.img.Width;
		}

		public int GetHeight() {
			return this.img.Height;
		}

		public string GetSound() {
			string itemSound = null;
			switch (this.type) {
				case Type.Power:
					itemSound = SoundManager.ITEM_POWER;
					break;
			}
			return itemSound;
		}

		public void Process(Self self) {
			switch (this.type) {
				case Type.Power:
					self.Recover();
					break;
			}
			// Setting used makes IsAlive return false from now on, so one pickup consumes the
			// item.
			this.used = true;
		}
	}
}
