// Stand-in for the PropertyGridEx library (a property grid that shows a list of custom properties), which cannot be had
// here. It is a plain PropertyGrid: with ShowCustomProperties set it shows the CustomProperty items of Item, grouped by
// category, read-only where asked, with a drop-down of the Choices where given; an edit sets the item's Value and is
// reported through PropertyValueChanged with the item's Name as label. Refresh shows the items' current values.
// DocCommentTitle, DocCommentDescription and ToolStrip hand out labels and a tool strip of their own that are not shown.
// Only the members ConditionControl and te_wiisen use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyGridEx
{
    public class PropertyGridEx : PropertyGrid
    {
        private readonly CustomPropertyCollection item = new CustomPropertyCollection();
        private readonly Label docCommentTitle = new Label();
        private readonly Label docCommentDescription = new Label();
        private readonly ToolStrip toolStrip = new ToolStrip();
        private bool showCustomProperties;
        private int shownCount;

        public CustomPropertyCollection Item
        {
            get { return item; }
        }

        public bool ShowCustomProperties
        {
            set
            {
                showCustomProperties = value;
                SelectedObject = value ? new CustomPropertyView(item) : null;
                shownCount = item.Count;
            }
        }

        public Label DocCommentTitle
        {
            get { return docCommentTitle; }
        }

        public Label DocCommentDescription
        {
            get { return docCommentDescription; }
        }

        public Image DocCommentImage { get; set; }

        public ToolStrip ToolStrip
        {
            get { return toolStrip; }
        }

        public override void Refresh()
        {
            // Items may have been added since the grid last read them.
            if (showCustomProperties && shownCount != item.Count)
            {
                ShowCustomProperties = true;
            }
            base.Refresh();
        }

        // Reports the value the item had before the edit as OldValue (Mono's grid hands the new one).
        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
        {
            CustomPropertyDescriptor descriptor = e.ChangedItem.PropertyDescriptor as CustomPropertyDescriptor;
            base.OnPropertyValueChanged(descriptor == null ? e : new PropertyValueChangedEventArgs(e.ChangedItem, descriptor.OldValue));
        }
    }

    public class CustomProperty
    {
        internal bool IsReadOnly;
        internal string Category;
        internal bool Visible;

        internal CustomProperty(string name, object value, bool isReadOnly, string category, string description, bool visible)
        {
            Name = name;
            Value = value;
            IsReadOnly = isReadOnly;
            Category = category;
            Description = description;
            Visible = visible;
        }

        public string Name { get; private set; }

        public object Value { get; set; }

        public string Description { get; private set; }

        public CustomChoices Choices { get; set; }
    }

    public class CustomPropertyCollection
    {
        private readonly List<CustomProperty> properties = new List<CustomProperty>();

        public int Count
        {
            get { return properties.Count; }
        }

        public CustomProperty this[int index]
        {
            get { return properties[index]; }
        }

        public void Add(string name, object value, bool isReadOnly, string category, string description, bool visible)
        {
            properties.Add(new CustomProperty(name, value, isReadOnly, category, description, visible));
        }
    }

    // The values to choose from; sorted unless asked to keep their order.
    public class CustomChoices : ArrayList
    {
        public CustomChoices(string[] values, bool sorted)
            : base(values)
        {
            if (sorted)
            {
                Sort();
            }
        }
    }

    // Shows the visible items of a CustomPropertyCollection to the grid as the properties of one object.
    internal class CustomPropertyView : CustomTypeDescriptor
    {
        private readonly CustomPropertyCollection items;

        public CustomPropertyView(CustomPropertyCollection items)
        {
            this.items = items;
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Visible)
                {
                    properties.Add(new CustomPropertyDescriptor(items[i]));
                }
            }
            return new PropertyDescriptorCollection(properties.ToArray());
        }

        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
    }

    internal class CustomPropertyDescriptor : PropertyDescriptor
    {
        private readonly CustomProperty property;

        // The category gets a trailing space that does not show: Mono's grid looks a category up among the property
        // labels and loses a property named like its category (ConditionControl has "Tekening" in "Tekening").
        public CustomPropertyDescriptor(CustomProperty property)
            : base(property.Name, new Attribute[] { new CategoryAttribute(property.Category + " "), new DescriptionAttribute(property.Description) })
        {
            this.property = property;
        }

        public override Type ComponentType
        {
            get { return typeof(CustomPropertyView); }
        }

        public override bool IsReadOnly
        {
            get { return property.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return property.Value == null ? typeof(string) : property.Value.GetType(); }
        }

        public override TypeConverter Converter
        {
            get { return property.Choices == null ? base.Converter : new ChoicesConverter(property.Choices); }
        }

        public override object GetValue(object component)
        {
            return property.Value;
        }

        internal object OldValue { get; private set; }

        public override void SetValue(object component, object value)
        {
            OldValue = property.Value;
            property.Value = value;
            OnValueChanged(component, EventArgs.Empty);
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }

    // Offers the choices in the grid's drop-down; only they can be picked.
    internal class ChoicesConverter : StringConverter
    {
        private readonly CustomChoices choices;

        public ChoicesConverter(CustomChoices choices)
        {
            this.choices = choices;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(choices);
        }
    }
}
