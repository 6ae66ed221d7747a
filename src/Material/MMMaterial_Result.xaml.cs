namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    using BelneLia.LanroVex.MMControls;
    using BelneLia.AspenCxs;
    using BelneLia.AspenCxs.CxsViewModel;
    using BelneLia.AspenCxs.CxsViewModel.ViewData;
    using Microsoft.Practices.Unity;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    /// <summary>
    /// Interaction logic for MMMaterial_Result.xaml
    /// </summary>
    [ProgId("MMMaterial.MMMaterial_Result")]
    public partial class MMMaterial_Result : MMTabTemplate, IStreamResultsTabTemplate
    {
        /// <summary>
        /// Whether the material results should be displayed in the current form.
        /// </summary>
        public bool HasMaterialResultsToDisplay
        {
            get
            {
                MMMaterial_Result_ViewModel vm = ViewModel as MMMaterial_Result_ViewModel;
                // Reads false until a view model of the expected type is attached, so callers may
                // query this before data is loaded.
                return vm != null ? vm.HasMaterialResultsToDisplay : false;
            }
        }

        /// <summary>
        /// Form constructor
        /// </summary>
        public MMMaterial_Result()
        {
            // The view model type must be set before InitializeComponent so the base class can
            // create the matching view model for XAML bindings.
            this.ViewModelType = typeof(MMMaterial_Result_ViewModel);

            this.InitializeComponent();
        }

        /// <summary>
        /// Called when [unity container changed].
        /// </summary>
        /// <param name="oldContainer">The old container.</param>
        /// <param name="newContainer">The new container.</param>
        protected override void OnUnityContainerChanged(IUnityContainer oldContainer, IUnityContainer newContainer)
        {
            // Tabs are updated before the base handler so the optional tab exists when the base
            // class reacts to the new container.
            UpdateTabs(newContainer);
            base.OnUnityContainerChanged(oldContainer, newContainer);
        }

        /// <summary>
        /// Update the Tabs in this page
        /// </summary>
        /// <param name="container">The Unity Container.</param>
        private void UpdateTabs(IUnityContainer container)
        {
            // With no container the setting cannot be read, so no legacy tab is added.
            if (container == null)
            {
                return;
            }

            // The legacy tab is added only when this setting is on; nothing removes it, so a
            // second container change with the setting on adds another copy.
            if (!MMControlHelper.IsRegistryOpen(container, "KeepOldStreamSummaryForm"))
            {
                return;
            }

            string oldMaterialTabName = "Material(old)";
            // VariablePath "tab0_var" binds the added tab the way the tabs declared in XAML are
            // bound; the content type is the materials results page below.
            var oldMaterialTab = new MMTabItem() { VariablePath = "tab0_var", Header = oldMaterialTabName, ContentType = typeof(MMMaterial_Result_Materi) };
            MMSSTab1.Items.Add(oldMaterialTab);
        }
    }

    public class StreamSummaryViewModel : MMTabPageViewModel
    {
        #region Members
        private Dispatcher _uiDispatcher;
        #endregion

        #region Properties
        /// <summary>
        /// Get whether the form is accessible during simulation
        /// </summary>
        private bool _isMaterialFormAccessible;
        public bool IsMaterialFormAccessible
        {
            get { return _isMaterialFormAccessible; }
            set
            {
                // Raises the change notice on every set, even when the value is unchanged, so
                // bound controls re-evaluate after each refresh.
                _isMaterialFormAccessible = value;
                OnPropertyChanged("IsMaterialFormAccessible");
            }
        }

        /// <summary>
        /// Get whether the UI thread can be enabled during simulation.
        /// The answer comes from a custom action of the workflow.
        /// </summary>
        private bool? _canEnableUIThreadInEngSim;
        public bool? CanEnableUIThreadInEngSim
        {
            get
            {
                // The workflow action is invoked only once per view model; the answer, including
                // null, is cached even if the setting changes later.
                if (!this._canEnableUIThreadInEngSim.HasValue)
                {
                    CxvActionResult actionResult = InvokeAction("Top.appModelV8.Custom Actions", "CanEnableUIThreadInEngSim", false);

                    // A null or unconvertible result leaves the field without a value, so the
                    // action is invoked again on the next read.
                    this._canEnableUIThreadInEngSim = CxsConverter.ValueToBoolean(actionResult.Result);
                }
                return this._canEnableUIThreadInEngSim;
            }
        }

        /// <summary>
        /// Get UI thread used by this object.
        /// </summary>
        public Dispatcher UIDispatcher
        {
            get
            {
                // The dispatcher is taken lazily from the view and kept once found; while View is
                // not an MMTabTemplate this returns null and callers act on the current thread.
                if (this._uiDispatcher == null)
                {
                    MMTabTemplate view = View as MMTabTemplate;
                    if (view != null)
                    {
                        this._uiDispatcher = view.Dispatcher;
                    }
                }

                return this._uiDispatcher;
            }
        }

        /// <summary>
        /// Gets a value indicating whether a simulation is in progress
        /// </summary>
        public bool IsSimulating { get; private set; }
        #endregion

        #region Overrided Methods
        /// <summary>
        /// When all the data in the view is updated
        /// </summary>
        protected override void OnViewChanged()
        {
            // Subscribes on every view change; OnViewClosed unsubscribes once, so a view changed
            // twice leaves an extra handler and duplicated start/finish calls.
            this.ResolvedCxsProvider.Case.Message += Case_Message;
            base.OnViewChanged();
        }

        /// <summary>
        /// Called when [view closed].
        /// </summary>
        public override void OnViewClosed()
        {
            // The provider or its case may already be gone at close, so removal is guarded here
            // although OnViewChanged subscribes without a check.
            if (this.ResolvedCxsProvider != null && this.ResolvedCxsProvider.Case != null)
            {
                this.ResolvedCxsProvider.Case.Message -= Case_Message;
            }

            base.OnViewClosed();
        }
        #endregion

        /// <summary>
        /// Listens for message events from the Host
        /// ie for simulation started/finished
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Case_Message(object sender, CxsMessageEventArgs e)
        {
            foreach (var caseMessage in e.Messages)
            {
                if (caseMessage.MessageType == CxsMessageType.SimulationStarted)
                {
                    // With no dispatcher yet (view not attached), the flag is set on whatever
                    // thread raised the message; otherwise cross-thread calls are queued so
                    // IsSimulating and the start hook change together on the UI thread.
                    if (UIDispatcher == null || Dispatcher.CurrentDispatcher == UIDispatcher)
                    {
                        IsSimulating = true;
                        OnSimulationRunStarted();
                    }
                    else
                    {
                        // BeginInvoke does not wait, so IsSimulating may still read false right
                        // after this handler returns on the host thread.
                        UIDispatcher.BeginInvoke(new Action(() =>
                        {
                            IsSimulating = true;
                            OnSimulationRunStarted();
                        }));
                    }
                }
                else if (
                    caseMessage.MessageType == CxsMessageType.SimulationConvergenceInterrupted
                    || caseMessage.MessageType == CxsMessageType.SimulationFinished
                    || caseMessage.MessageType == CxsMessageType.SimulationFinishedPseudo
                )
                {
                    if (UIDispatcher == null || Dispatcher.CurrentDispatcher == UIDispatcher)
                    {
                        IsSimulating = false;
                        OnSimulationRunFinished();
                    }
                    else
                    {
                        UIDispatcher.BeginInvoke(new Action(() =>
                        {
                            IsSimulating = false;
                            OnSimulationRunFinished();
                        }));
                    }
                }
            }
        }

        #region Virtual Methods
        /// <summary>
        /// When simulation is started
        /// </summary>
        public virtual void OnSimulationRunStarted() { }

        /// <summary>
        /// When simulation is finished
        /// </summary>
        public virtual void OnSimulationRunFinished() { }
        #endregion
    }
}

namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    using BelneLia.LanroVex.MMControls;
    using BelneLia.AspenCxs;
    using BelneLia.AspenCxs.CxsViewModel;
    using BelneLia.AspenCxs.CxsViewModel.ViewData;
    using BelneLia.WpfControls.Engineering;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for MMMaterial_Result_Materi.xaml
    /// </summary>
    [ProgId("MMMaterial.MMMaterial_Result_Materi")]
    public partial class MMMaterial_Result_Materi : MMTabPage
    {
        /// <summary>
        /// Form constructor
        /// </summary>
        public MMMaterial_Result_Materi()
        {
            // Same ordering as the container form: ViewModelType is assigned before the XAML
            // loads.
            this.ViewModelType = typeof(MMMaterial_Result_Materi_ViewModel);
            InitializeComponent();
        }

        /// <summary>
        /// Gets a value indicating whether printing is supported for this object.
        /// </summary>
        /// <value><c>true</c> if scrollarea can print; otherwise, <c>false</c>.</value>
        public override bool CanPrint
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A indication of GeneratePrintPages(Size).
        /// </summary>
        /// <param name="availablePrintSize">Size of available print.</param>
        /// <returns>IEnumerable&lt;FrameworkElement&gt;.</returns>
        public override IEnumerable<FrameworkElement> GeneratePrintPages(Size availablePrintSize)
        {
            string streamIdExpanded = string.Empty;
            if (ViewModel != null)
            {
                // The cast yields null when the id is not a string, and string.Format then prints
                // an empty id.
                streamIdExpanded = ViewModel.ExpandDataPathAndGet("@main", "id") as string;
            }

            string titleExpanded = string.Format("Stream {0} (Material) - Results", streamIdExpanded);
            // Printing is done from the grdStreams scroll area, with this page as owner and the
            // stream id in the title.
            return GenericScrollAreaPrinter.GenerateGenericPrintPages(this, this.grdStreams, availablePrintSize, 0, 1, titleExpanded, true, false);
        }
    }

    public class MMMaterial_Result_Materi_ViewModel : StreamSummaryViewModel
    {
        #region Override members
        private bool _hasSetToDefault;

        /// <summary>
        /// Sets the default display on the initial update and refreshes the form status.
        /// </summary>
        protected override void OnUpdateData()
        {
            // IsInitialUpdate can be true on more than one pass; the flag makes sure Display is
            // reset to DEFAULT only once per view model, so later updates keep the user's choice.
            if (this.IsInitialUpdate && !_hasSetToDefault)
            {
                _hasSetToDefault = true;
                this.ExpandDataPathAndSet("@main.Stream Results.Display", "value", "DEFAULT");
            }
            RefreshMaterialFormStatus();

            base.OnUpdateData();
        }

        /// <summary>
        /// Called when opening the tab just after a simulation has just been started
        /// </summary>
        public override void OnSimulationRunStarted()
        {
            // Runs on the UI thread when the view has a dispatcher, and IsSimulating is already
            // true here, so RefreshMaterialFormStatus takes the simulating branch.
            RefreshMaterialFormStatus();

            base.OnSimulationRunStarted();
        }

        /// <summary>
        /// Called when the form has to change whether it's enabled or not during simulation
        /// </summary>
        protected void RefreshMaterialFormStatus()
        {
            // The Table node's value doubles as the "usable during a run" flag; a missing or
            // non-boolean value counts as false, so the form is disabled rather than throwing.
            bool enableFormDuringSim = CxsConverter.ValueToBoolean(ExpandDataPathAndGet("@main.Stream Results.Table", "value")).GetValueOrDefault(false);
            if (IsSimulating)
            {
                //when started simulation
                var simType = CxsConverter.ValueToString(ExpandDataPathAndGet("@main.@parent.@parent.EO Configuration.Solve-Options.Input.PROCESS", "value", null));
                //in batch mode, the form stays accessible when the UI thread can be enabled during simulation.
                if ((simType == "BATCH") && (CanEnableUIThreadInEngSim == true))
                {
                    IsMaterialFormAccessible = true;
                }
                else
                {
                    IsMaterialFormAccessible = enableFormDuringSim;
                }
            }
            else
            {
                //when finished simulation
                IsMaterialFormAccessible = enableFormDuringSim;
            }
        }
        #endregion//Override members

        #region Commands
        /// <summary>
        /// Command for BtnStreamTable
        /// </summary>
        ICommand _cbtStreamTable_Command;

        /// <summary>
        /// Command for Table Button
        /// </summary>
        public ICommand cbtStreamTable_Command
        {
            get
            {
                if (_cbtStreamTable_Command == null)
                {
                    _cbtStreamTable_Command = new CxvDelegateCommand<object>(this.cbtStreamTable_CommandExecute, this, cbtStreamTable_CommandCanExecuteProperty.Name + ".Value");
                }
                return _cbtStreamTable_Command;
            }
        }

        /// <summary>
        /// CanExecute function for cbtStreamTable command.
        /// </summary>
        static public CxvPropertyDeclaration cbtStreamTable_CommandCanExecuteProperty = CxvPropertyDeclaration.Register("cbtStreamTable_CommandCanExecute", typeof(MMMaterial_Result_Materi_ViewModel), new CxvLogicalProperty()
        {
            Tests = {
             new CxvLogicalTest()
             {
                // The Table button is enabled only while the first table row has exactly one
                // child, i.e. before any stream columns are filled in.
                DataPath = "@main.Stream Results.Table.#0",
                DataAttribute = "child_count",
                Operator = CxvLogicalOperator.Equality,
                Value = 1
             }
            }
        });

        /// <summary>
        /// CanExecute presentation data.
        /// </summary>
        public CxvLogicalPropertyData cbtStreamTable_CommandCanExecute
        {
            get
            {
                return GetValue(cbtStreamTable_CommandCanExecuteProperty) as CxvLogicalPropertyData;
            }
        }

        /// <summary>
        /// Execute function for cbtStreamTable Command.
        /// </summary>
        /// <param name="parameter"></param>
        private void cbtStreamTable_CommandExecute(object parameter)
        {
            // Passes the Stream Results node itself, converted to a string, as the selected stream
            // id for the birdcage call.
            string selectedStreamID = CxsConverter.ValueToString(this.ExpandDataPath("@main.Stream Results"));
            Birdcage(true, selectedStreamID);
        }
        #endregion Commands

        #region Member Data
        /// <summary>
        /// MultiMap Property that contains the value for cboDisplay
        /// </summary>
        public readonly static CxvPropertyDeclaration cboDisplay_MultiMap_Property = CxvPropertyDeclaration.Register("cboDisplay_MultiMap", typeof(MMMaterial_Result_Materi_ViewModel),
            new CxvMultiMapProperty()
            {
            Variables = {new CxvMultiMapVariable()
                {
                    // The Display combo maps its two options to this single variable; the option
                    // Value strings are what OnSubPropertyDataChanged compares against.
                    Name = "cboDisplay_var1",
                    DataPath = "@main.Stream Results.Display"
                }},
            Options = {new CxvMultiMapOption()
            { 
                Display = "All streams", 
                DisplayResourceKey = "MMMaterial_Result_Materi_ViewModel__CxvMultiMapOption_Display_All_streams",
                Value = "cboDisplay_MultiMapOption_1",
                Prompt = "Display all streams",
                PromptResourceKey = "MMMaterial_Result_Materi_ViewModel__CxvMultiMapOption_Prompt_Display_all_streams",
                Values = {new CxvMultiMapValue()
                {
                    Variable = "cboDisplay_var1",
                    Value = "ALLSTREAMS"
                }}
            },new CxvMultiMapOption()
            { 
                Display = "Streams", 
                DisplayResourceKey = "MMMaterial_Result_Materi_ViewModel__CxvMultiMapOption_Display_Streams",
                Value = "cboDisplay_MultiMapOption_2",
                Prompt = "Enter desired streams",
                PromptResourceKey = "MMMaterial_Result_Materi_ViewModel__CxvMultiMapOption_Prompt_Enter_desired_streams",
                Values = {new CxvMultiMapValue()
                {
                    Variable = "cboDisplay_var1",
                    Value = "STREAMS"
                }}
            }}
        });

        /// <summary>
        /// Member for the MultiMap Property
        /// </summary>
        public object cboDisplay_MultiMap
        {
            get
            {
                return GetValue(cboDisplay_MultiMap_Property);
            }
        }

        /// <summary>
        /// Offers the TFF File choices as a sorted options list for the Format combo box.
        /// </summary>
        public readonly static CxvPropertyDeclaration cboFormat_var1_Property = CxvPropertyDeclaration.Register("cboFormat_var1", typeof(MMMaterial_Result_Materi_ViewModel), new CxvVariableProperty()
        {
            ExposeAs = CxvVariableTypeCode.Options,
            DataPath = "@main.Stream Results.TFF File",
            Sorted = true
        });

        public object cboFormat_var1
        {
            get
            {
                return GetValue(cboFormat_var1_Property);
            }
        }

        /// <summary>
        /// Called when data that is watched by an observed registered expression is updated.
        /// </summary>
        /// <param name="pd">The descriptor for the property that changed.</param>
        /// <param name="subPropertyName">Name of the sub-property.</param>
        protected override void OnSubPropertyDataChanged(CxvPropertyDeclaration pd, string subPropertyName)
        {
            // Reacting only after the initial update keeps the binding of the stored Display value
            // from writing DEFAULT back while the form loads.
            if (pd.Name == "cboDisplay_MultiMap"
                && subPropertyName == "Value"
                && !IsInitialUpdate)
            {
                CxvMultiMapPropertyData data = cboDisplay_MultiMap as CxvMultiMapPropertyData;
                // Choosing "Streams" (option 2) stores DEFAULT rather than STREAMS, so the engine
                // falls back to its default stream list until streams are entered; "All streams"
                // keeps ALLSTREAMS as mapped.
                if (data != null && data.Value as string == "cboDisplay_MultiMapOption_2")
                {
                    ExpandDataPathAndSet("@main.Stream Results.Display", "value", "DEFAULT");
                }
            }

            base.OnSubPropertyDataChanged(pd, subPropertyName);
        }

        /// <summary>
        /// Dynamic property for the UI data in the view.
        /// </summary>
        public readonly static CxvPropertyDeclaration grdStreams_GridData_Property = CxvPropertyDeclaration.Register("grdStreams_GridData", typeof(MMMaterial_Result_Materi_ViewModel), new CxvVectorProperty
        {
            ItemType = typeof(grdStreams_GridData_ItemTemplate),
            IndexBasis = new CxvChildCountIndexBasis
            {
                Name = "row",
                DataPath = "@main.Stream Results.Table",
                UseChildId = false,
            },
        });

        /// <summary>
        /// Sets the value of the grdStreams_GridData property.
        /// </summary>
        /// <value>The grdStreams_GridData.</value>
        public object grdStreams_GridData
        {
            get
            {
                return GetValue(grdStreams_GridData_Property);
            }
        }

        /// <summary>
        /// Dynamic property for the UI data in the view.
        /// </summary>
        public readonly static CxvPropertyDeclaration grdStreams_GridHeader_Property = CxvPropertyDeclaration.Register("grdStreams_GridHeader", typeof(MMMaterial_Result_Materi_ViewModel), new CxvVectorProperty
        {
            ItemType = typeof(grdStreams_HeaderTemplate),
            IndexBasis = new CxvChildCountIndexBasis
            {
                Name = "x",
                DataPath = "@main.Stream Results.Table.#0",
                UseChildId = false,
            },
        });

        /// <summary>
        /// Gets the value of the grdStreams_GridHeader Property.
        /// </summary>
        /// <value>The grdStreams_GridHeader.</value>
        public object grdStreams_GridHeader
        {
            get
            {
                return GetValue(grdStreams_GridHeader_Property);
            }
        }

        #endregion

        /// <summary>
        /// Nested class for the data item in the UI list.
        /// </summary>
        public class grdStreams_GridData_ItemTemplate : MMViewModel
        {
            /// <summary>
            /// Dynamic property for the UI data in the view.
            /// </summary>
            public readonly static CxvPropertyDeclaration txtTableLab_var1_Property = CxvPropertyDeclaration.Register("txtTableLab_var1", typeof(grdStreams_GridData_ItemTemplate), new CxvVariableProperty
            {
                ExposeAs = CxvVariableTypeCode.TextEdit,
                DataPath = "@main.Stream Results.Table.@row",
            });

            /// <summary>
            /// Gets the value of the txtTableLab_var1 Property.
            /// </summary>
            /// <value>The txtTableLab_var1.</value>
            public object txtTableLab_var1
            {
                get
                {
                    return GetValue(txtTableLab_var1_Property);
                }
            }

            /// <summary>
            /// Dynamic property for the UI data in the view.
            /// </summary>
            public readonly static CxvPropertyDeclaration inner_Property = CxvPropertyDeclaration.Register("inner", typeof(grdStreams_GridData_ItemTemplate), new CxvVectorProperty
            {
                ItemType = typeof(grdStreams_GridData_ItemTemplate_inner_ItemTemplate),
                IndexBasis = new CxvChildCountIndexBasis
                {
                    Name = "col",
                    DataPath = "@main.Stream Results.Table.#0",
                    UseChildId = true,
                },
            });

            /// <summary>
            /// Gets the value of the inner Property.
            /// </summary>
            /// <value>The inner.</value>
            public object inner
            {
                get
                {
                    return GetValue(inner_Property);
                }
            }
        }

        /// <summary>
        /// Nested class for the data item in the UI list.
        /// </summary>
        public class grdStreams_GridData_ItemTemplate_inner_ItemTemplate : MMViewModel
        {
            /// <summary>
            /// Dynamic property for the UI data in the view.
            /// </summary>
            public readonly static CxvPropertyDeclaration cboStreams_var1_Property = CxvPropertyDeclaration.Register("cboStreams_var1", typeof(grdStreams_GridData_ItemTemplate_inner_ItemTemplate), new CxvParameterProperty
            {
                Parameter = "col",
            });

            /// <summary>
            /// Gets the value of the cboStreams_var1 Property.
            /// </summary>
            /// <value>The cboStreams_var1.</value>
            public object cboStreams_var1
            {
                get
                {
                    return GetValue(cboStreams_var1_Property);
                }
            }

            /// <summary>
            /// Dynamic property for the UI data in the view.
            /// </summary>
            public readonly static CxvPropertyDeclaration txtTable_var1_Property = CxvPropertyDeclaration.Register("txtTable_var1", typeof(grdStreams_GridData_ItemTemplate_inner_ItemTemplate), new CxvVariableProperty
            {
                DataPath = "@main.Stream Results.Table.@row.@col",
            });

            /// <summary>
            /// Gets the value of the txtTable_var1 Property.
            /// </summary>
            /// <value>The txtTable_var1.</value>
            public object txtTable_var1
            {
                get
                {
                    return GetValue(txtTable_var1_Property);
                }
            }
        }

        /// <summary>
        /// Nested class for the data item in the UI list.
        /// </summary>
        public class grdStreams_HeaderTemplate : MMViewModel
        {
            /// <summary>
            /// Dynamic property for the UI header label text.
            /// </summary>
            public readonly static CxvPropertyDeclaration var1_Property = CxvPropertyDeclaration.Register("var1", typeof(grdStreams_HeaderTemplate), new CxvCustomTooltipProperty
            {
                ExposeAs = CxvVariableTypeCode.TooltipLabel,
                DataPath = "@main.Stream Results.Table.#0.@x",
            });

            /// <summary>
            /// Gets the value of the var1 Property.
            /// </summary>
            /// <value>The var1.</value>
            public object var1
            {
                get
                {
                    return GetValue(var1_Property);
                }
            }
        }
    }
}
