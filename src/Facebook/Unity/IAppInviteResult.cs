// Stand-in: an empty declaration of the Facebook SDK's app invite result, which only
// IMobileFacebook names; it stands here because it extends IResult.
namespace Facebook.Unity {
  public interface IAppInviteResult : IResult {
  }
}
