/*
 * Checks that SoundManager plays, replays and stops each named sound and refuses unknown names,
 * and that CachedWaveStream hands out a wave's bytes in order and starts over on Init.
 */
using System.Collections.Generic;
using GigaShooter.Sound;
using Xunit;

namespace GigaShooter.Tests
{
	public class SoundTests
	{
		[Fact]
		public void PlaysAndStopsEveryRegisteredSoundAndRefusesOthers()
		{
			SoundManager soundMgr = new SoundManager();
			List<string> names = new List<string> { SoundManager.TITLE, SoundManager.STAGE_BGM, SoundManager.STAGE_CLEAR, SoundManager.BULLET,
				SoundManager.BULLET_HIT, SoundManager.BULLET_PROOF, SoundManager.ITEM_POWER, SoundManager.ENDING };
			names.AddRange( soundMgr.DAMAGES );
			foreach( string name in names )
			{
				// Each sound is played twice before Stop, so replaying a sound must not throw.
				soundMgr.Play( name );
				soundMgr.Play( name );
				soundMgr.Stop( name );
			}
			for( int i = 0; i < 5; i++ )
			{
				soundMgr.playDamage();
			}
			soundMgr.Close();
			Assert.Throws<KeyNotFoundException>( () => soundMgr.Play( "title.wav" ) );
			Assert.Throws<KeyNotFoundException>( () => soundMgr.Stop( "title.wav" ) );
		}

		[Fact]
		public void CachedWaveReadsTheWholeWaveAndRestartsOnInit()
		{
			// power.wav is 0.1 s of 16-bit mono at 22050 Hz: 2205 samples, 4410 bytes.
			CachedWaveStream strm = new CachedWaveStream( typeof( Program ).Assembly.GetManifestResourceStream( "GigaShooter.Sound.power.wav" ) );
			byte[] buffer = new byte[8000];
			Assert.Equal( 4410, strm.Length );
			Assert.Equal( 1000, strm.Read( buffer, 0, 1000 ) );
			// Only 3410 of the 7000 bytes asked for remain after the first 1000; the stream then
			// stays at its end until Init rewinds it.
			Assert.Equal( 3410, strm.Read( buffer, 1000, 7000 ) );
			Assert.Equal( 0, strm.Read( buffer, 0, 8000 ) );
			strm.Init();
			Assert.Equal( 4410, strm.Read( buffer, 0, 8000 ) );
		}
	}
}
