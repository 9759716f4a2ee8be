/// <summary>
/// Kinds of reward for ShowRewardedVideo; only Coins pays out there.
/// </summary>
public enum RewardType
{
    Coins
}
