/*
 * Borderless game window running a state machine of title, stage, stage clear, destroyed and
 * ending. UpdateForm is called with the current time, dispatches on status, renders into an
 * off-screen bitmap and copies it to the window through a Graphics made at construction, as the
 * Paint handler draws nothing. Key events only set held-key flags, which the stage update reads
 * each frame. Each update returns a time offset: transitions return the negated current time, and
 * the stage update returns time lost in the quit dialog.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using GigaShooter.Sound;
using GigaShooter.Slide;

namespace GigaShooter
{
	public class MainForm : Form
	{
		/// <summary>
		/// Pixels the star field shifts left per stage frame.
		/// </summary>
		private const int SCROLL_DIFF = 2;
		private const int STAR_NUM = 32;

		private const Boolean TAB_ENABLED = false;
		private static MainForm _instance;

		private static Brush BG_BRUSH = new SolidBrush( Color.FromArgb( 255, 32, 32, 48 ) );
		private static Brush BG_STAR_BRUSH = new SolidBrush( Color.FromArgb( 255, 128, 128, 128 ) );
		private static Font STATUS_FONT = new Font( "MS P Gothic", 20, GraphicsUnit.Pixel );
		private static Font MSG_FONT = new Font( "MS P Gothic", 40, GraphicsUnit.Pixel );
		private static Font SUBTITLE_FONT = new Font( "MS P Gothic", 32, GraphicsUnit.Pixel );
		private static Brush TEXT_BRUSH = new SolidBrush( Color.FromArgb( 192, 255, 255, 255 ) );
		private static Brush SUBTITLE_BRUSH = new SolidBrush( Color.FromArgb( 192, 255, 255, 128 ) );
		/// <summary>
		/// Alpha 1 means each clear or destroyed frame barely tints the last stage image, so it
		/// fades gradually instead of being replaced.
		/// </summary>
		private static Brush STAGE_CLEAR_BRUSH = new SolidBrush( Color.FromArgb( 1, 48, 32, 80 ) );

		private Status status;
		private double timeSec;
		private double skipTimeSec;
		private Point mousePoint;
		private Image titleBackImg;
		private int backScroll;
		private Bitmap bmp;
		private Graphics buffer;
		private Graphics graph;
		private Boolean space;
		private Boolean up;
		private Boolean down;
		private Boolean left;
		private Boolean right;
		private CharacterManager charMgr = null;
		private SoundManager soundMgr;
		private SlideShow endingShow;
		/// <summary>
		/// -1 marks that no time has been recorded yet.
		/// </summary>
		private double destroyedTime = -1;
		private double stageClearTime = -1;

		public MainForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			// The window is Program.WINDOW_WIDTH (864 px) wide and 15 tiles of 32 px (480 px) high.
			this.Width = Program.WINDOW_WIDTH;
			this.Height = 32 * 15;
			this.Paint +=new PaintEventHandler( Form1_Paint );
			this.MouseDown +=new MouseEventHandler( Form1_MouseDown );
			this.MouseMove +=new MouseEventHandler( Form1_MouseMove );
			this.KeyDown +=new KeyEventHandler( Form1_KeyDown );
			this.KeyUp +=new KeyEventHandler( Form1_KeyUp );
			skipTimeSec = 0;
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			Stream myStream = myAssembly.GetManifestResourceStream("GigaShooter.Images.title_back.png");
			this.titleBackImg = Image.FromStream( myStream );

			backScroll = 0;
			bmp = new Bitmap( this.Width, this.Height );
			buffer = Graphics.FromImage( bmp );
            graph = this.CreateGraphics();
			charMgr = new CharacterManager( this.Width, this.Height );
			soundMgr = new SoundManager();
			StartTitle();
		}

		public static MainForm getInstance()
		{
			// A new form is created once the previous one was disposed, as happens after quitting
			// through Escape.
			if( _instance == null || _instance.IsDisposed )
			{
				_instance = new MainForm();
			}
			return _instance;
		}

		public void StartTitle()
		{
			this.status = Status.Title;
			soundMgr.Play(SoundManager.TITLE);
		}

		public void StartStage()
		{
			this.status = Status.Stage;
			soundMgr.Stop( SoundManager.TITLE );
			soundMgr.Stop( SoundManager.STAGE_CLEAR );
			soundMgr.Play( SoundManager.STAGE_BGM );
			stageClearTime = -1;
			destroyedTime = -1;
			// A skip offset left over from the quit dialog outside a stage is dropped here.
			skipTimeSec = 0;
		}

		private void StartStageClear()
		{
			this.status = Status.StageClear;
			soundMgr.Stop(SoundManager.STAGE_BGM);
			soundMgr.Play(SoundManager.STAGE_CLEAR);
		}

		private void StartDestroyed()
		{
			this.status = Status.Destroyed;
			charMgr.GetSelf().CancelStore();
		}

		private void StartEnding()
		{
			this.endingShow = SlideShow.ENDING( charMgr.GetSelf().GetScore() );
			this.status = Status.Ending;
			this.soundMgr.Play( SoundManager.ENDING );
		}

		public double UpdateForm( double timeSec )
		{
			// KeyUp only reaches the focused window, so held keys are cleared on focus loss to
			// avoid stuck movement or firing.
			if( !Focused )
			{
				space = false;
				left = false;
				right = false;
				up = false;
				down = false;
			}
			double skipTimeSec = 0;
			switch( this.status )
			{
			case Status.Title:
				skipTimeSec = UpdateFormForTitle( timeSec );
				break;
			case Status.Stage:
				skipTimeSec = UpdateFormForStage( timeSec );
				break;
			case Status.StageClear:
				skipTimeSec = UpdateFormForStageClear( timeSec );
				break;
			case Status.Destroyed:
				skipTimeSec = UpdateFormForDestroyed( timeSec );
				break;
			case Status.Ending:
				skipTimeSec = UpdateFormForEnding( timeSec );
				break;
			}
			return skipTimeSec;
		}

		public double UpdateFormForTitle( double timeSec )
		{
			this.timeSec = timeSec;
			if( space )
			{
				StartStage();
				return -this.timeSec;
			}
			buffer.DrawImage( titleBackImg, 0, 0, Program.WINDOW_WIDTH, 32 * 15 );
			graph.DrawImage( bmp, 0, 0 );
			return 0;
		}

		public double UpdateFormForStage( double timeSec )
		{
			this.timeSec = timeSec;

			backScroll += SCROLL_DIFF;
			if( backScroll >= Program.WINDOW_WIDTH )
			{
				backScroll -= Program.WINDOW_WIDTH;
			}
			buffer.FillRectangle( BG_BRUSH, 0, 0, Program.WINDOW_WIDTH, 32 * 15 );
			for( int i = 0; i < STAR_NUM; i++ )
			{
				// Stars sit WINDOW_WIDTH / STAR_NUM apart, shifted left by backScroll; since
				// backScroll stays below WINDOW_WIDTH, adding WINDOW_WIDTH keeps x non-negative,
				// so stars leaving the left edge re-enter at the right.
				int x = (Program.WINDOW_WIDTH - backScroll + i * Program.WINDOW_WIDTH / STAR_NUM) % Program.WINDOW_WIDTH;
				// A stride of 135 modulo the 480-pixel height scatters star rows without
				// randomness: star 4 sits at y 60.
				int y = (i * 135) % (32 * 15);
				buffer.FillEllipse( BG_STAR_BRUSH, new Rectangle( x - 2, y - 2, 4, 4 ) );
			}
			if( !Focused )
			{
				space = false;
				left = false;
				right = false;
				up = false;
				down = false;
			}
			// No firing during the first second of stage time.
			if( space && timeSec >= 1 )
			{
				charMgr.NewBullet( timeSec, soundMgr );
			}
			if( left )
			{
				charMgr.GetSelf().Move( -8, 0 );
			}
			if( right )
			{
				charMgr.GetSelf().Move( 8, 0 );
			}
			if( up )
			{
				charMgr.GetSelf().Move( 0, -8 );
			}
			if( down )
			{
				charMgr.GetSelf().Move( 0, 8 );
			}
			Self self = charMgr.GetSelf();
			buffer.DrawImage( self.GetImg(), self.GetX(), self.GetY(), self.GetImgWidth(), self.GetImgHeight() );
			foreach( Bullet bullet in charMgr.GetBullets() )
			{
				if( bullet == null || !bullet.IsAlive() )
				{
					continue;
				}
				Point xy = bullet.GetXy( this.timeSec );
				buffer.DrawImage( bullet.GetImg(), xy.X, xy.Y, bullet.GetWidth(), bullet.GetHeight() );
			}
			foreach( Enemy enemy in charMgr.GetEnemyList() )
			{
				if( !enemy.IsAlive( this.timeSec ) )
				{
					continue;
				}
				Point xy = enemy.GetXy( this.timeSec );
				Image img = enemy.GetImg();
				buffer.DrawImage( img, xy.X, xy.Y, img.Width, img.Height );
			}
			// Collisions run after drawing, so this frame shows positions before hits; bullets
			// resolve first, so an enemy cell shot now cannot also hit the ship.
			charMgr.DestroyEnemies( timeSec, soundMgr );
			charMgr.DestroySelfAndEnemies( timeSec, soundMgr );
			if( charMgr.IsCleared() )
			{
				// StageClear starts a little over one second after the stage first reports
				// cleared.
				if( stageClearTime < 0 )
				{
					stageClearTime = this.timeSec;
				}
				else if( (this.timeSec - stageClearTime) > 1.0d )
				{
					StartStageClear();
				}
			}
			// Destruction returns before items, messages and the copy to the window, so this last
			// stage frame is not shown.
			if( !charMgr.GetSelf().IsAlive() )
			{
				if( destroyedTime < 0 )
				{
					destroyedTime = this.timeSec;
				}
				StartDestroyed();
				return 0;
			}
			foreach( Item item in charMgr.GetItemList() )
			{
				if( item.IsAlive( timeSec ) )
				{
					Image img = item.GetImg();
					Point xy = item.GetPoint( timeSec );
					buffer.DrawImage( img, xy.X, xy.Y, img.Width, img.Height );
				}
			}
			charMgr.ProcessItem( timeSec, soundMgr );
			foreach( TextMsg msg in charMgr.GetMsgList() )
			{
				if( msg.IsVisible( timeSec ) )
				{
					buffer.DrawString( msg.GetMsg(), MSG_FONT, TEXT_BRUSH, msg.GetPoint() );
				}
			}
			buffer.DrawString( "STAGE: " + charMgr.GetStage(), STATUS_FONT, TEXT_BRUSH, new Point( 20, 10 ) );
			// Whole seconds with thousands grouping: 1234.6 shows as 1,235, and 0 shows as
			// nothing.
			buffer.DrawString( "TIME: " + String.Format( "{0:##,#}", this.timeSec ), STATUS_FONT, TEXT_BRUSH, new Point( 140, 10 ) );
			buffer.DrawString( "SCORE: " + charMgr.GetSelf().GetScore(), STATUS_FONT, TEXT_BRUSH, new Point( 270, 10 ) );
			buffer.DrawString( "Move: ↑←↓→    Fire: SPACE    Stop: ESC", STATUS_FONT, TEXT_BRUSH, new Point( 430, 10 ) );
			graph.DrawImage( bmp, 0, 0 );
			// Returns and clears the dialog pause offset set by the key handler.
			double retVal = this.skipTimeSec;
			this.skipTimeSec = 0;
			return retVal;
		}

		public double UpdateFormForStageClear( double timeSec )
		{
			this.timeSec = timeSec;
			// stageClearTime keeps counting through this screen, so it lasts about 7 s after the 1
			// s delay.
			if( (this.timeSec - stageClearTime) > 8.0d )
			{
				// A false result means the last stage was cleared.
				if( charMgr.NextStage() )
				{
					charMgr.NewStage();
					StartStage();
					return -this.timeSec;
				}
				else
				{
					StartEnding();
					return -this.timeSec;
				}
			}
			buffer.FillRectangle( STAGE_CLEAR_BRUSH, 0, 0, Program.WINDOW_WIDTH, 32 * 15 );
			buffer.DrawString( "STAGE " + charMgr.GetStage() + " CLEAR !", MSG_FONT, TEXT_BRUSH, new Point( 235, 200 ) );
			graph.DrawImage( bmp, 0, 0 );
			return 0;
		}

		public double UpdateFormForDestroyed( double timeSec )
		{
			this.timeSec = timeSec;
			if( (this.timeSec - destroyedTime) > 5.0d )
			{
				// Retries the same stage: stageIdx is unchanged and NewStage rebuilds its
				// contents.
				charMgr.NewStage();
				StartStage();
				destroyedTime = -1;
				return -this.timeSec;
			}
			buffer.FillRectangle( STAGE_CLEAR_BRUSH, 0, 0, Program.WINDOW_WIDTH, 32 * 15 );
			buffer.DrawString( "DESTROYED", MSG_FONT, TEXT_BRUSH, new Point( 250, 200 ) );
			graph.DrawImage( bmp, 0, 0 );
			return 0;
		}

		public double UpdateFormForEnding( double timeSec )
		{
			this.timeSec = timeSec;
			endingShow.Update( buffer, timeSec );
			graph.DrawImage( bmp, 0, 0 );
			return 0;
		}

		public void Form1_Paint( object sender, PaintEventArgs e )
		{
		}

		public void Form1_MouseDown( object sender, MouseEventArgs e )
		{
			if( (e.Button & MouseButtons.Left) == MouseButtons.Left )
			{
				mousePoint = new Point( e.X, e.Y );
			}
		}

		public void Form1_MouseMove( object sender, MouseEventArgs e )
		{
			if( (e.Button & MouseButtons.Left) == MouseButtons.Left )
			{
				// Dragging moves the borderless window by the cursor's offset from the pressed
				// point.
				this.Left += e.X - mousePoint.X;
				this.Top += e.Y - mousePoint.Y;
			}
		}

		public void Form1_KeyDown( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.Tab && TAB_ENABLED )
			{
				skipTimeSec += 1;
			}
			if( e.KeyCode == Keys.Escape )
			{
				int procBegin = Environment.TickCount;
				// Cancel is the default button, so pressing Enter by reflex keeps the game
				// running.
				DialogResult dr = MessageBox.Show( "終了しますか？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2 );
				if( dr == DialogResult.OK )
				{
					Close();
					Dispose();
				}
				else
				{
					// Time spent in the dialog becomes a negative offset, e.g. 2500 ms open gives
					// -2.5, which the next stage update returns so the pause does not count as
					// play.
					skipTimeSec = -0.001 * (Environment.TickCount - procBegin);
				}
			}
			if( e.KeyCode == Keys.Space )
			{
				space = true;
			}
			if( e.KeyCode == Keys.Left )
			{
				left = true;
			}
			if( e.KeyCode == Keys.Right )
			{
				right = true;
			}
			if( e.KeyCode == Keys.Up )
			{
				up = true;
			}
			if( e.KeyCode == Keys.Down )
			{
				down = true;
			}
		}

		public void Form1_KeyUp( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.Space )
			{
				space = false;
			}
			if( e.KeyCode == Keys.Left )
			{
				left = false;
			}
			if( e.KeyCode == Keys.Right )
			{
				right = false;
			}
			if( e.KeyCode == Keys.Up )
			{
				up = false;
			}
			if( e.KeyCode == Keys.Down )
			{
				down = false;
			}
		}

		public void CloseForm()
		{
			// Sound is released before the window closes.
			this.soundMgr.Close();
			Close();
		}

		private enum Status { Title, Stage, StageClear, Destroyed, Ending };

	}
}
