// Stand-in for the sign-in service (user accounts are kept by the maker's servers, which are not rebuilt here):
// nobody is signed in. Only a test's own call sets a user.
namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 当前登录的用户
/// </summary>
public sealed class UserService : ReactiveObject
{
    public static UserService Current { get; } = new();

    /// <summary>
    /// 登录的用户，未登录时为 <see langword="null"/>
    /// </summary>
    public UserInfo? User
    {
        get;
        internal set => this.RaiseAndSetIfChanged(ref field, value);
    }
}

/// <summary>
/// 用户信息
/// </summary>
public sealed record UserInfo(UserType UserType);
