using System;

/// <summary>
/// Marks a fixed-width string field with the name of its length constant, e.g. "S1Common.Buff_Len_256".
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class LengthAttribute : Attribute
{
    public string Name;

    public LengthAttribute(string name)
    {
        Name = name;
    }
}
