// Stand-in for the DirectShowLib video-capture library, which can't be had here (the NuGet
// registry does not serve it). Startup.cs names its namespace and calls none of its members,
// so the namespace alone is declared.
namespace DirectShowLib
{
}
