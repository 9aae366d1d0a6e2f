// Stand-in for the Boo runtime library (not served by NuGet): GUI_Loader names the namespace and calls nothing in it.
namespace Boo.Lang.Runtime
{
}
