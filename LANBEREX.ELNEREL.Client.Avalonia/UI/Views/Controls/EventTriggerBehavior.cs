// Stands in for the event-to-command behaviour of Avalonia.Xaml.Behaviors (only served for Avalonia 11, and it
// fails at run time on 12): Interaction.Behaviors, BehaviorCollection(Template), EventTriggerBehavior and
// InvokeCommandAction, with only the members the views use.
using System.Reflection;
using Avalonia.Collections;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Styling;
using Avalonia.LogicalTree;
using Avalonia.Metadata;
using Avalonia.VisualTree;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

/// <summary>
/// 控件上附加的行为
/// </summary>
public static class Interaction
{
    public static readonly AttachedProperty<BehaviorCollection?> BehaviorsProperty =
        AvaloniaProperty.RegisterAttached<Control, BehaviorCollection?>("Behaviors", typeof(Interaction));

    static Interaction()
    {
        BehaviorsProperty.Changed.AddClassHandler<Control>((control, e) =>
        {
            e.GetOldValue<BehaviorCollection?>()?.Detach();
            e.GetNewValue<BehaviorCollection?>()?.Attach(control);
        });
    }

    public static BehaviorCollection GetBehaviors(Control control)
    {
        var behaviors = control.GetValue(BehaviorsProperty);
        if (behaviors is null)
            control.SetValue(BehaviorsProperty, behaviors = []);
        return behaviors;
    }

    public static void SetBehaviors(Control control, BehaviorCollection? value) => control.SetValue(BehaviorsProperty, value);
}

/// <summary>
/// 一个控件的行为集合
/// </summary>
public sealed class BehaviorCollection : AvaloniaList<EventTriggerBehavior>
{
    Control? associatedObject;

    public BehaviorCollection()
    {
        CollectionChanged += (_, e) =>
        {
            foreach (EventTriggerBehavior behavior in e.OldItems ?? Array.Empty<object>())
                behavior.Detach();
            if (associatedObject is not null)
                foreach (EventTriggerBehavior behavior in e.NewItems ?? Array.Empty<object>())
                    behavior.Attach(associatedObject);
        };
    }

    internal void Attach(Control control)
    {
        associatedObject = control;
        foreach (var behavior in this)
            behavior.Attach(control);
    }

    internal void Detach()
    {
        foreach (var behavior in this)
            behavior.Detach();
        associatedObject = null;
    }
}

/// <summary>
/// 样式中设置的行为集合：每个控件各建一份
/// </summary>
public sealed class BehaviorCollectionTemplate : ITemplate
{
    [Content, TemplateContent(TemplateResultType = typeof(BehaviorCollection))]
    public object? Content { get; set; }

    public object? Build() => TemplateContent.Load<BehaviorCollection>(Content)?.Result;
}

/// <summary>
/// 来源对象（默认为附加的控件）引发指定事件时执行其中的动作
/// </summary>
public sealed class EventTriggerBehavior : StyledElement
{
    static readonly MethodInfo OnEventMethod = typeof(EventTriggerBehavior).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance)!;

    public static readonly StyledProperty<string?> EventNameProperty =
        AvaloniaProperty.Register<EventTriggerBehavior, string?>(nameof(EventName));

    public static readonly StyledProperty<object?> SourceObjectProperty =
        AvaloniaProperty.Register<EventTriggerBehavior, object?>(nameof(SourceObject));

    public string? EventName
    {
        get => GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    /// <summary>
    /// 引发事件的对象，或它在名称范围中的名称；未设置时为附加的控件
    /// </summary>
    public object? SourceObject
    {
        get => GetValue(SourceObjectProperty);
        set => SetValue(SourceObjectProperty, value);
    }

    [Content]
    public AvaloniaList<InvokeCommandAction> Actions { get; } = [];

    Control? associatedObject;
    (object Source, EventInfo Event, Delegate Handler)? subscription;

    internal void Attach(Control control)
    {
        associatedObject = control;
        if (LogicalChildren.Count == 0)
            LogicalChildren.AddRange(Actions);
        control.AttachedToVisualTree += OnAttachedToVisualTree;
        control.DetachedFromVisualTree += OnDetachedFromVisualTree;
        if (control.IsAttachedToVisualTree())
            OnAttachedToVisualTree(control, null!);
    }

    internal void Detach()
    {
        if (associatedObject is not { } control)
            return;
        OnDetachedFromVisualTree(control, null!);
        control.AttachedToVisualTree -= OnAttachedToVisualTree;
        control.DetachedFromVisualTree -= OnDetachedFromVisualTree;
        associatedObject = null;
    }

    /// <summary>
    /// 控件进入可视树后：行为加入它的逻辑树，绑定（如 $parent）才能找到上级；名称此时才能找到，故此时才订阅事件
    /// </summary>
    void OnAttachedToVisualTree(object? sender, VisualTreeAttachmentEventArgs e)
    {
        var control = associatedObject!;
        ((ISetLogicalParent)this).SetParent(control);
        var source = SourceObject is string name
            ? control.GetSelfAndLogicalAncestors().OfType<StyledElement>().FirstOrDefault(c => c.Name == name) ?? control.FindNameScope()?.Find(name)
            : SourceObject ?? control;
        if (source?.GetType().GetEvent(EventName ?? "") is not { EventHandlerType: { } handlerType } eventInfo)
            return;
        var handler = Delegate.CreateDelegate(handlerType, this, OnEventMethod);
        eventInfo.AddEventHandler(source, handler);
        subscription = (source, eventInfo, handler);
    }

    void OnDetachedFromVisualTree(object? sender, VisualTreeAttachmentEventArgs e)
    {
        if (subscription is var (source, eventInfo, handler))
            eventInfo.RemoveEventHandler(source, handler);
        subscription = null;
        ((ISetLogicalParent)this).SetParent(null);
    }

    void OnEvent(object? sender, EventArgs e)
    {
        foreach (var action in Actions)
            action.Execute();
    }
}

/// <summary>
/// 执行命令的动作
/// </summary>
public sealed class InvokeCommandAction : StyledElement
{
    public static readonly StyledProperty<ICommand?> CommandProperty =
        AvaloniaProperty.Register<InvokeCommandAction, ICommand?>(nameof(Command));

    public static readonly StyledProperty<object?> CommandParameterProperty =
        AvaloniaProperty.Register<InvokeCommandAction, object?>(nameof(CommandParameter));

    public ICommand? Command
    {
        get => GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object? CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    internal void Execute()
    {
        if (Command?.CanExecute(CommandParameter) == true)
            Command.Execute(CommandParameter);
    }
}
