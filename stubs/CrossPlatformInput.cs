// Stand-in for the standard assets' cross-platform input: missionValues imports the namespace
// and uses nothing of it, so it holds no members.
namespace UnityStandardAssets.CrossPlatformInput
{
    static class CrossPlatformInputManager
    {
    }
}
