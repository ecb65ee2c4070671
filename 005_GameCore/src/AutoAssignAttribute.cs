using System;

/// <summary>
/// Marks a serialized field that the editor binds to the child object of the same name.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AutoAssignAttribute : Attribute
{
}
