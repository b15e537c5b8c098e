/*
 * Drives dialogs without showing them, by reflecting on their private fields and methods. Get and
 * Call search the form's own type and then each base type in turn. Click and Execute pass the
 * sender and EventArgs pair that a handler expects. Pick runs the path split and shape type check
 * a chosen file goes through, then fills the text box.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Reaches the dialogs' private controls and handlers the way the designer code wires them.
/// </summary>
static class Ui
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static T Get<T>(object form, string name)
    {
        for (Type t = form.GetType(); t != null; t = t.BaseType)
        {
            // Each level is searched with DeclaredOnly because asking the derived type does not
            // return private fields declared in a base class.
            FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
            if (f != null) return (T)f.GetValue(form);
        }
        throw new MissingFieldException(form.GetType().Name, name);
    }

    public static object Call(object form, string method, params object[] args)
    {
        for (Type t = form.GetType(); t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(All | BindingFlags.DeclaredOnly))
            {
                // Methods match on name and argument count only; the first match found is invoked.
                if (m.Name == method && m.GetParameters().Length == args.Length)
                {
                    // The exception the method itself threw is rethrown, so a failing dialog step
                    // shows its own error rather than the reflection wrapper.
                    try { return m.Invoke(form, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
        }
        throw new MissingMethodException(form.GetType().Name, method);
    }

    public static void Click(object form, string handler)
    {
        Call(form, handler, form, EventArgs.Empty);
    }

    public static void Activate(Form form)
    {
        Call(form, "OnActivated", EventArgs.Empty);
    }

    /// <summary>The dialog's Execute step, as its Execute button runs it.</summary>
    public static bool Execute(Form form)
    {
        return (bool)Call(form, "fncExecute_Click", form, EventArgs.Empty);
    }

    /// <summary>
    /// What openShapeFileDialog does with the file the open dialog returns.
    /// </summary>
    public static bool Pick(Form form, string path, string textBox, string button)
    {
        string name = "", dir = "";
        var args = new object[] { path, name, dir };
        // devideFilePath returns the name and folder through by-reference parameters, which Invoke
        // writes back into args.
        Call(form, "devideFilePath", args);
        name = (string)args[1];
        dir = (string)args[2];
        // The cast means Pick works only on dialogs derived from frmCommonFunctions.
        int shpType = ((SNAP_WIN.frmCommonFunctions)form).instanceSNAPLib.GetShapeType(name, dir);
        bool accepted = (bool)Call(form, "checkShapeType", shpType, name, dir, Get<Button>(form, button));
        if (accepted) Get<TextBox>(form, textBox).Text = path;
        return accepted;
    }
}
