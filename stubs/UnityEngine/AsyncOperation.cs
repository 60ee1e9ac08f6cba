// Stand-in of Unity's AsyncOperation: a level load, done once the level is built.
namespace UnityEngine;

public class AsyncOperation
{
    public bool isDone { get; internal set; }
}
