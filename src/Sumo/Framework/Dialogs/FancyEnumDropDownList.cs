using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sumo.Framework.Dialogs
{
    /// <summary>
    /// A drop-down list of an enum's members, shown by their Description text.
    /// </summary>
    public class FancyEnumDropDownList : ComboBox
    {
        public event EventHandler SelectedItemChanged;

        public bool DoEnumValuesExist { get; set; }

        public HorizontalAlignment TextAlign { get; set; }

        /// <summary>
        /// Lists the members of TEnum in declaration order.
        /// </summary>
        public void Setup<TEnum>() where TEnum : struct
        {
            this.Items.Clear();
            foreach (var field in typeof(TEnum).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                var description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                this.Items.Add(new EnumItem(field.GetValue(null), description != null ? description.Description : field.Name));
            }
        }

        /// <summary>
        /// Selects the member with this value; a value that names no member selects nothing.
        /// </summary>
        public void SetSelectedItemByValue<TEnum>(TEnum value) where TEnum : struct
        {
            var index = -1;
            for (var i = 0; i < this.Items.Count; i++)
            {
                if (((EnumItem)this.Items[i]).Value.Equals(value))
                    index = i;
            }
            this.SelectedIndex = index;
        }

        /// <summary>
        /// The selected member, or TEnum's default when nothing is selected.
        /// </summary>
        public TEnum GetSelectedItemValue<TEnum>() where TEnum : struct
        {
            var item = this.SelectedItem as EnumItem;
            return item != null ? (TEnum)item.Value : default(TEnum);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Event.OnEventHandler(this.SelectedItemChanged, this);
        }

        private sealed class EnumItem
        {
            public EnumItem(object value, string text)
            {
                this.Value = value;
                this.Text = text;
            }

            public object Value { get; private set; }
            public string Text { get; private set; }

            public override string ToString()
            {
                return this.Text;
            }
        }
    }
}
