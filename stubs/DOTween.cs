// Stand-in for the DOTween library: menuscript only imports its namespace.
namespace DG.Tweening
{
}
