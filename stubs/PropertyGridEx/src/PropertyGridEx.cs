// Stand-in for the PropertyGridEx control library (not a package): a standard PropertyGrid that
// shows a collection of custom properties (name, value or bound member, category, description,
// read-only, visibility, choice list, button editor).
namespace PropertyGridEx
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class PropertyGridEx : PropertyGrid
    {
        private readonly CustomPropertyCollection items = new CustomPropertyCollection();
        private bool showCustomProperties;
        private ToolStrip toolStrip;
        private Label docTitle = new Label(), docDescription = new Label();

        public CustomPropertyCollection Item => this.items;

        public bool ShowCustomProperties
        {
            get { return this.showCustomProperties; }
            set
            {
                this.showCustomProperties = value;
                if (value) this.SelectedObject = this.items;
            }
        }

        /// <summary>The grid's own tool bar (found by its field), else a tool bar of this control.</summary>
        public ToolStrip ToolStrip
        {
            get
            {
                if (this.toolStrip == null)
                {
                    for (var t = typeof(PropertyGrid); t != null && this.toolStrip == null; t = t.BaseType)
                        foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                            if (typeof(ToolStrip).IsAssignableFrom(f.FieldType) && f.GetValue(this) is ToolStrip ts) { this.toolStrip = ts; break; }
                    if (this.toolStrip == null) this.toolStrip = new ToolStrip();
                }
                return this.toolStrip;
            }
        }

        public Label DocCommentTitle => this.docTitle;
        public Label DocCommentDescription => this.docDescription;
        public Image DocCommentImage { get; set; }
        // Mono's PropertyGrid lacks these two (.NET 4.x); the settings are kept here.
        public new Color CategorySplitterColor { get; set; }
        public new bool CanShowVisualStyleGlyphs { get; set; } = true;

        public override void Refresh()
        {
            if (this.showCustomProperties) this.SelectedObject = this.items;
            base.Refresh();
        }
    }

    public class CustomPropertyCollection : List<CustomProperty>, ICustomTypeDescriptor
    {
        public void Add(string name, object value, string category, bool readOnly, string description, string unit, bool visible = true)
        {
            this.Add(new CustomProperty(string.IsNullOrEmpty(unit) ? name : name + " [" + unit + "]", value, readOnly, category, description, visible));
        }

        public void Add(string name, object value, bool readOnly, string category, string description, bool visible)
        {
            this.Add(new CustomProperty(name, value, readOnly, category, description, visible));
        }

        public void Add(string name, ref object objRef, string property, bool readOnly, string category, string description, bool visible)
        {
            this.Add(new CustomProperty(name, ref objRef, property, readOnly, category, description, visible));
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var list = new List<PropertyDescriptor>();
            foreach (var p in this)
                if (p.Visible) list.Add(new CustomProperty.CustomPropertyDescriptor(p, attributes));
            return new PropertyDescriptorCollection(list.ToArray());
        }

        public PropertyDescriptorCollection GetProperties() => this.GetProperties(null);
        public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(this, true);
        public string GetClassName() => TypeDescriptor.GetClassName(this, true);
        public string GetComponentName() => TypeDescriptor.GetComponentName(this, true);
        public TypeConverter GetConverter() => TypeDescriptor.GetConverter(this, true);
        public EventDescriptor GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);
        public PropertyDescriptor GetDefaultProperty() => null;
        public object GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);
        public EventDescriptorCollection GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);
        public EventDescriptorCollection GetEvents() => TypeDescriptor.GetEvents(this, true);
        public object GetPropertyOwner(PropertyDescriptor pd) => this;
    }

    public class CustomChoices : List<object>
    {
        public CustomChoices(object[] values) => this.AddRange(values);
    }

    public class CustomProperty
    {
        private object value;
        private readonly object target;
        private readonly string member;

        public CustomProperty() { this.Visible = true; }

        public CustomProperty(string name, object value, bool readOnly, string category, string description, bool visible)
        {
            this.Name = name; this.value = value; this.ReadOnly = readOnly;
            this.Category = category; this.Description = description; this.Visible = visible;
        }

        /// <summary>A row bound to the member <paramref name="property"/> of <paramref name="objRef"/>.</summary>
        public CustomProperty(string name, ref object objRef, string property, bool readOnly, string category, string description, bool visible)
            : this(name, null, readOnly, category, description, visible)
        {
            this.target = objRef;
            this.member = property;
        }

        public string Name { get; set; }
        public bool ReadOnly { get; set; }
        public bool Visible { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        public CustomChoices Choices { get; set; }
        public UICustomEventEditor.OnClick OnClick { get; set; }

        public object Value
        {
            get
            {
                if (this.target == null || this.member == null) return this.value;
                var p = this.target.GetType().GetProperty(this.member);
                if (p != null) return p.GetValue(this.target, null);
                return this.target.GetType().GetField(this.member)?.GetValue(this.target);
            }
            set
            {
                if (this.target == null || this.member == null) { this.value = value; return; }
                var p = this.target.GetType().GetProperty(this.member);
                if (p != null) p.SetValue(this.target, Convert.ChangeType(value, p.PropertyType), null);
                else this.target.GetType().GetField(this.member)?.SetValue(this.target, value);
            }
        }

        public Type ValueType
        {
            get
            {
                if (this.target != null && this.member != null)
                    return this.target.GetType().GetProperty(this.member)?.PropertyType ?? this.target.GetType().GetField(this.member)?.FieldType ?? typeof(object);
                return this.value?.GetType() ?? typeof(string);
            }
        }

        public class CustomPropertyDescriptor : PropertyDescriptor
        {
            private readonly CustomProperty property;

            public CustomPropertyDescriptor(CustomProperty property, Attribute[] attrs)
                : base(property.Name ?? string.Empty, attrs)
            {
                this.property = property;
            }

            /// <summary>The row this descriptor shows.</summary>
            public object CustomProperty => this.property;

            public override string Category => this.property.Category;
            public override string Description => this.property.Description;
            public override bool IsReadOnly => this.property.ReadOnly;
            public override Type ComponentType => typeof(CustomPropertyCollection);
            public override Type PropertyType => this.property.ValueType;
            public override bool CanResetValue(object component) => false;
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) => false;
            public override object GetValue(object component) => this.property.Value;

            public override void SetValue(object component, object value)
            {
                this.property.Value = value;
                this.OnValueChanged(component, EventArgs.Empty);
            }

            public override TypeConverter Converter =>
                this.property.Choices != null ? new ChoicesConverter(this.property.Choices) : base.Converter;

            public override object GetEditor(Type editorBaseType) =>
                this.property.OnClick != null && editorBaseType == typeof(UITypeEditor) ? new UICustomEventEditor() : base.GetEditor(editorBaseType);
        }

        private class ChoicesConverter : StringConverter
        {
            private readonly CustomChoices choices;
            public ChoicesConverter(CustomChoices choices) { this.choices = choices; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new StandardValuesCollection(this.choices);
        }
    }

    /// <summary>A "..." button editor that calls the row's OnClick handler; its result becomes the value.</summary>
    public class UICustomEventEditor : UITypeEditor
    {
        public delegate object OnClick(object sender, EventArgs e);

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var descriptor = context?.PropertyDescriptor as CustomProperty.CustomPropertyDescriptor;
            var handler = (descriptor?.CustomProperty as CustomProperty)?.OnClick;
            return handler != null ? handler(descriptor, EventArgs.Empty) : value;
        }
    }
}
