using System;

namespace SAO.Network
{
	//接続状態
	public enum eConnection
	{
		/// <summary>
		/// The order follows the connection sequence, from Non (0) to Failed (15). Inserting a
		/// member shifts every later value.
		/// </summary>
		Non = 0 ,			//	なし
		Connect ,			//	接続実行
		Environment ,		//	通信環境取得
		Authenticate ,		//	認証サーバへリクエスト
		AuthenticateWait ,	//	認証サーバから応答待ち
		AuthenticateFail ,	//	認証サーバへのリクエストに失敗
		ServerStop ,		//	サーバメンテ中
		Login ,				//	キャラクター切替サーバへ通信
		LoginWait ,			//	キャラクター切替サーバから応答待ち
		LoginFail ,			//	キャラクター切替サーバへの通信に失敗
		LogionDouble ,		//	既にログイン中
		CharacterCreate ,	//	キャラクターを作成
		CharacterCreateFail,//	キャラクター作成失敗
		Disconnect ,		//	切断中
		Error ,				//	通信エラー
		Failed ,			//	通信失敗(切断不完全状態)
	};
}
