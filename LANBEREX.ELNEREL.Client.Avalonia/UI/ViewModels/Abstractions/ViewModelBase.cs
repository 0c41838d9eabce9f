namespace LANBEREX.ELNEREL.UI.ViewModels.Abstractions;

/// <summary>
/// 视图模型基类
/// </summary>
public abstract class ViewModelBase : ReactiveObject;
