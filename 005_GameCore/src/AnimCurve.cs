/// <summary>
/// Moves an object along an animation curve and then calls the callbacks waiting for its end. The
/// curves' data is not part of this build, so a curve ends as soon as it starts, as an effect does.
/// </summary>
public class AnimCurve : FXController
{
}
