/// <summary>
/// Where a friend stands (PlayerSE.FriendPlace); no value is ever read or set.
/// </summary>
public enum FriendPlace
{
}
