// Stand-in for the host program: the data object that a view model gives for each declaration.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelneLia.AspenCxs.CxsViewModel.ViewData
{
    public abstract class CxvPropertyData
    {
        internal CxvViewModel Owner { get; private set; }

        internal CxvPropertyDeclaration Declaration { get; private set; }

        public bool IsEnabled => Declaration?.Property.IsEnabledCondition?.Evaluate(Owner) ?? true;

        public bool IsVisible => Declaration?.Property.IsVisibleCondition?.Evaluate(Owner) ?? true;

        internal virtual void Attach(CxvViewModel owner, CxvPropertyDeclaration declaration)
        {
            Owner = owner;
            Declaration = declaration;
        }

        internal virtual void Refresh()
        {
        }

        protected void OnValueSet()
        {
            Owner.RaiseSubPropertyDataChanged(Declaration, "Value");
        }
    }

    /// <summary>
    /// Reads and writes the attribute DataAttribute (default "value") of the node at DataPath;
    /// without a DataAttribute, one exposed as a name reads the node's display_name, else its id,
    /// and one exposed as a unit set reads its uom. Without a declaration it holds its own value.
    /// </summary>
    public class CxvVariableData : CxvPropertyData
    {
        private static readonly CxvVariableTypeCode[] NameKinds = { CxvVariableTypeCode.Label, CxvVariableTypeCode.StringId, CxvVariableTypeCode.GridRowName, CxvVariableTypeCode.Text, CxvVariableTypeCode.TextEdit, CxvVariableTypeCode.TooltipLabel };

        private object _value;

        private CxvVariableProperty Variable => (CxvVariableProperty)Declaration.Property;

        public virtual object Value
        {
            get
            {
                if (Declaration == null)
                {
                    return _value;
                }
                if (Variable.DataAttribute == null && NameKinds.Contains(Variable.ExposeAs))
                {
                    return Read("display_name") ?? Read("id");
                }
                return Read(Variable.DataAttribute ?? (Variable.ExposeAs == CxvVariableTypeCode.UnitSet ? "uom" : "value"));
            }
            set
            {
                if (Declaration == null)
                {
                    _value = value;
                }
                else if (Owner.ExpandDataPathAndSet(Variable.DataPath, Variable.DataAttribute ?? "value", value))
                {
                    OnValueSet();
                }
            }
        }

        public bool IsReadOnly { get; set; }

        public bool IsCalculated { get; set; }

        private object Read(string attribute)
        {
            return CxsConverter.First(Owner.ExpandDataPathAndGet(Variable.DataPath, attribute));
        }

        internal override void Attach(CxvViewModel owner, CxvPropertyDeclaration declaration)
        {
            base.Attach(owner, declaration);
            IsReadOnly = Variable.IsReadOnly ?? false;
            IsCalculated = Variable.IsCalculated ?? false;
        }
    }

    /// <summary>
    /// A value that the view model makes itself rather than reads from a node.
    /// </summary>
    public class CxvManualVariableData : CxvVariableData
    {
    }

    public class CxvBooleanData : CxvVariableData
    {
        private CxvBooleanProperty Boolean => (CxvBooleanProperty)Declaration.Property;

        public override object Value
        {
            get
            {
                string stored = CxsConverter.ValueToString(base.Value);
                return stored == null ? Boolean.DefaultValue : stored != Boolean.FalseValue;
            }
            set
            {
                base.Value = true.Equals(value) ? null : Boolean.FalseValue;
            }
        }
    }

    public class CxvParameterData : CxvPropertyData
    {
        private string Parameter => ((CxvParameterProperty)Declaration.Property).Parameter;

        public object Value
        {
            get
            {
                return Owner.ResolveParameter(Parameter);
            }
            set
            {
                Owner.ResolveUpdateParameter(Parameter, value);
                OnValueSet();
            }
        }
    }

    public class CxvLogicalPropertyData : CxvPropertyData
    {
        public bool Value => ((CxvLogicalProperty)Declaration.Property).Evaluate(Owner);
    }

    /// <summary>
    /// Value is the option whose values all match the data; setting it writes that option's
    /// values.
    /// </summary>
    public class CxvMultiMapPropertyData : CxvPropertyData
    {
        private CxvMultiMapProperty MultiMap => (CxvMultiMapProperty)Declaration.Property;

        public object Value
        {
            get
            {
                return MultiMap.Options.FirstOrDefault(option => option.Values.All(v => CxsConverter.ValueToString(Owner.ExpandDataPathAndGet(DataPathOf(v), "value")) == v.Value))?.Value;
            }
            set
            {
                CxvMultiMapOption chosen = MultiMap.Options.FirstOrDefault(option => Equals(option.Value, value));
                if (chosen == null)
                {
                    return;
                }
                foreach (CxvMultiMapValue v in chosen.Values)
                {
                    Owner.ExpandDataPathAndSet(DataPathOf(v), "value", v.Value);
                }
                OnValueSet();
            }
        }

        private string DataPathOf(CxvMultiMapValue value)
        {
            return MultiMap.Variables.First(variable => variable.Name == value.Variable).DataPath;
        }
    }

    /// <summary>
    /// One item view model per child of the index path, kept while its index stays.
    /// </summary>
    public class CxvVectorData : CxvPropertyData
    {
        private readonly Dictionary<string, CxvViewModel> _items = new Dictionary<string, CxvViewModel>();

        public IReadOnlyList<CxvViewModel> Items
        {
            get
            {
                var vector = (CxvVectorProperty)Declaration.Property;
                string[] ids = CxsConverter.ValueToStringArray(Owner.ExpandDataPathAndGet(vector.IndexBasis.DataPath, "child_ids")) ?? new string[0];
                var items = new List<CxvViewModel>();
                for (int i = 0; i < ids.Length; i++)
                {
                    string index = vector.IndexBasis.UseChildId ? ids[i] : "#" + i;
                    if (!_items.TryGetValue(index, out CxvViewModel item))
                    {
                        item = (CxvViewModel)Activator.CreateInstance(vector.ItemType);
                        item.InitializeItem(Owner, vector.IndexBasis.Name, index);
                        _items[index] = item;
                    }
                    items.Add(item);
                }
                return items;
            }
        }
    }

    /// <summary>
    /// Status of a tab, expander, group box, button or specification.
    /// </summary>
    public class CxvStatusData : CxvPropertyData
    {
        private CxvTabItemProperty Tab => Declaration.Property as CxvTabItemProperty;

        public bool IsComplete => Tab != null && Tab.CompleteDataPaths.Count > 0 && Tab.CompleteDataPaths.All(IsSet);

        public bool IsAccessible => Tab == null || Tab.AccessibleDataPaths.All(IsSet);

        public bool IsEntered => Tab != null && Tab.EnteredDataPaths.Any(IsSet);

        private bool IsSet(string path)
        {
            object value = path.StartsWith("@") && CxvPropertyDeclaration.Find(Owner.GetType(), path.Substring(1)) != null
                ? Owner.ResolveViewPropertyPath(path.Substring(1) + ".Value")
                : Owner.ExpandDataPathAndGet(path, "value");
            return CxsConverter.ValueToBoolean(value) == true;
        }
    }

    /// <summary>
    /// The list and the selection of an advanced combo box. A new or changed list is told to the
    /// view model as "Items" on the next update.
    /// </summary>
    public class CxvAdvCollectionPropertyData : CxvPropertyData
    {
        private string[] _lastItems;

        private CxvAdvCollectionProperty Collection => (CxvAdvCollectionProperty)Declaration.Property;

        public IReadOnlyList<string> Items
        {
            get
            {
                if (Collection.UseItemsCollection)
                {
                    return Collection.Items.Select(item => item.Display).ToArray();
                }
                string[] ids = CxsConverter.ValueToStringArray(Owner.ExpandDataPathAndGet(Collection.DataPath, "child_ids")) ?? new string[0];
                Collection.Filter?.SetContainer(Owner);
                return ids.Where(id => Collection.Filter == null || Collection.Filter.Allow(id)).ToArray();
            }
        }

        public object SelectedItem
        {
            get { return Owner.ResolveViewPropertyPath(Collection.SelectedItemBinding); }
            set { Owner.ResolveUpdateViewPropertyPath(Collection.SelectedItemBinding, value); }
        }

        internal override void Refresh()
        {
            string[] items = Items.ToArray();
            bool changed = _lastItems == null || !items.SequenceEqual(_lastItems);
            _lastItems = items;
            if (changed)
            {
                Owner.RaiseSubPropertyDataChanged(Declaration, "Items");
            }
        }
    }
}
