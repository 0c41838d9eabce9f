/*
 * Provides an attached flag, inherited down the visual tree, that lets a container turn off
 * transition animations for the controls beneath it. It defaults to true. The Get and Set methods
 * are the accessors XAML uses for the attached property.
 */
namespace LANBEREX.ELNEREL.UI;

/// <summary>
/// 控件的动画开关
/// </summary>
public static class Animations
{
    /// <summary>
    /// 为 <see langword="false"/> 时其中的控件（如 AppItem）不播放过渡动画；向子控件继承
    /// </summary>
    public static readonly AttachedProperty<bool> EnableAnimationsProperty =
        AvaloniaProperty.RegisterAttached<Control, bool>("EnableAnimations", typeof(Animations), true, inherits: true);

    public static bool GetEnableAnimations(Control control) => control.GetValue(EnableAnimationsProperty);

    public static void SetEnableAnimations(Control control, bool value) => control.SetValue(EnableAnimationsProperty, value);
}
