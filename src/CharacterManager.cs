/*
 * Owns the ship, a fixed ring of bullets and the current stage's enemies, messages and items, and
 * resolves collisions between them. NewStage starts or restarts the stage at stageIdx, and
 * NextStage must succeed before NewStage to advance. Each stage frame fires volleys through
 * NewBullet, then resolves bullet hits, ship contact and item pickups. Hits are tested per
 * UNIT-sized cell, so the ship and enemies lose single cells rather than dying whole.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using GigaShooter.Stages;
using GigaShooter.Sound;

namespace GigaShooter
{
	class CharacterManager
	{
		/// <summary>
		/// Minimum seconds between volleys: a volley at 1.00 s blocks the next until 1.08 s.
		/// </summary>
		private const double BULLET_INTERVAL_SEC = 0.08;

		private Self self;
		private Bullet[] bullets;
		private int bulletIdx;
		private double lastBulletTimeSec;
		private List<Enemy> enemyList;
		private List<TextMsg> msgList;
		private List<Item> itemList;
		private Stage[] stages;
		private int stageIdx;

		public CharacterManager( int windowWidth, int windowHeight )
		{
			this.self = new Self( 32, windowHeight / 2 - 80 * 2 );
			InitStages();
			this.stageIdx = 0;
			NewStage();
		}

		private void InitStages()
		{
			this.stages = new Stage[] {
				new Stage01(),
				new Stage02(),
				new Stage03(),
				new Stage04(),
			};
		}

		public bool NextStage()
		{
			// Past the last stage this returns false and leaves stageIdx one beyond the array, so
			// NewStage and IsCleared may only follow a true result.
			stageIdx++;
			return stageIdx < stages.Length;
		}

		public void NewStage()
		{
			// Starting or restarting a stage discards every bullet in flight and resets the fire
			// timer.
			bullets = new Bullet[Bullet.BULLET_NUM];
			bulletIdx = 0;
			lastBulletTimeSec = 0;
			// Stages are rebuilt before their lists are read, so a stage retried after the ship is
			// destroyed takes its enemies, messages and items from new Stage instances.
			InitStages();
			enemyList = stages[stageIdx].GetEnemyList();
			msgList = stages[stageIdx].GetMsgList();
			itemList = stages[stageIdx].GetItemList();
			self.Recover();
			self.InitStage();
		}

		public int GetStage()
		{
			return stageIdx + 1;
		}

		public bool IsCleared()
		{
			return stages[stageIdx].IsCleared();
		}

		public Self GetSelf()
		{
			return self;
		}

		public Bullet[] GetBullets()
		{
			return bullets;
		}

		public void NewBullet( double timeSec, SoundManager soundMgr )
		{
			if( timeSec < (lastBulletTimeSec + BULLET_INTERVAL_SEC) )
			{
				return;
			}
			lastBulletTimeSec = timeSec;
			Point[] points = self.GetBulletPositions();
			int bulletShot = 0;
			for( int i = 0; i < points.Length; i++ )
			{
				if( self.CanFire( i ) )
				{
					// Bullets fill a ring of BULLET_NUM slots, overwriting the oldest. With
					// bulletIdx 49 and three guns firing, slots 49, 0 and 1 are filled and
					// bulletIdx becomes 52; the modulo keeps the growing counter in range.
					bullets[(bulletIdx + bulletShot) % Bullet.BULLET_NUM] = new Bullet( points[i].X, points[i].Y, timeSec );
					bulletShot++;
				}
			}
			bulletIdx += bulletShot;
			if(bulletShot > 0 )
			{
				soundMgr.Play( SoundManager.BULLET );
			}
		}

		public List<Enemy> GetEnemyList()
		{
			return enemyList;
		}

		public List<TextMsg> GetMsgList()
		{
			return msgList;
		}

		public void DestroyEnemies( double timeSec, SoundManager soundMgr )
		{
			for( int i = 0; i < Bullet.BULLET_NUM; i++ )
			{
				// Starting the scan at bulletIdx still visits each slot exactly once.
				Bullet bullet = bullets[(bulletIdx + i) % Bullet.BULLET_NUM];
				if( bullet == null || ! bullet.IsAlive() )
				{
					continue;
				}
				Point bulletXy = bullet.GetXy( timeSec );
				for( int enemyIdx = 0, num = enemyList.Count; enemyIdx < num ; enemyIdx++ )
				{
					Enemy enemy = enemyList.ElementAt(enemyIdx);
					if( enemy == null || ! enemy.IsAlive( timeSec ) )
					{
						continue;
					}
					Point enemyXy = enemy.GetXy( timeSec );
					int width = enemy.GetWidth();
					int height = enemy.GetHeight();
					// The loop conditions recheck the bullet, so once it hits a cell it stops here
					// and is skipped for all remaining enemies: one bullet damages at most one
					// cell.
					for( int j = 0; j < width && bullet.IsAlive(); j++ )
					{
						for( int k = 0; k < height && bullet.IsAlive(); k++ )
						{
							if( enemy.IsAlive( j, k ) )
							{
								// Overlap of the bullet's image rectangle, shrunk by MARGIN on
								// each side, with the enemy cell spanning j*UNIT to (j+1)*UNIT
								// across and k*UNIT to (k+1)*UNIT down.
								if( (bulletXy.X + Program.MARGIN < enemyXy.X + (j + 1) * Program.UNIT) && (enemyXy.X + j *Program.UNIT < bulletXy.X + bullet.GetWidth() - Program.MARGIN) && (bulletXy.Y + Program.MARGIN < enemyXy.Y + (k+1) * Program.UNIT) && (enemyXy.Y + k * Program.UNIT < bulletXy.Y + bullet.GetHeight() - Program.MARGIN) )
								{
									bullet.Destroy();
									// Against a bullet-proof or hard enemy the bullet is still
									// used up but the cell survives.
									if( enemy.IsBulletProof( timeSec ) || enemy.IsHard() )
									{
										soundMgr.Play( SoundManager.BULLET_PROOF );
										break;
									}
									else
									{
										enemy.Destroy( j, k );
										soundMgr.Play( SoundManager.BULLET_HIT );
									}
									// Called for its side effect: when the last cell was just
									// removed it latches the enemy as beaten, so the score is
									// added here once and later passes skip the enemy.
									enemy.IsAlive( timeSec );
									if( enemy.IsBeaten() )
									{
										self.AddScore( enemy.GetScore() );
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Every live ship cell overlapping a live enemy cell is lost, and the enemy cell too
		/// unless the enemy is hard; the damage sound plays once per contact, so one frame may play
		/// it several times.
		/// </summary>
		public void DestroySelfAndEnemies( double timeSec, SoundManager soundMgr )
		{
			bool destroyed = false;
			for( int enemyIdx = 0, num = enemyList.Count; enemyIdx < num; enemyIdx++ )
			{
				Enemy enemy = enemyList.ElementAt( enemyIdx );
				if( enemy == null || !enemy.IsAlive( timeSec ) )
				{
					continue;
				}
				for( int i = 0; i < self.GetWidth(); i++ )
				{
					for( int j = 0; j < self.GetHeight(); j++ )
					{
						if( self.IsAlive( i, j ) )
						{
							Point enemyXy = enemy.GetXy( timeSec );
							int width = enemy.GetWidth();
							int height = enemy.GetHeight();
							for( int k = 0; k < width && self.IsAlive(i,j); k++ )
							{
								for( int l = 0; l < height && self.IsAlive(i,j); l++ )
								{
									if( enemy.IsAlive( k, l ) )
									{
										if( (self.GetX() + i * Program.UNIT + Program.MARGIN < enemyXy.X + (k + 1) * Program.UNIT) && (enemyXy.X + k * Program.UNIT < self.GetX() + (i + 1) * Program.UNIT - Program.MARGIN) && (self.GetY() + j * Program.UNIT + Program.MARGIN < enemyXy.Y + (l + 1) * Program.UNIT) && (enemyXy.Y + l * Program.UNIT < self.GetY() + (j + 1) * Program.UNIT - Program.MARGIN) )
										{
											self.Destroy( i, j );
											destroyed = true;
											if( !enemy.IsHard() )
											{
												enemy.Destroy( k, l );
											}
											soundMgr.playDamage();
										}
									}
								}
							}
						}
					}
				}
			}
			// SetAlive runs only when this pass removed at least one ship cell.
			if( destroyed )
			{
				self.SetAlive();
			}
		}

		public List<Item> GetItemList()
		{
			return itemList;
		}

		public void ProcessItem( double timeSec, SoundManager soundMgr )
		{
			for( int i = 0; i < self.GetWidth(); i++ )
			{
				for( int j = 0; j < self.GetHeight(); j++ )
				{
					if( self.IsAlive( i, j ) )
					{
						for( int itemIdx = 0, num = itemList.Count; itemIdx < num; itemIdx++ )
						{
							Item item = itemList.ElementAt( itemIdx );
							if( item != null && item.IsAlive( timeSec ) )
							{
								Point itemXy = item.GetPoint( timeSec );
								// Items are tested by their full pixel size against each live ship
								// cell shrunk by MARGIN; items have no cell grid.
								if( (self.GetX() + i * Program.UNIT + Program.MARGIN < itemXy.X + item.GetWidth()) && (itemXy.X < self.GetX() + (i + 1) * Program.UNIT - Program.MARGIN) && (self.GetY() + j * Program.UNIT + Program.MARGIN < itemXy.Y + item.GetHeight()) && (itemXy.Y < self.GetY() + (j + 1) * Program.UNIT - Program.MARGIN) )
								{
									soundMgr.Play( item.GetSound() );
									item.Process( self );
								}
							}
						}
					}
				}
			}
		}
	}
}
