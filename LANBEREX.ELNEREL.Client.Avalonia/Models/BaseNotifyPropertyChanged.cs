using System.ComponentModel;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 属性变更时通知的模型基类（用 RaiseAndSetIfChanged 设置属性）；
/// 没有公开的属性，派生的模型可以原样用 MemoryPack 与 MessagePack 序列化
/// </summary>
public abstract class BaseNotifyPropertyChanged : IReactiveObject
{
    public event PropertyChangedEventHandler? PropertyChanged;

    public event PropertyChangingEventHandler? PropertyChanging;

    void IReactiveObject.RaisePropertyChanging(PropertyChangingEventArgs args) => PropertyChanging?.Invoke(this, args);

    void IReactiveObject.RaisePropertyChanged(PropertyChangedEventArgs args) => PropertyChanged?.Invoke(this, args);
}
