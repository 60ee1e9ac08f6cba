// Stand-in of Unity's Behaviour: a component that can be switched on and off.
namespace UnityEngine;

public class Behaviour : Component
{
    internal bool awoken, started;
    private bool _enabled = true;

    public bool enabled
    {
        get { return _enabled; }
        set
        {
            if (_enabled == value)
            {
                return;
            }
            _enabled = value;
            if (awoken && Engine.building == 0 && gameObject.activeInHierarchy)
            {
                Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }
}
