namespace GameCore
{
    /// <summary>
    /// The spending accumulation activity.
    /// </summary>
    public class SceneActivityConsume : BasicActivity
    {
        public SceneActivityAccumulate.AccumulateData SceneActivityAccumulate = new SceneActivityAccumulate.AccumulateData();
    }
}
