/*
 * Declares C# interfaces that mirror Play services types. A Result carries a Status, and
 * ResultCallback<R> receives one result of type R. The player stats interfaces expose per-player
 * figures such as session counts, churn probability and spend probabilities. Stats.loadPlayerStats
 * takes an API client and a bool and returns a PendingResult of the load result. In the
 * GooglePlayGames namespace, IClientImpl creates platform configurations and token clients, and
 * ReportProgress is a delegate for progress reports.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		global::Com.Google.Android.Gms.Common.Api.Status getStatus();
	}
	
	public interface ResultCallback<R> where R : global::Com.Google.Android.Gms.Common.Api.Result
	{
		void onResult(R arg_Result_1);
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface PlayerStats
	{
		float getAverageSessionLength();
		float getChurnProbability();
		int getDaysSinceLastPlayed();
		int getNumberOfPurchases();
		int getNumberOfSessions();
		float getSessionPercentile();
		float getSpendPercentile();
		float getSpendProbability();
		float getHighSpenderProbability();
		float getTotalSpendNext28Days();
	}
	
	public interface Stats
	{
		global::Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
	
	public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result
	{
		global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
	}
}

namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		global::GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
		global::GooglePlayGames.TokenClient CreateTokenClient(string playerId, bool reset);
		/// <summary>
		/// The stats do not come back as a return value: callback receives them together with a
		/// status code.
		/// </summary>
		void GetPlayerStats(global::System.IntPtr apiClientPtr, global::System.Action<global::GooglePlayGames.BasicApi.CommonStatusCodes, global::GooglePlayGames.BasicApi.PlayerStats> callback);
	}
	
	internal delegate void ReportProgress(string id, double progress, global::System.Action<bool> callback);
}
