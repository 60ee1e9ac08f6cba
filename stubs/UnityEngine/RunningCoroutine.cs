// Part of the engine stand-in: a coroutine that MonoBehaviour.StartCoroutine started.
using System.Collections;

namespace UnityEngine;

internal class RunningCoroutine
{
    public MonoBehaviour owner;
    public IEnumerator routine;
    public int frame;
}
