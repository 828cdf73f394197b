using System.Collections.Generic; // List

namespace SAO.Game.Character
{
	/// <summary>
	/// モブの死亡状態の状態
	/// </summary>
	public enum eMobDeadState {
		/// <summary>
		/// Alive is 0, so a default value reads as alive. The states run in death-sequence order up
		/// to End (8).
		/// </summary>
		Alive = 0,						// 生きてる

		DeadAnimationStart,				// 死亡アニメーション
		DeadAnimationWait,				// 死亡アニメーション終了待ち
		DeadEffectStart,				// 死亡演出(エフェクト再生)
		DeadEffectWait,					// 死亡演出(エフェクト終了待ち)
		EndBossPerformance,				// 死亡時中ボス演出終了
		EndBossPerformanceWait,			// 死亡時中ボス演出終了待ち

		DestroyMob,						// 死亡リスト待ち
		End								// 終了状態

	}
}
