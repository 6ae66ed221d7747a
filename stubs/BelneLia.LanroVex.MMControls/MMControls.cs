// Stand-in for the host program: the WPF controls, pages and tab templates that the forms' XAML
// and code use, as plain subclasses of the WPF controls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using BelneLia.AspenCxs.CxsViewModel;
using Microsoft.Practices.Unity;

namespace BelneLia.LanroVex.MMControls
{
    /// <summary>
    /// A form page. When the host hands it the host object and the parameters (or when it sits
    /// in a form whose data context is a view model), it creates its view model from
    /// ViewModelType, makes it its DataContext and updates it.
    /// </summary>
    public class MMTabPage : UserControl
    {
        public MMTabPage()
        {
            DataContextChanged += (sender, e) =>
            {
                if (e.NewValue is MMViewModel context && context != ViewModel && ViewModelType != null)
                {
                    SetData(context.Host, context.Parameters);
                }
            };
            Unloaded += (sender, e) => (ViewModel as CxvViewModel)?.OnViewClosed();
        }

        public Type ViewModelType { get; set; }

        public ICxvViewModel ViewModel { get; private set; }

        public virtual bool CanPrint => false;

        public void SetData(MMFormHost host, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var viewModel = (MMViewModel)Activator.CreateInstance(ViewModelType);
            viewModel.Initialize(host, parameters);
            ViewModel = viewModel;
            DataContext = viewModel;
            viewModel.View = this;
            viewModel.UpdateData();
        }

        public virtual IEnumerable<FrameworkElement> GeneratePrintPages(Size availablePrintSize)
        {
            return Enumerable.Empty<FrameworkElement>();
        }

        /// <summary>
        /// Lays out the borders of the child controls again; the plain controls have none.
        /// </summary>
        public void UpdateChildInnerBorder()
        {
        }
    }

    /// <summary>
    /// A form made of tabs. The host hands it its container of settings.
    /// </summary>
    public class MMTabTemplate : MMTabPage
    {
        private IUnityContainer _unityContainer;

        public IUnityContainer UnityContainer
        {
            get { return _unityContainer; }
            set
            {
                IUnityContainer old = _unityContainer;
                _unityContainer = value;
                OnUnityContainerChanged(old, value);
            }
        }

        protected virtual void OnUnityContainerChanged(IUnityContainer oldContainer, IUnityContainer newContainer)
        {
        }
    }

    public interface IStreamResultsTabTemplate
    {
        bool HasMaterialResultsToDisplay { get; }
    }

    public class MMTabStrip : TabControl
    {
    }

    /// <summary>
    /// A tab; setting ContentType shows a new page of that type in it.
    /// </summary>
    public class MMTabItem : TabItem
    {
        private Type _contentType;

        public string VariablePath { get; set; }

        public Type ContentType
        {
            get { return _contentType; }
            set
            {
                _contentType = value;
                Content = Activator.CreateInstance(value);
            }
        }
    }

    public class MMLabel : Label
    {
    }

    public class MMComboEdit : ComboBox
    {
        public string BindingType { get; set; }

        public BindingBase Binding { get; set; }
    }

    public class MMAdvancedComboEdit : ComboBox
    {
        public string BindingType { get; set; }

        public BindingBase Binding { get; set; }
    }

    public class MMVariableEdit : TextBox
    {
        public static readonly DependencyProperty RecordIDProperty = DependencyProperty.Register(nameof(RecordID), typeof(object), typeof(MMVariableEdit));

        public object RecordID
        {
            get { return GetValue(RecordIDProperty); }
            set { SetValue(RecordIDProperty, value); }
        }

        public string BindingType { get; set; }

        public BindingBase Binding { get; set; }
    }

    public class MMValueEdit : TextBox
    {
    }

    public class MMTextEdit : TextBox
    {
    }

    public class MMSpinBox : TextBox
    {
    }

    public class MMDescription : TextBox
    {
    }

    public class MMBasisEdit : ComboBox
    {
    }

    public class MMCheckBox : CheckBox
    {
    }

    public class MMCmdButton : Button
    {
    }

    public class MMGroupBox : GroupBox
    {
    }

    public class MMExpander : Expander
    {
    }

    public class MMOptionGroup : ItemsControl
    {
        public string BindingType { get; set; }

        public BindingBase Binding { get; set; }
    }

    public class MMOptionButton : RadioButton
    {
    }

    public class MMScrollArea : ScrollViewer
    {
    }

    public class MMScrollAreaHorizontal : ScrollViewer
    {
    }

    public class MMScrollAreaMS : ScrollViewer
    {
    }

    public class MMGrid : Grid
    {
    }

    public class MMButtonPanel : StackPanel
    {
    }

    /// <summary>
    /// Resource strings: each returns its own name.
    /// </summary>
    public static class Resources
    {
        public static string LOCArray57 => nameof(LOCArray57);

        public static string LOCArray58 => nameof(LOCArray58);
    }
}

namespace BelneLia.WpfControls.Engineering
{
    /// <summary>
    /// Tells the forms when the solver starts or stops; CxsSolver raises it.
    /// </summary>
    public class SimulatorStatusHelperForControls
    {
        public static SimulatorStatusHelperForControls Default { get; } = new SimulatorStatusHelperForControls();

        public event EventHandler IsRunningChanged;

        internal void OnIsRunningChanged()
        {
            IsRunningChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Printing is the host's: the stand-in gives one page holding the title.
    /// </summary>
    public static class GenericScrollAreaPrinter
    {
        public static IEnumerable<FrameworkElement> GenerateGenericPrintPages(FrameworkElement owner, FrameworkElement scrollArea, Size availablePrintSize, int firstRow, int firstColumn, string title, bool printHeader, bool landscape)
        {
            yield return new TextBlock { Text = title };
        }
    }
}
