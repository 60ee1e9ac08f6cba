// Stand-in of Unity's Range attribute: the Inspector's limits of a field.
namespace UnityEngine;

public class RangeAttribute : System.Attribute
{
    public RangeAttribute(float min, float max)
    {
    }
}
