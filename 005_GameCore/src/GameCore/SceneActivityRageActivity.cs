/*
 * Activity holding only a plain ActivityData, created with the object.
 */
namespace GameCore
{
    public class SceneActivityRageActivity : BasicActivity
    {
        public ActivityData Data = new ActivityData();
    }
}
