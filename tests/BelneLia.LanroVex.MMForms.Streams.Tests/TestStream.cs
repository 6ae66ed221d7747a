// The view models that cannot load without WPF get no test and are checked by reading:
// MMHeat_Result_Heat_ViewModel, MMWork_Result_Work_ViewModel and
// MMMaterial_Input_MixedPha_ViewModel (System.Windows.Visibility fields), and the methods that
// touch Dispatcher or cast View to a control (StreamSummaryViewModel's run messages,
// MMMaterial_Result.UpdateTabs, MMMaterial_Result_Materi.GeneratePrintPages).
using System.Collections.Generic;
using System.Linq;
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel.ViewData;
using BelneLia.LanroVex.MMControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelneLia.LanroVex.MMForms.Streams.Tests
{
    /// <summary>
    /// The data tree of one stream S1 and the host object, as the host program hands them to a
    /// form.
    /// </summary>
    internal sealed class TestStream
    {
        public const string Main = "Top.appModelV8.Data.Streams.S1";

        public TestStream()
        {
            Host = new MMFormHost(Provider);
            Set("", "S1", "display_name").Set("", "", "container");
        }

        public CxsProvider Provider { get; } = new CxsProvider();

        public MMFormHost Host { get; }

        public IEnumerable<string> Requests => Host.Requests.Select(r => r.Name);

        /// <summary>
        /// Sets an attribute of the node at a path below the stream (or of the stream itself).
        /// </summary>
        public TestStream Set(string path, object value, string attribute = "value")
        {
            Provider.Root.Set(path.Length == 0 ? Main : Main + "." + path, attribute, value);
            return this;
        }

        public object Get(string path, string attribute = "value")
        {
            return Provider.Find(Main + "." + path)?.GetAttribute(attribute);
        }

        /// <summary>
        /// Creates the view model, hands it the host object, main and further parameters, and
        /// updates it, as the page does.
        /// </summary>
        public T Open<T>(params (string Name, object Value)[] parameters) where T : MMViewModel, new()
        {
            var viewModel = new T();
            var all = new Dictionary<string, object> { { "main", Main } };
            foreach (var (name, value) in parameters)
            {
                all[name] = value;
            }
            viewModel.Initialize(Host, all);
            viewModel.UpdateData();
            return viewModel;
        }

        public static object Value(object data)
        {
            switch (data)
            {
                case CxvVariableData variable: return variable.Value;
                case CxvParameterData parameter: return parameter.Value;
                case CxvMultiMapPropertyData multiMap: return multiMap.Value;
                default: return ((CxvLogicalPropertyData)data).Value;
            }
        }

        public static bool Enabled(object data) => ((CxvPropertyData)data).IsEnabled;

        public static IReadOnlyList<T> Items<T>(object vector) => ((CxvVectorData)vector).Items.Cast<T>().ToList();
    }
}
