using FluentAvalonia.UI.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

/// <summary>
/// 页面中的提示条：标题、消息、严重程度、操作按钮
/// </summary>
public class Snackbar : FAInfoBar
{
    protected override Type StyleKeyOverride => typeof(FAInfoBar);
}
