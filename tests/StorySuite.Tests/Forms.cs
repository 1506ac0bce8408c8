/*
 * Helpers reach a program's forms by designer names. Menu searches the whole main menu tree, depth
 * first. Rows turns the list into text arrays, and Select and DoubleClick act on a row the way a
 * user would. Field reads a private field through reflection.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace StorySuite.Tests
{
    /// <summary>Reaches a program's menus, list rows and handlers by the names its designer gave them.</summary>
    public static class Forms
    {
        public static ToolStripMenuItem Menu(Form form, string name)
        {
            // Single throws when no item, or more than one, has the name; MainMenuStrip must be
            // set.
            return Items(form.MainMenuStrip.Items).Single(i => i.Name == name);
        }

        private static System.Collections.Generic.IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            // OfType skips separators and other non-menu items; a parent is yielded before its
            // children.
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem child in Items(item.DropDownItems))
                {
                    yield return child;
                }
            }
        }

        public static ListView List(Form form)
        {
            return DialogDriver.Find<ListView>(form, "listView");
        }

        public static string[][] Rows(Form form)
        {
            return List(form).Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        public static void Select(Form form, string text)
        {
            ListView list = List(form);
            // Cleared first, so only the chosen row ends up selected.
            list.SelectedItems.Clear();
            // The first row that has the text in any column; First throws when none has it.
            list.Items.Cast<ListViewItem>().First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == text)).Selected = true;
        }

        /// <summary>Double-clicks the selected row.</summary>
        public static void DoubleClick(Form form)
        {
            // OnDoubleClick is protected, so it is called by reflection to raise the list's
            // DoubleClick handlers.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List(form), new object[] { System.EventArgs.Empty });
        }

        public static object Field(object target, string name)
        {
            // GetField returns null for an unknown name, and GetValue then throws.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }
}
