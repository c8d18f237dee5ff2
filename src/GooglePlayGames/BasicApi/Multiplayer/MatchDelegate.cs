/*
 * Handler signature receiving a TurnBasedMatch together with a flag named shouldAutoLaunch.
 */
using UnityEngine;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
