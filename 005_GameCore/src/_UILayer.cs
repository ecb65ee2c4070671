/// <summary>
/// The layer a module is shown on; the UI manager hands it to each module it shows.
/// </summary>
public class _UILayer
{
}
