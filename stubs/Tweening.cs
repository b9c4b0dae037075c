// Stand-in for the tween library (bought asset, not rebuilt): src/ has only its using, so the
// namespace holds no member.
namespace DG.Tweening
{
    internal static class Placeholder
    {
    }
}
