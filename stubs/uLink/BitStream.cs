// Stand-in for the uLink networking library, which can't be had here. Not uLink's code.
namespace uLink
{
}
