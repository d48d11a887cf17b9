using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
    public sealed class FormUtil
    {
        private FormUtil() { }

        public static void PopulateComboBox(ComboBox comboBox, object[] items)
        {
            comboBox.Items.Clear();
            if (items != null)
            {
                comboBox.Items.AddRange(items);
            }
        }

        /// <summary>
        /// Fills the combo box and selects the given text when it is among the items.
        /// </summary>
        public static void PopulateComboBox(ComboBox comboBox, object[] items, string selected)
        {
            PopulateComboBox(comboBox, items);
            int index = selected == null ? -1 : comboBox.Items.IndexOf(selected);
            if (index >= 0)
            {
                comboBox.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Refills the combo box, keeping the selected text when it is still an item and taking
        /// the first item otherwise.
        /// </summary>
        public static void RePopulateComboBox(ComboBox comboBox, object[] items)
        {
            object selected = comboBox.SelectedItem;
            PopulateComboBox(comboBox, items);
            int index = selected == null ? -1 : comboBox.Items.IndexOf(selected);
            if (index < 0 && comboBox.Items.Count > 0)
            {
                index = 0;
            }
            comboBox.SelectedIndex = index;
        }
    }
}
