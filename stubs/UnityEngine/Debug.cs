// Stand-in for Unity's UnityEngine.Debug (the game engine is not available here):
// only Debug.Log, the one member the DAL calls, writing the message to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
