using System.IO;

namespace Sh.VisualEffects
{
    /// <summary>
    /// Компонет, воспроизводящий визуальный эффект и поддерживающий сериализацию на сервере.
    /// </summary>
    public interface ISerializableVisualComponent
    {
        /// <summary>
        /// Must read exactly what Serialize writes, in the same order and types.
        /// </summary>
        void Deserialize(BinaryReader reader);
        void Serialize(BinaryWriter writer);
    }
}
