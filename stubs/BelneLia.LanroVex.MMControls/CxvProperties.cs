// Stand-in for the host program: the declarations that the view models register, and what each
// kind of declaration gives as its data object.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using BelneLia.AspenCxs.CxsViewModel.ViewData;

namespace BelneLia.AspenCxs.CxsViewModel
{
    public sealed class CxvPropertyDeclaration
    {
        private static readonly Dictionary<Type, List<CxvPropertyDeclaration>> Registered = new Dictionary<Type, List<CxvPropertyDeclaration>>();

        private CxvPropertyDeclaration(string name, CxvProperty property)
        {
            Name = name;
            Property = property;
        }

        public string Name { get; }

        public CxvProperty Property { get; }

        public static CxvPropertyDeclaration Register(string name, Type ownerType, CxvProperty property)
        {
            var declaration = new CxvPropertyDeclaration(name, property);
            lock (Registered)
            {
                if (!Registered.TryGetValue(ownerType, out List<CxvPropertyDeclaration> list))
                {
                    Registered[ownerType] = list = new List<CxvPropertyDeclaration>();
                }
                list.Add(declaration);
            }
            return declaration;
        }

        /// <summary>
        /// The declaration of that name on the type or one of its bases, running their static
        /// initializers first so that every declaration is registered.
        /// </summary>
        internal static CxvPropertyDeclaration Find(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                lock (Registered)
                {
                    CxvPropertyDeclaration found = Registered.TryGetValue(t, out List<CxvPropertyDeclaration> list) ? list.FirstOrDefault(d => d.Name == name) : null;
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }

    public abstract class CxvProperty
    {
        public CxvLogicalTest IsEnabledCondition { get; set; }

        public CxvLogicalTest IsVisibleCondition { get; set; }

        internal abstract CxvPropertyData CreateData();
    }

    public enum CxvVariableTypeCode
    {
        Value,
        Text,
        TextEdit,
        String,
        StringId,
        Character,
        Identifier,
        Integer,
        Real,
        Enum,
        ControlEnum,
        Options,
        ValidValues,
        UnitSet,
        Label,
        GridRowName,
        TooltipLabel,
        VariableProperty,
    }

    public class CxvVariableProperty : CxvProperty
    {
        public string DataPath { get; set; }

        public string DataAttribute { get; set; }

        public CxvVariableTypeCode ExposeAs { get; set; }

        public bool? IsReadOnly { get; set; }

        public bool? IsCalculated { get; set; }

        public bool? IsEntered { get; set; }

        public string VariablePrompt { get; set; }

        public string VariablePromptResourceKey { get; set; }

        public string BasisPath { get; set; }

        public Collection<string> ExtraDataPaths { get; } = new Collection<string>();

        public bool Sorted { get; set; }

        internal override CxvPropertyData CreateData() => new CxvVariableData();
    }

    public class CxvCustomTooltipProperty : CxvVariableProperty
    {
    }

    public class CxvDescriptionProperty : CxvVariableProperty
    {
    }

    /// <summary>
    /// A check box on a variable: only the unchecked state has a data value.
    /// </summary>
    public class CxvBooleanProperty : CxvVariableProperty
    {
        public string FalseValue { get; set; }

        public bool DefaultValue { get; set; }

        internal override CxvPropertyData CreateData() => new CxvBooleanData();
    }

    public class CxvParameterProperty : CxvProperty
    {
        public string Parameter { get; set; }

        internal override CxvPropertyData CreateData() => new CxvParameterData();
    }

    public enum CxvLogicalOperator
    {
        None,
        Equal,
        Equals = Equal,
        Equality = Equal,
        NotEqual,
        IsNotBlank,
        NotEmpty,
        IsNotNull,
        IsGreaterThanZero,
    }

    /// <summary>
    /// Compares a node (DataPath, DataAttribute default "value"), a parameter or a view property
    /// with Operator and Value; with no operator a true-like value passes.
    /// </summary>
    public class CxvLogicalTest
    {
        public string DataPath { get; set; }

        public string DataAttribute { get; set; }

        public string Parameter { get; set; }

        public string PropertyPath { get; set; }

        public CxvLogicalOperator Operator { get; set; }

        public object Value { get; set; }

        internal bool Evaluate(CxvViewModel owner)
        {
            object operand = Parameter != null ? owner.ResolveParameter(Parameter)
                : PropertyPath != null ? owner.ResolveViewPropertyPath(PropertyPath)
                : owner.ExpandDataPathAndGet(DataPath, DataAttribute ?? "value");
            switch (Operator)
            {
                case CxvLogicalOperator.Equal: return AreEqual(operand, Value);
                case CxvLogicalOperator.NotEqual: return !AreEqual(operand, Value);
                case CxvLogicalOperator.IsNotBlank: return !string.IsNullOrWhiteSpace(CxsConverter.ValueToString(operand));
                case CxvLogicalOperator.NotEmpty: return !string.IsNullOrEmpty(CxsConverter.ValueToString(operand));
                case CxvLogicalOperator.IsNotNull: return CxsConverter.ValueToString(operand) != null;
                case CxvLogicalOperator.IsGreaterThanZero: return CxsConverter.ValueToDouble(operand) > 0;
                default: return CxsConverter.ValueToBoolean(operand) == true;
            }
        }

        private static bool AreEqual(object left, object right)
        {
            double? leftNumber = CxsConverter.ValueToDouble(left);
            double? rightNumber = CxsConverter.ValueToDouble(right);
            if (leftNumber.HasValue && rightNumber.HasValue)
            {
                return leftNumber.Value == rightNumber.Value;
            }
            return CxsConverter.ValueToString(left) == CxsConverter.ValueToString(right);
        }
    }

    /// <summary>
    /// True when all its Tests pass, or, without tests, when its own test passes.
    /// </summary>
    public class CxvLogicalProperty : CxvProperty
    {
        public string DataPath { get; set; }

        public string PropertyPath { get; set; }

        public CxvLogicalOperator Operator { get; set; }

        public object Value { get; set; }

        public Collection<CxvLogicalTest> Tests { get; } = new Collection<CxvLogicalTest>();

        internal bool Evaluate(CxvViewModel owner)
        {
            if (Tests.Count > 0)
            {
                return Tests.All(test => test.Evaluate(owner));
            }
            return new CxvLogicalTest { DataPath = DataPath, PropertyPath = PropertyPath, Operator = Operator, Value = Value }.Evaluate(owner);
        }

        internal override CxvPropertyData CreateData() => new CxvLogicalPropertyData();
    }

    public class CxvMultiMapVariable
    {
        public string Name { get; set; }

        public string DataPath { get; set; }
    }

    public class CxvMultiMapValue
    {
        public string Variable { get; set; }

        public string Value { get; set; }
    }

    public class CxvMultiMapOption
    {
        public string Display { get; set; }

        public string DisplayResourceKey { get; set; }

        public string Value { get; set; }

        public string Prompt { get; set; }

        public string PromptResourceKey { get; set; }

        public Collection<CxvMultiMapValue> Values { get; } = new Collection<CxvMultiMapValue>();
    }

    /// <summary>
    /// A choice whose options each stand for a set of values of the variables.
    /// </summary>
    public class CxvMultiMapProperty : CxvProperty
    {
        public Collection<CxvMultiMapVariable> Variables { get; } = new Collection<CxvMultiMapVariable>();

        public Collection<CxvMultiMapOption> Options { get; } = new Collection<CxvMultiMapOption>();

        internal override CxvPropertyData CreateData() => new CxvMultiMapPropertyData();
    }

    /// <summary>
    /// One item per child of DataPath; the item's parameter Name holds the child id, or "#i"
    /// where UseChildId is false.
    /// </summary>
    public class CxvChildCountIndexBasis
    {
        public string DataPath { get; set; }

        public bool UseChildId { get; set; }

        public string Name { get; set; }

        public bool ProxyRow { get; set; }
    }

    public class CxvVectorProperty : CxvProperty
    {
        public Type ItemType { get; set; }

        public CxvChildCountIndexBasis IndexBasis { get; set; }

        public bool AllowCollectionChange { get; set; }

        internal override CxvPropertyData CreateData() => new CxvVectorData();
    }

    /// <summary>
    /// Status of a tab: complete when every complete path holds a true-like value, accessible
    /// unless an accessible path does not, entered when one entered path does. "@X" names the
    /// view property X, any other path a node.
    /// </summary>
    public class CxvTabItemProperty : CxvProperty
    {
        public Collection<string> CompleteDataPaths { get; } = new Collection<string>();

        public Collection<string> AccessibleDataPaths { get; } = new Collection<string>();

        public Collection<string> EnteredDataPaths { get; } = new Collection<string>();

        internal override CxvPropertyData CreateData() => new CxvStatusData();
    }

    public class CxvExpanderProperty : CxvTabItemProperty
    {
        public string DisabledPrompt { get; set; }
    }

    public class CxvGroupBoxProperty : CxvProperty
    {
        public string DisabledPrompt { get; set; }

        internal override CxvPropertyData CreateData() => new CxvStatusData();
    }

    public class CxvCmdButtonProperty : CxvProperty
    {
        internal override CxvPropertyData CreateData() => new CxvStatusData();
    }

    public class CxvSpecOption
    {
        public string Display { get; set; }

        public string DisplayResourceKey { get; set; }

        public string DataPath { get; set; }
    }

    public class CxvSpecProperty : CxvProperty
    {
        public Collection<CxvSpecOption> Options { get; } = new Collection<CxvSpecOption>();

        public int Count { get; set; }

        internal override CxvPropertyData CreateData() => new CxvStatusData();
    }

    public class CxvAdvCollectionItem
    {
        public string Display { get; set; }

        public string DisplayResourceKey { get; set; }

        public string EnabledPropertyPath { get; set; }
    }

    /// <summary>
    /// A list of the child ids at DataPath that pass Filter, or of its own Items; the selection
    /// is the view property SelectedItemBinding.
    /// </summary>
    public class CxvAdvCollectionProperty : CxvProperty
    {
        public string DataPath { get; set; }

        public string SelectedItemBinding { get; set; }

        public string CreateNewPrompt { get; set; }

        public string CreateNewPromptResourceKey { get; set; }

        public Collection<string> CompletePaths { get; } = new Collection<string>();

        public Collection<string> EnteredPaths { get; } = new Collection<string>();

        public CxvDataFilter Filter { get; set; }

        public bool UseItemsCollection { get; set; }

        public Collection<CxvAdvCollectionItem> Items { get; } = new Collection<CxvAdvCollectionItem>();

        internal override CxvPropertyData CreateData() => new CxvAdvCollectionPropertyData();
    }

    public abstract class CxvDataFilter
    {
        protected CxvViewModel Container { get; private set; }

        public void SetContainer(CxvViewModel container)
        {
            Container = container;
        }

        public abstract bool Allow(string id);
    }

    /// <summary>
    /// Allows the substreams of the stream whose node under Input.NPHASE has the type attribute
    /// named like SubstreamType.
    /// </summary>
    public class CxvSubstreamFilter : CxvDataFilter
    {
        public enum eSubstreamType
        {
            CISolid,
            NonConvSolids,
            ProductStreams,
        }

        public eSubstreamType SubstreamType { get; set; }

        public override bool Allow(string id)
        {
            string type = CxsConverter.ValueToString(Container.ExpandDataPathAndGet("@main.Input.NPHASE." + id, "type"));
            return string.Equals(type, SubstreamType.ToString(), StringComparison.OrdinalIgnoreCase);
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CxvDataPropertyAttribute : Attribute
    {
        public CxvDataPropertyAttribute(string declarationName)
        {
        }
    }

    /// <summary>
    /// A command that can run when the view property at canExecutePath is true-like (always
    /// without one).
    /// </summary>
    public class CxvDelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly CxvViewModel _viewModel;
        private readonly string _canExecutePath;

        public CxvDelegateCommand(Action<T> execute, CxvViewModel viewModel = null, string canExecutePath = null)
        {
            _execute = execute;
            _viewModel = viewModel;
            _canExecutePath = canExecutePath;
        }

        /// <summary>
        /// WPF asks again whenever its command manager suggests it.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecutePath == null || CxsConverter.ValueToBoolean(_viewModel.ResolveViewPropertyPath(_canExecutePath)) == true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }

    /// <summary>
    /// Records the paths read through it; a later write at or below one raises
    /// PropertyDependencyChanged.
    /// </summary>
    public class CxvPropertyWatch : ICxsDataWatch
    {
        private readonly List<string> _paths = new List<string>();
        private CxsProvider _provider;

        public CxvPropertyWatch()
        {
        }

        internal CxvPropertyWatch(CxsProvider provider)
        {
            _provider = provider;
        }

        public event EventHandler PropertyDependencyChanged;

        event EventHandler ICxsDataWatch.ValuesChanged
        {
            add { PropertyDependencyChanged += value; }
            remove { PropertyDependencyChanged -= value; }
        }

        public bool IsEmpty => _paths.Count == 0;

        public void Clear()
        {
            _paths.Clear();
            if (_provider != null)
            {
                _provider.DataChanged -= Provider_DataChanged;
            }
        }

        internal void Add(CxsProvider provider, string path)
        {
            if (_paths.Count == 0)
            {
                _provider = provider;
                provider.DataChanged += Provider_DataChanged;
            }
            _paths.Add(provider.Find(path)?.Path ?? path);
        }

        void ICxsDataWatch.AddWatch(string path, string attribute)
        {
            Add(_provider, path);
        }

        void ICxsDataWatch.Unload()
        {
            Clear();
        }

        private void Provider_DataChanged(object sender, CxsDataChangedEventArgs e)
        {
            if (_paths.ToArray().Any(e.Affects))
            {
                PropertyDependencyChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class CxvActionResult
    {
        public CxvActionResult(IEnumerable<object> result)
        {
            Result = result;
        }

        public IEnumerable<object> Result { get; }
    }
}
