// Stand-in of Unity's LensFlare: a light that is shown while enabled.
namespace UnityEngine;

public class LensFlare : Behaviour
{
}
