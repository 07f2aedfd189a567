/*
 * Base container for one stage's enemies, background messages, items and boss. The lists start
 * empty. The getters return the lists themselves, so any changes a caller makes are changes to the
 * stage. IsCleared reads boss, which is not assigned here and must be set before it is called.
 */
using System.Collections.Generic;

namespace GigaShooter.Stages {
	class Stage {
		// 敵リスト
		protected List<Enemy> enemyList;
		// 背景メッセージリスト
		protected List<TextMsg> msgList;
		// アイテムリスト
		protected List<Item> itemList;
		// ボス
		protected Enemy boss;
		public Stage() {
			this.enemyList = new List<Enemy>();
			this.msgList = new List<TextMsg>();
			this.itemList = new List<Item>();
		}
		public List<Enemy> GetEnemyList() {
			return this.enemyList;
		}
		public List<TextMsg> GetMsgList() {
			return this.msgList;
		}
		public List<Item> GetItemList() {
			return this.itemList;
		}
		public bool IsCleared() {
			return this.boss.IsBeaten();
		}
	}
}
