// Stand-in of Unity's MonoBehaviour: timed calls and coroutines, run by the engine's frame.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    public void Invoke(string methodName, float time)
    {
        InvokeRepeating(methodName, time, 0f);
    }

    public void InvokeRepeating(string methodName, float time, float repeatRate)
    {
        Engine.timers.Add(new InvokeTimer { owner = this, method = methodName, left = time, repeat = repeatRate });
    }

    /// <summary>
    /// Returns nothing here, unlike Unity's StartCoroutine, which returns a Coroutine.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        var coroutine = new RunningCoroutine { owner = this, routine = routine };
        Engine.coroutines.Add(coroutine);
        Engine.Step(coroutine);
    }
}
