using System.Windows.Forms;

namespace ObveTec.Windows.Forms
{
    /// <summary>
    /// Edits a list box at its selected item, keeping an item selected. Nothing happens without a
    /// selection, or when the item already stands where it would move.
    /// </summary>
    public static class ListBoxExtensions
    {
        /// <summary>
        /// Removes the selected item and selects the one now at its place, or the new last item.
        /// </summary>
        public static void RemoveItem(this ListBox listBox)
        {
            int index = listBox.SelectedIndex;
            if (index < 0) return;
            listBox.Items.RemoveAt(index);
            listBox.SelectedIndex = System.Math.Min(index, listBox.Items.Count - 1);
        }

        public static void MoveToTop(this ListBox listBox)
        {
            Move(listBox, 0);
        }

        public static void MoveUp(this ListBox listBox)
        {
            Move(listBox, listBox.SelectedIndex - 1);
        }

        public static void MoveDown(this ListBox listBox)
        {
            Move(listBox, listBox.SelectedIndex + 1);
        }

        public static void MoveToBottom(this ListBox listBox)
        {
            Move(listBox, listBox.Items.Count - 1);
        }

        static void Move(ListBox listBox, int target)
        {
            int index = listBox.SelectedIndex;
            if (index < 0 || target < 0 || target >= listBox.Items.Count || target == index) return;
            var item = listBox.Items[index];
            listBox.Items.RemoveAt(index);
            listBox.Items.Insert(target, item);
            listBox.SelectedIndex = target;
        }
    }
}
