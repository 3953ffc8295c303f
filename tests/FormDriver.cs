using System;
using System.Reflection;
using System.Windows.Forms;

// Mono's Windows Forms talks to the X server through one connection and must be used from one
// thread at a time, so the test classes, which all make forms, run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives a feature form as a user does: its controls and handlers are private, so they are
/// reached by name.
/// </summary>
static class FormDriver
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static T Control<T>(Form form, string name) where T : Control
    {
        return (T)form.GetType().GetField(name, Private).GetValue(form);
    }

    public static string Text(Form form, string name)
    {
        return Control<Control>(form, name).Text;
    }

    public static void Type(Form form, string name, string text)
    {
        Control<Control>(form, name).Text = text;
    }

    public static void Click(Form form, string handler)
    {
        Raise(form, handler, EventArgs.Empty);
    }

    public static void Press(Form form, string handler, Keys key)
    {
        Raise(form, handler, new KeyEventArgs(key));
    }

    static void Raise(Form form, string handler, EventArgs e)
    {
        try
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, e });
        }
        catch (TargetInvocationException ex)
        {
            throw ex.InnerException;
        }
    }
}
