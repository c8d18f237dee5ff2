/*
 * Declares a result contract whose implementers report their outcome through getStatus.
 */
using Com.Google.Android.Gms.Common.Api;
namespace Com.Google.Android.Gms.Common.Api {
public interface Result
{
	
	Com.Google.Android.Gms.Common.Api.Status getStatus  (  );
}
}
