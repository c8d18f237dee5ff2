/*
 * Creates platform configuration and token clients, and looks up player stats for a native API
 * client pointer, reporting a status code and the stats through a callback.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient();

        void GetPlayerStats(IntPtr apiClient, Action<CommonStatusCodes, PlayGamesLocalUser.PlayerStats> callback);
    }
}
