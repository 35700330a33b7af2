/*
 * Spine attachment kinds, numbered implicitly from zero in declared order.
 */
namespace Spine
{
    public enum AttachmentType
    {
        Region,
        Boundingbox,
        Mesh,
        Linkedmesh,
        Path
    }
}
