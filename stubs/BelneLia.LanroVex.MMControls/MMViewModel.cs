// Stand-in for the host program: the forms' view model base, the requests that only the host
// program can answer, and the one host object that keeps them.
using System;
using System.Collections;
using System.Collections.Generic;
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls.CompositeEvents;
using Microsoft.Practices.Unity;

namespace BelneLia.LanroVex.MMControls
{
    /// <summary>
    /// One request a form handed to the host program, with its arguments.
    /// </summary>
    public class MMHostRequest
    {
        public MMHostRequest(string name, object[] arguments)
        {
            Name = name;
            Arguments = arguments;
        }

        public string Name { get; }

        public IReadOnlyList<object> Arguments { get; }
    }

    /// <summary>
    /// The host program's side of the forms: the provider of the case, and every request the
    /// forms hand over (open a form, the plot wizard, the stream table, close, update all,
    /// custom actions, the engine's weight-fraction and PSD calls), kept in order.
    /// </summary>
    public class MMFormHost
    {
        public MMFormHost(CxsProvider provider)
        {
            Provider = provider;
        }

        public event EventHandler<MMHostRequest> RequestReceived;

        public CxsProvider Provider { get; }

        public IList<MMHostRequest> Requests { get; } = new List<MMHostRequest>();

        internal void Request(string name, params object[] arguments)
        {
            var request = new MMHostRequest(name, arguments);
            Requests.Add(request);
            RequestReceived?.Invoke(this, request);
        }
    }

    public class MMViewModel : CxvViewModel
    {
        private MMFormHost _host;

        public MMFormHost Host => _host ?? (Parent as MMViewModel)?.Host;

        /// <summary>
        /// What the page does when the host hands it the host object and the parameters.
        /// </summary>
        public void Initialize(MMFormHost host, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            _host = host;
            Initialize(host.Provider, parameters);
        }

        /// <summary>
        /// Answers whether the flowsheet at a path runs in batch mode.
        /// </summary>
        public CxsAdbProvider AdbTopProvider => new CxsAdbProvider(this);

        protected string GetAdsFlowsheetPathForStreamSummaryForms()
        {
            return ExpandDataPath("@main.@parent.@parent");
        }

        protected void DisplayForm(DisplayFormEventArgs e)
        {
            Host.Request(nameof(DisplayForm), e);
        }

        protected void DisplayPlotWizard(DisplayPlotWizardEventArgs e)
        {
            Host.Request(nameof(DisplayPlotWizard), e);
        }

        protected void Birdcage(bool show, string streamId)
        {
            Host.Request(nameof(Birdcage), show, streamId);
        }

        protected void CloseForm()
        {
            Host.Request(nameof(CloseForm));
        }

        protected void UpdateAll()
        {
            Host.Request(nameof(UpdateAll));
            ResolvedCxsProvider.UpdateDataCache();
        }

        /// <summary>
        /// A custom action of the host; its answer is the value of the node named like the action
        /// under the path.
        /// </summary>
        protected CxvActionResult InvokeAction(string path, string action, bool flag)
        {
            Host.Request(nameof(InvokeAction), path, action, flag);
            return new CxvActionResult(ExpandDataPathAndGet(path + "." + action, "value"));
        }
    }

    public class MMTabPageViewModel : MMViewModel
    {
    }

    /// <summary>
    /// A flowsheet is a batch flowsheet when its solve options say PROCESS BATCH.
    /// </summary>
    public class CxsAdbProvider
    {
        private readonly CxvViewModel _viewModel;

        internal CxsAdbProvider(CxvViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public bool IsBatchFlowsheet(string flowsheetPath)
        {
            return CxsConverter.ValueToString(_viewModel.ExpandDataPathAndGet(flowsheetPath + ".EO Configuration.Solve-Options.Input.PROCESS", "value")) == "BATCH";
        }
    }

    public static class MMControlHelper
    {
        /// <summary>
        /// Whether the host's setting of that name, registered in the container, is on.
        /// </summary>
        public static bool IsRegistryOpen(IUnityContainer container, string name)
        {
            return CxsConverter.ValueToBoolean(container.Resolve(typeof(bool), name)) == true;
        }
    }
}

namespace BelneLia.LanroVex.MMControls.CompositeEvents
{
    public class DisplayFormEventArgs : EventArgs
    {
        public string FormProgId { get; set; }

        public int LegacyFlags { get; set; }

        public int HelpId { get; set; }

        public string HelpFile { get; set; }

        public bool ShowPrompts { get; set; }

        public string ShortName { get; set; }

        public string[] CompleteDataPaths { get; set; }

        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();
    }

    public class DisplayPlotWizardEventArgs : EventArgs
    {
        public DisplayPlotWizardEventArgs(string plotWizardProgID, string varType, string strTitle, string dataPath, string dataProvider, ArrayList arlist, string configurationName, bool showAsObject)
        {
            PlotWizardProgId = plotWizardProgID;
            VarType = varType;
            Title = strTitle;
            DataPath = dataPath;
            DataProvider = dataProvider;
            List = arlist;
            ConfigurationName = configurationName;
            ShowAsObject = showAsObject;
        }

        public string PlotWizardProgId { get; }

        public string VarType { get; }

        public string Title { get; }

        public string DataPath { get; }

        public string DataProvider { get; }

        public ArrayList List { get; }

        public string ConfigurationName { get; }

        public bool ShowAsObject { get; }
    }
}

namespace BelneLia.LanroVex.MMControls.ViewModelExtensions
{
    /// <summary>
    /// The engine's calls on substream PSDs, handed to the host.
    /// </summary>
    public static class MmgExtensions
    {
        public static void SMcreatwtfrac(this MMViewModel viewModel, string streamName, string substreamId, string streamType)
        {
            viewModel.Host.Request(nameof(SMcreatwtfrac), streamName, substreamId, streamType);
        }

        public static void SMupdatepsd(this MMViewModel viewModel, string streamName, string psdName, string streamType, int mode)
        {
            viewModel.Host.Request(nameof(SMupdatepsd), streamName, psdName, streamType, mode);
        }
    }
}
