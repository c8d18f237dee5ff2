using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Both callbacks identify the sender only by endpoint id. A message sent unreliably can vanish
    /// without any callback here, so a gap is never reported. Payloads that must arrive need
    /// reliable sending.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called when a discovery manager has received a message from an endpoit.
        /// </summary>
        /// <remarks>
        /// <para>Although message payloads can still be lost under certain conditions, the Nearby
        /// Connections service provides reliable transmission of data.
        /// sendReliable(...) users will always receive the message intact, where as sendUnreliable(...)
        /// users will simply have a smaller chance of a lost message but no protection against it.</para>
        /// <para>Developers can use the isReliableMessage flag to determine how the payload was sent.</para>
        /// </remarks>
        /// <param name="remoteEndpointId">The ID of the endpoint sending the message.</param>
        /// <param name="data">The data sent over.</param>
        /// <param name="isReliableMessage">If set to <c>true</c> the message was sent reliably.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, 
            bool isReliableMessage);

        /// <summary>
        /// Called when a discovery manager has notice of another endpoit disconnecting from
        /// the network.
        /// </summary>
        /// <param name="remoteEndpointId">The ID of the endpoint that disconnected.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
