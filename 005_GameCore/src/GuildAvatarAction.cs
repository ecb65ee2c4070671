using UnityEngine;

/// <summary>
/// Marks the guild leader's model in the guild hall, which plays its idle animation on its own.
/// </summary>
public class GuildAvatarAction : MonoBehaviour
{
}
