/*
 * Declares an events client that fetches all events, or one by id, from a chosen DataSource and
 * passes the results and a ResponseStatus to a callback; it can also increment an event by a step
 * count.
 */
using System;
using UnityEngine;
using GooglePlayGames.BasicApi.Multiplayer;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        void FetchEvent(DataSource source, string eventId,
            Action<ResponseStatus, IEvent> callback);

        void IncrementEvent(string eventId, uint stepsToIncrement);
    }

    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2
    }
}
