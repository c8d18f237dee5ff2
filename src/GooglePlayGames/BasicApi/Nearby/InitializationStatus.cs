using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// The possible outcomes when attempting to initialize the
    /// discovery manager instance.
    /// </summary>
    /// <remarks>
    /// Success indicates a successful creation.
    /// VersionUpdateRequired indicates that the client needs to perform a
    /// system module update for Nearby Connections to be able
    /// to function. In this scenario the result should be reported
    /// to the user and the manager initialization code aborted.
    /// InternalError indicates a non-recoverable failure of the
    /// initialization code.
    /// </remarks>
    public enum InitializationStatus
    {
        /// <summary>
        /// Success is value 0, so it is also the default of an unset InitializationStatus. The two
        /// other values mean the manager must not be used.
        /// </summary>
        Success,
        VersionUpdateRequired,
        InternalError,
    }
}
