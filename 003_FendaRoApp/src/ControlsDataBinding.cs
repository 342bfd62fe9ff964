using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Binds the controls of a form to the properties of the same name of an object: check boxes
    /// through Checked (bool properties), the others through Text (string and number properties).
    /// </summary>
    public static class ControlsDataBinding
    {
        public static void DataBind(object source, Control container, DataSourceUpdateMode mode)
        {
            if (source == null || container == null) return;
            foreach (Control control in container.Controls)
            {
                PropertyInfo prop = string.IsNullOrEmpty(control.Name) ? null : source.GetType().GetProperty(control.Name);
                if (prop != null && prop.CanRead)
                {
                    Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    string member = control is CheckBox ? (type == typeof(bool) ? "Checked" : null)
                        : (type == typeof(string) || type.IsPrimitive || type == typeof(decimal) ? "Text" : null);
                    if (member != null)
                    {
                        control.DataBindings.Clear();
                        control.DataBindings.Add(member, source, prop.Name, true, mode, "");
                        continue;
                    }
                }
                if (control.HasChildren) DataBind(source, control, mode);
            }
        }
    }
}
