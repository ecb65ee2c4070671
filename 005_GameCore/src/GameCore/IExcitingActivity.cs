namespace GameCore
{
    /// <summary>
    /// The exciting-activity phase, whose exchanges the daily exchange tab shows.
    /// </summary>
    public class IExcitingActivity : BasicActivity
    {
    }
}
