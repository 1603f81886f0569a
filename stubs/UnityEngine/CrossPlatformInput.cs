// Stand-in for the Standard Assets' cross-platform input: virtual axes by name, which outlive a
// scene change as the real manager's do.
using System;
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly HashSet<string> axes = new HashSet<string>();

        /// <summary>What a scene's on-screen joystick does; a name already registered is refused.</summary>
        public static void RegisterVirtualAxis(string name)
        {
            if (!axes.Add(name)) Console.WriteLine("There is already a virtual axis named " + name + " registered.");
        }

        public static void UnRegisterVirtualAxis(string name) => axes.Remove(name);

        public static bool AxisExists(string name) => axes.Contains(name);
    }
}
