// Stand-in for HOTween's PathType (how a path joins its points).
namespace Holoville.HOTween
{
    public enum PathType
    {
        Linear,
        Curved
    }
}
