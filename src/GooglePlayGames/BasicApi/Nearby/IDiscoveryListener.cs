using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.Native;

namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// A found endpoint arrives with full details, but a lost one arrives only by id. Keep the
    /// details from OnEndpointFound to know which endpoint was lost.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Called when a manager has found an endpoint to advertise.
        /// </summary>
        /// <param name="discoveredEndpoint">Discovered endpoint's information.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when a manager loses a discovered endpoint.
        /// </summary>
        /// <param name="lostEndpointId">The ID of the endpoint to inform about.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
