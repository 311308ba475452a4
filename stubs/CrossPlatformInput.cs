// Stand-in for the engine maker's standard-assets touch stick
// (UnityStandardAssets.CrossPlatformInput): a virtual axis reads the engine stand-in's Input axis of
// the same name, which the host sets as the touch stick moves.
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) { return UnityEngine.Input.GetAxis(name); }
    }
}
