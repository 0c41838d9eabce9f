/*
 * Holds one platform path, serialized at MessagePack key 0 and MemoryPack order 0, with change
 * notification.
 */
#pragma warning disable CS8618
namespace LANBEREX.ELNEREL.Models;

[MessagePackObject(false)]
[MemoryPackable(SerializeLayout.Explicit)]
public partial class PlatformSettings : BaseNotifyPropertyChanged
{
    string platformPath;
    /// <summary>
    /// Notification fires only when the assigned value differs from the stored one.
    /// </summary>
    [Key(0), Reactive, MemoryPackOrder(0)] public string PlatformPath { get => platformPath; set => this.RaiseAndSetIfChanged(ref platformPath, value); }
}
#pragma warning restore CS8618
