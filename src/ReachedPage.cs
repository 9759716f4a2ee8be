/// <summary>
/// Names the pages AdsManager.SetStatus reacts to; Menu is the only one.
/// </summary>
public enum ReachedPage
{
    Menu
}
