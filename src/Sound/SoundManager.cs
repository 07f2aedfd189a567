/*
 * A registry of all game sounds, keyed by resource name. The constructor creates one SoundEntry
 * for each name constant and for each damage sound. Play and Stop look up an entry by that exact
 * name, and Dictionary indexing throws for an unknown name. playDamage cycles through the damage
 * sounds, and Close closes every entry.
 */
using System.Collections.Generic;

namespace GigaShooter.Sound {
	class SoundManager {
		public const string TITLE = "title.mp3";
		public const string STAGE_BGM = "gs.mp3";
		public const string STAGE_CLEAR = "stage_clear.mp3";
		public const string BULLET = "bullet_self.wav";
		public const string BULLET_HIT = "bullet_hit.wav";
		public const string BULLET_PROOF = "bullet_proof.wav"; 
		public const string ITEM_POWER = "power.wav";
		public const string ENDING = "ending.mp3";
        /// <summary>
        /// playDamage builds keys as "damage_N.wav" for N from 0 to 4, so these five names must
        /// keep that pattern.
        /// </summary>
        public string[] DAMAGES = {
                    "damage_0.wav",
                    "damage_1.wav" ,
                    "damage_2.wav" ,
                    "damage_3.wav" ,
                    "damage_4.wav" 
        };

		// サウンドマネージャが持つサウンド情報
		private Dictionary<string, SoundEntry> soundMap;
		public int idx;
		public SoundManager() {
			List<string> resourceList = new List<string>();
			resourceList.Add(TITLE);
			resourceList.Add(STAGE_BGM);
			resourceList.Add(STAGE_CLEAR);
			resourceList.Add(BULLET);
			resourceList.Add(BULLET_HIT);
			resourceList.Add(BULLET_PROOF);
			resourceList.Add(ITEM_POWER);
			resourceList.Add(ENDING);
			foreach (string damageWav in DAMAGES) {
				resourceList.Add(damageWav);
			}
													
			soundMap = new Dictionary<string, SoundEntry>();
			// サウンドマネージャへ、登録
			foreach (string resource in resourceList) {
				// Dictionary.Add throws on a duplicate key, so every listed resource name must be
				// distinct.
				soundMap.Add(resource, new SoundEntry(resource));
			}
            idx = 0;
        }
		public void Play(string sound) {
			soundMap[sound].Play();
		}
		public void playDamage() {
			// Because the increment is postfix and the modulo binds before concatenation,
			// successive calls play damage_0 through damage_4 and then start again at damage_0.
			soundMap["damage_" + idx++ % 5 + ".wav"].Play();
		}
		public void Stop(string sound) {
			soundMap[sound].Stop();
		}
		public void Close() {
			foreach (SoundEntry sndEntry in soundMap.Values) {
				if (sndEntry != null) {
					sndEntry.Close();
				}
			}
		}
	}
}
