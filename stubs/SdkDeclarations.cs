// Stand-ins for the Facebook, Google Play Games and Google Play Services types that only the SDK
// interface files in src/ name: empty declarations, no job calls them. IAppInviteResult extends
// src/'s IResult, so its empty declaration stands beside it in src/Facebook/Unity.
namespace Facebook.Unity
{
	public class AccessToken
	{
	}

	public interface IFacebook
	{
	}

	public interface IFacebookCallbackHandler
	{
	}
}

namespace GooglePlayGames
{
	public class PlayGamesLocalUser
	{
		public class PlayerStats
		{
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum CommonStatusCodes
	{
	}

	public enum ResponseStatus
	{
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}

namespace GooglePlayGames.BasicApi.Nearby
{
	public struct EndpointDetails
	{
	}
}

namespace GooglePlayGames.Native
{
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}

	public class PendingResult<R>
	{
	}

	public class GoogleApiClient
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject
	{
	}

	public interface PlayerStats
	{
	}
}
