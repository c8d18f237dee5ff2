using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Determines the source of the data retrieved when calling a data fetch method.  CACHE_OR_NETWORK returns data from the
    /// local cache if possible, and falls back to retrieving data from the server.  NETWORK_ONLY will force only using the
    /// server for retrieving data.  You should only use NETWORK_ONLY in cases where this data must be completely up to date.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// The summary's CACHE_OR_NETWORK and NETWORK_ONLY are these two members.
        /// ReadCacheOrNetwork is value 0, so it is the default source.
        /// </summary>
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }
}
