/// <summary>
/// The details of the cheer positions.
/// </summary>
public class UIDlgAvatarCheerDetail : UIModule
{
}
