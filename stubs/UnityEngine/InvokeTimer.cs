// Part of the engine stand-in: a call that MonoBehaviour.Invoke or InvokeRepeating set up.
namespace UnityEngine;

internal class InvokeTimer
{
    public MonoBehaviour owner;
    public string method;
    public float left, repeat;
}
