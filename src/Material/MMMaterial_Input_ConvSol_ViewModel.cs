/*
 * Backs a tab page for editing one solid substream of a stream. Every input field reads and writes
 * a data path keyed by the CONVSUBID parameter, and the substream selector sets that parameter.
 * The static constructor registers each view property with its path, its enabling or visibility
 * test and, for grids, the child list that decides the rows; the getters only fetch through
 * GetValue. On the first data update, UpdateComboboxes picks a starting substream, sets the
 * expander flags and watches the values it read, so a later change reruns it. Two commands act on
 * the substream: one creates weight fractions and opens a plot wizard, the other opens the
 * attribute form for the chosen distribution ID.
 */
using System;
using System.Windows.Input;
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.AspenCxs.CxsViewModel.ViewData;
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.MMControls.ViewModelExtensions;
using BelneLia.LanroVex.Localization;
using BelneLia.LanroVex.MMControls.CompositeEvents;

namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    /// <summary>
    /// Beyond the registered view properties, the class keeps little state: two flags that limit
    /// the automatic substream pick, a dependency watch that reruns the pick when watched values
    /// change, and two expander flags.
    /// </summary>
    public class MMMaterial_Input_ConvSol_ViewModel : MMTabPageViewModel
    {
        #region ViewProperties

        public static readonly CxvPropertyDeclaration mnbSubstream_target_Property;
        public object mnbSubstream_target
        {
            get
            {
                return GetValue(mnbSubstream_target_Property);
            }
        }

        public static readonly CxvPropertyDeclaration mnbSubstream_display_Property;
        public object mnbSubstream_display
        {
            get
            {
                return GetValue(mnbSubstream_display_Property);
            }
        }
        /// <summary>
        /// Holds the TEMP value of the current substream and, like most inputs here, is disabled
        /// while CONVSUBID is empty. UpdateComboboxes also reads this path when it chooses the
        /// first substream to show.
        /// </summary>
        public static readonly CxvPropertyDeclaration tempVEdit_var_Property;
        public object tempVEdit_var
        {
            get
            {
                return GetValue(tempVEdit_var_Property);
            }
        }

        public static readonly CxvPropertyDeclaration presVEdit_var_Property;
        public object presVEdit_var
        {
            get
            {
                return GetValue(presVEdit_var_Property);
            }
        }

        /// <summary>
        /// Takes the value from TOTFLOW of the substream and its basis from FLOWBASE, so the shown
        /// number and its basis come from two separate paths.
        /// </summary>
        public static readonly CxvPropertyDeclaration lbtuTotalFlow_var1_Property;
        public object lbtuTotalFlow_var1
        {
            get
            {
                return GetValue(lbtuTotalFlow_var1_Property);
            }
        }

        public static readonly CxvPropertyDeclaration txtTotal_var1_Property;
        public object txtTotal_var1
        {
            get
            {
                return GetValue(txtTotal_var1_Property);
            }
        }

        public static readonly CxvPropertyDeclaration grdComposition_GridData_Property;
        public object grdComposition_GridData
        {
            get
            {
                return GetValue(grdComposition_GridData_Property);
            }
        }
        /// <summary>
        /// One composition row. Both properties point at the same FLOW entry: one exposes it as a
        /// label and the other as the editable value, so a row shows the entry beside its value.
        /// </summary>
        public class grdComposition_GridData_ItemTemplate : BelneLia.LanroVex.MMControls.MMViewModel
        {
            public static readonly CxvPropertyDeclaration txtValue_var1_Property;
            public object txtValue_var1
            {
                get
                {
                    return GetValue(txtValue_var1_Property);
                }
            }
            public static readonly CxvPropertyDeclaration txtXomponent_var1_Property;
            public object txtXomponent_var1
            {
                get
                {
                    return GetValue(txtXomponent_var1_Property);
                }
            }

            /// <summary>
            /// Runs once, before the first row is built. Both paths need CONVSUBID and the per-row
            /// COMPCONV resolved, and both stay disabled until a substream is chosen.
            /// </summary>
            static grdComposition_GridData_ItemTemplate()
            {
                txtValue_var1_Property = CxvPropertyDeclaration.Register("txtValue_var1", typeof(grdComposition_GridData_ItemTemplate), new CxvVariableProperty { DataPath = @"@main.Input.FLOW.@CONVSUBID.@COMPCONV", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
                txtXomponent_var1_Property = CxvPropertyDeclaration.Register("txtXomponent_var1", typeof(grdComposition_GridData_ItemTemplate), new CxvVariableProperty { ExposeAs = CxvVariableTypeCode.Label, DataPath = @"@main.Input.FLOW.@CONVSUBID.@COMPCONV", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            }
        }
        public static readonly CxvPropertyDeclaration lbtuComposition_var1_Property;
        public object lbtuComposition_var1
        {
            get
            {
                return GetValue(lbtuComposition_var1_Property);
            }
        }
        /// <summary>
        /// Expander for the component attribute section. CNVATTR1 decides whether it is complete
        /// and CMP1 whether it is accessible, and the first prompt resource is shown when it is
        /// disabled. UpdateComboboxes reads the same CMP1 node to set ExpandCompAttr.
        /// </summary>
        public static readonly CxvPropertyDeclaration expandar_comattr_Property;
        public object expandar_comattr
        {
            get
            {
                return GetValue(expandar_comattr_Property);
            }
        }

        /// <summary>
        /// Expander for the distribution section, accessible through PSD1 and completed through
        /// CNVPSD. ExpandPSD is raised from the CNVPSD1 node, which also enables MMFrame1 and the
        /// edit command.
        /// </summary>
        public static readonly CxvPropertyDeclaration expandar_psd_Property;
        public object expandar_psd
        {
            get
            {
                return GetValue(expandar_psd_Property);
            }
        }

        /// <summary>
        /// Parameter property for SUBCATID5, which the attribute selector fills. SUBCATID5 is the
        /// last key in the attribute grid paths.
        /// </summary>
        public static readonly CxvPropertyDeclaration mnbAttribute_var2_Property;
        public object mnbAttribute_var2
        {
            get
            {
                return GetValue(mnbAttribute_var2_Property);
            }
        }
        /// <summary>
        /// Attribute selector. Its list is the children of NEL under both the substream and the
        /// chosen component (SUBCATID4), so changing the component changes the choices; the chosen
        /// item goes into SUBCATID5.
        /// </summary>
        public static readonly CxvPropertyDeclaration mnbAttribute_var1_Property;
        public object mnbAttribute_var1
        {
            get
            {
                return GetValue(mnbAttribute_var1_Property);
            }
        }

        /// <summary>
        /// Parameter property for SUBCATID4. The component selector sets it, and the attribute list
        /// and grid paths use it.
        /// </summary>
        public static readonly CxvPropertyDeclaration mnbComponent_var2_Property;
        public object mnbComponent_var2
        {
            get
            {
                return GetValue(mnbComponent_var2_Property);
            }
        }
        /// <summary>
        /// Component selector over the children of NEL for the substream. Its choice sets
        /// SUBCATID4, which feeds the attribute selector. The full chain is substream, then
        /// component, then attribute, then grid rows.
        /// </summary>
        public static readonly CxvPropertyDeclaration mnbComponent_var1_Property;
        public object mnbComponent_var1
        {
            get
            {
                return GetValue(mnbComponent_var1_Property);
            }
        }

        /// <summary>
        /// Rows are the children of ELEM under the substream, component and attribute, keyed by
        /// ROWNUM2.
        /// </summary>
        public static readonly CxvPropertyDeclaration grdCompAttr_GridData_Property;
        public object grdCompAttr_GridData
        {
            get
            {
                return GetValue(grdCompAttr_GridData_Property);
            }
        }
        /// <summary>
        /// One attribute row. The value comes from ELEM and the element text from LAB, both
        /// addressed by the same four keys, so a row pairs the ELEM and LAB entries that share a
        /// ROWNUM2 ID.
        /// </summary>
        public class grdCompAttr_GridData_ItemTemplate : BelneLia.LanroVex.MMControls.MMViewModel
        {
            public static readonly CxvPropertyDeclaration txtValue_var1_Property;
            public object txtValue_var1
            {
                get
                {
                    return GetValue(txtValue_var1_Property);
                }
            }
            public static readonly CxvPropertyDeclaration txtElement_var1_Property;
            public object txtElement_var1
            {
                get
                {
                    return GetValue(txtElement_var1_Property);
                }
            }

            static grdCompAttr_GridData_ItemTemplate()
            {
                txtValue_var1_Property = CxvPropertyDeclaration.Register("txtValue_var1", typeof(grdCompAttr_GridData_ItemTemplate), new CxvVariableProperty { DataPath = @"@main.Input.ELEM.@CONVSUBID.@SUBCATID4.@SUBCATID5.@ROWNUM2", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
                txtElement_var1_Property = CxvPropertyDeclaration.Register("txtElement_var1", typeof(grdCompAttr_GridData_ItemTemplate), new CxvVariableProperty { DataPath = @"@main.Input.LAB.@CONVSUBID.@SUBCATID4.@SUBCATID5.@ROWNUM2", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            }
        }
        /// <summary>
        /// Units for the distribution limits, read from LIMUNITS of the substream.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtPSDUnits_var1_Property;
        public object txtPSDUnits_var1
        {
            get
            {
                return GetValue(txtPSDUnits_var1_Property);
            }
        }

        /// <summary>
        /// This field and psdCBox_var1 share the PSDID path of the substream. This one is a plain
        /// variable, while the combo box exposes the same value as a list of valid values.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtPSDID_var1_Property;
        public object txtPSDID_var1
        {
            get
            {
                return GetValue(txtPSDID_var1_Property);
            }
        }

        /// <summary>
        /// Its Value is the distribution name that the edit command appends to the attribute form
        /// path.
        /// </summary>
        public static readonly CxvPropertyDeclaration psdCBox_var1_Property;
        public object psdCBox_var1
        {
            get
            {
                return GetValue(psdCBox_var1_Property);
            }
        }

        /// <summary>
        /// Rows follow the children of INTERVAL for the substream, indexed as POINT, so every
        /// column of the item template is indexed by the same point IDs.
        /// </summary>
        public static readonly CxvPropertyDeclaration grdSubstrAttr_GridData_Property;
        public object grdSubstrAttr_GridData
        {
            get
            {
                return GetValue(grdSubstrAttr_GridData_Property);
            }
        }
        /// <summary>
        /// One distribution point. Fraction and cumulative fraction are enabled by the PSD3 node
        /// test, while the interval and limit columns only need a chosen substream, so those stay
        /// enabled when the fraction columns are off.
        /// </summary>
        public class grdSubstrAttr_GridData_ItemTemplate : BelneLia.LanroVex.MMControls.MMViewModel
        {
            public static readonly CxvPropertyDeclaration txtFraction_var1_Property;
            public object txtFraction_var1
            {
                get
                {
                    return GetValue(txtFraction_var1_Property);
                }
            }
            public static readonly CxvPropertyDeclaration txtCumFraction_var1_Property;
            public object txtCumFraction_var1
            {
                get
                {
                    return GetValue(txtCumFraction_var1_Property);
                }
            }
            public static readonly CxvPropertyDeclaration txtUpperlimit_var1_Property;
            public object txtUpperlimit_var1
            {
                get
                {
                    return GetValue(txtUpperlimit_var1_Property);
                }
            }
            public static readonly CxvPropertyDeclaration txtLowerLimit_var1_Property;
            public object txtLowerLimit_var1
            {
                get
                {
                    return GetValue(txtLowerLimit_var1_Property);
                }
            }
            public static readonly CxvPropertyDeclaration txtInterval_var1_Property;
            public object txtInterval_var1
            {
                get
                {
                    return GetValue(txtInterval_var1_Property);
                }
            }

            static grdSubstrAttr_GridData_ItemTemplate()
            {
                txtFraction_var1_Property = CxvPropertyDeclaration.Register("txtFraction_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty { DataPath = @"@main.Input.SUBSATT.@CONVSUBID.@POINT", IsEnabledCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD3.@CONVSUBID" } });
                txtCumFraction_var1_Property = CxvPropertyDeclaration.Register("txtCumFraction_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty { DataPath = @"@main.Input.CUM_SUBSATT.@CONVSUBID.@POINT", IsEnabledCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD3.@CONVSUBID" } });
                txtUpperlimit_var1_Property = CxvPropertyDeclaration.Register("txtUpperlimit_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty { DataPath = @"@main.Input.UPPER.@CONVSUBID.@POINT", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
                txtLowerLimit_var1_Property = CxvPropertyDeclaration.Register("txtLowerLimit_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty { DataPath = @"@main.Input.LOWER.@CONVSUBID.@POINT", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
                txtInterval_var1_Property = CxvPropertyDeclaration.Register("txtInterval_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty { DataPath = @"@main.Input.INTERVAL.@CONVSUBID.@POINT", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            }
        }
        #endregion     
        #region Commands
        /// <summary>
        /// Created on first access and then reused, so bindings keep one command instance. The
        /// property path passed in ties its can-execute state to the Value of
        /// cmdCreateWtFracCanExecute.
        /// </summary>
        private ICommand _cmdCreateWtFrac_Command;
        public ICommand cmdCreateWtFrac_Command
        {
            get
            {
                if (_cmdCreateWtFrac_Command == null)
                {
                    _cmdCreateWtFrac_Command = new CxvDelegateCommand<object>(
                        cmdCreateWtFrac_CommandExecute,
                        this,
                        cmdCreateWtFracCanExecuteProperty.Name + ".Value");
                }
                return _cmdCreateWtFrac_Command;
            }
        }
        /// <summary>
        /// This is a field initializer, so it runs before the static constructor body. It compares
        /// the PSD9 node of the current substream with the string "1", and the create command is
        /// enabled by that result.
        /// </summary>
        public static CxvPropertyDeclaration cmdCreateWtFracCanExecuteProperty = CxvPropertyDeclaration.Register("cmdCreateWtFracCanExecute", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvLogicalProperty { DataPath = @"@main.CC Nodes.PSD9.@CONVSUBID", Operator = CxvLogicalOperator.Equal, Value = "1" }); 
        public CxvLogicalPropertyData cmdCreateWtFracCanExecute
        {
            get
            {
                return GetValue(cmdCreateWtFracCanExecuteProperty) as CxvLogicalPropertyData;
            }
        }
        /// <summary>
        /// Uses the same lazy pattern as the create command, but can-execute comes from the CNVPSD1
        /// node compared with "1". That node also enables MMFrame1 and raises ExpandPSD in
        /// UpdateComboboxes.
        /// </summary>
        private ICommand _cmdEdit_Command;
        public ICommand cmdEdit_Command
        {
            get
            {
                if (_cmdEdit_Command == null)
                {
                    _cmdEdit_Command = new CxvDelegateCommand<object>(
                        cmdEdit_CommandExecute,
                        this,
                        cmdEdit_CommandCanExecuteProperty.Name + ".Value");
                }
                return _cmdEdit_Command;
            }
        }
        public static CxvPropertyDeclaration cmdEdit_CommandCanExecuteProperty = CxvPropertyDeclaration.Register("cmdEdit_CommandCanExecute", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvLogicalProperty { DataPath = @"@main.CC Nodes.CNVPSD1.@CONVSUBID", Operator = CxvLogicalOperator.Equal, Value = "1" }); 
        public CxvLogicalPropertyData cmdEdit_CommandCanExecute
        {
            get
            {
                return GetValue(cmdEdit_CommandCanExecuteProperty) as CxvLogicalPropertyData;
            }
        }

        /// <summary>
        /// Builds the stream name, creates weight fractions for the substream chosen in the
        /// selector and refreshes the data cache. Only then does it build the SUBSATT path and open
        /// the plot wizard, so the plot is opened after the cache holds the created values.
        /// </summary>
        private void cmdCreateWtFrac_CommandExecute(object parameter)
        {
            string displayName = CxsConverter.ValueToString(ExpandDataPathAndGet("@main", "display_name"));
            string containerName = CxsConverter.ValueToString(ExpandDataPathAndGet("@main", "container"));
            // A stream inside a container is addressed as "container.stream", for example container
            // "H1" and stream "S1" give "H1.S1".
            if(containerName != "") 
            {
                displayName = containerName + "." + displayName;
            }
            // Reads the selector's value rather than the parameter directly. The selector is
            // declared as the CONVSUBID parameter, so both hold the same ID.
            string subid = CxsConverter.ValueToString(this.ResolveViewPropertyPath("mnbSubstream_target.Value"));
            // The call gets this view model, the full stream name, the substream ID and the object
            // kind "STREAM".
            MmgExtensions.SMcreatwtfrac(this, displayName, subid, "STREAM");
            ResolvedCxsProvider.UpdateDataCache();
            // Example: if @main expands to P and subid is S, the plot path is P.Input.SUBSATT.S.
            // The title is the stream name plus " Inlet PSD Curve", such as "H1.S1 Inlet PSD
            // Curve".
            string plotDataPath = ExpandDataPath("@main");
            plotDataPath = plotDataPath + ".Input.SUBSATT." + subid;
            string title = displayName + " Inlet PSD Curve";
            DisplayPlotWizardEventArgs eventArg = new DisplayPlotWizardEventArgs(null, "PSD", title, plotDataPath, "WpfPLDISCURVES.RibbonPlotWizardMgr", null, null, true);
            DisplayPlotWizard(eventArg);
        }
        /// <summary>
        /// Opens the attribute form for the distribution chosen in psdCBox_var1. It passes the
        /// model path as the main0 parameter and names the MN1 node under main0 as the completion
        /// path.
        /// </summary>
        private void cmdEdit_CommandExecute(object parameter)
        {
            string psdName = CxsConverter.ValueToString(this.ResolveViewPropertyPath("psdCBox_var1.Value"));
            DisplayFormEventArgs displayEventArg = new DisplayFormEventArgs() { FormProgId = "MMMaterial.MMMaterial_Input_Stratt", LegacyFlags = 0, ShowPrompts = true, ShortName = ApwnResources.MMMaterial_Input_Stratt_Title, CompleteDataPaths = new[] { "@main0.CC Nodes.MN1" } };
            // Example: a chosen name of P1 gives Top.appModelV8.Setup.Stream-Class.Subs-Attr.P1 as
            // main0.
            displayEventArg.Parameters.Add("main0", "Top.appModelV8.Setup.Stream-Class.Subs-Attr." + psdName);
            DisplayForm(displayEventArg);
        }
        #endregion

        #region ViewProperties

        /// <summary>
        /// Option group for the weight fraction method. Its two options write USER or FUNCTION into
        /// WTFRAC_OPT of the substream.
        /// </summary>
        public object ogrSelMethod_MultiMap
        {
            get
            {
                return GetValue(ogrSelMethod_MultiMap_Property);
            }
        }
        public static readonly CxvPropertyDeclaration ogrSelMethod_MultiMap_Property;

        /// <summary>
        /// Group box enabled by the CNVPSD1 node test for the substream, the same node that drives
        /// the edit command.
        /// </summary>
        public object MMFrame1_state
        {
            get
            {
                return GetValue(MMFrame1_state_Property);
            }
        }
        public static readonly CxvPropertyDeclaration MMFrame1_state_Property;

        /// <summary>
        /// Group box enabled by the PSD2 node test for the substream.
        /// </summary>
        public object MMFrame2_state
        {
            get
            {
                return GetValue(MMFrame2_state_Property);
            }
        }
        public static readonly CxvPropertyDeclaration MMFrame2_state_Property;

        /// <summary>
        /// Distribution type choice. Its four options write into TYPE of the substream, and the
        /// label and field groups below are each shown by their own node test.
        /// </summary>
        public object Type_MultiMap
        {
            get
            {
                return GetValue(Type_MultiMap_Property);
            }
        }
        public static readonly CxvPropertyDeclaration Type_MultiMap_Property;

        /// <summary>
        /// The GGS label group and its two fields share the PSD4 visibility test, so they appear
        /// and disappear together.
        /// </summary>
        public object GGSLbl_state
        {
            get
            {
                return GetValue(GGSLbl_state_Property);
            }
        }
        public static readonly CxvPropertyDeclaration GGSLbl_state_Property;

        public object txtGGSN_var1
        {
            get
            {
                return GetValue(txtGGSN_var1_Property);
            }
        }
        public static readonly CxvPropertyDeclaration txtGGSN_var1_Property;

        public object txtDiam_var1
        {
            get
            {
                return GetValue(txtDiam_var1_Property);
            }
        }
        public static readonly CxvPropertyDeclaration txtDiam_var1_Property;

        /// <summary>
        /// The RRSB label group and its two fields share the PSD5 visibility test.
        /// </summary>
        public object RRSBLbl_state
        {
            get
            {
                return GetValue(RRSBLbl_state_Property);
            }
        }
        public static readonly CxvPropertyDeclaration RRSBLbl_state_Property;

        public object txtRRSBN_var1
        {
            get
            {
                return GetValue(txtRRSBN_var1_Property);
            }
        }
        public static readonly CxvPropertyDeclaration txtRRSBN_var1_Property;

        public object txtD63_var1
        {
            get
            {
                return GetValue(txtD63_var1_Property);
            }
        }
        public static readonly CxvPropertyDeclaration txtD63_var1_Property;

        /// <summary>
        /// The Stddev label and field use PSD6. D50 uses PSD8 and Gmdev uses PSD7, so the node
        /// numbers do not follow the field order.
        /// </summary>
        public object StddevLbl_state
        {
            get
            {
                return GetValue(StddevLbl_state_Property);
            }
        }
        public static readonly CxvPropertyDeclaration StddevLbl_state_Property;

        public object txtStddev_var1
        {
            get
            {
                return GetValue(txtStddev_var1_Property);
            }
        }
        public static readonly CxvPropertyDeclaration txtStddev_var1_Property;

        public object D50Lbl_state
        {
            get
            {
                return GetValue(D50Lbl_state_Property);
            }
        }
        public static readonly CxvPropertyDeclaration D50Lbl_state_Property;

        public object txtD50_var1
        {
            get
            {
                return GetValue(txtD50_var1_Property);
            }
        }
        public static readonly CxvPropertyDeclaration txtD50_var1_Property;

        public object GmdevLbl_state
        {
            get
            {
                return GetValue(GmdevLbl_state_Property);
            }
        }
        public static readonly CxvPropertyDeclaration GmdevLbl_state_Property;

        public object txtGmdev_var1
        {
            get
            {
                return GetValue(txtGmdev_var1_Property);
            }
        }
        public static readonly CxvPropertyDeclaration txtGmdev_var1_Property;
        #endregion

        /// <summary>
        /// Collects the data values read while a substream is being chosen, and the handler below
        /// reruns UpdateComboboxes when any of them changes. It is set to null whenever a pass
        /// records nothing.
        /// </summary>
        private CxvPropertyWatch varOptDependencies;
        private EventHandler _varOptDependencies_PropertyDependencyChangedHandler;

        /// <summary>
        /// Built once and cached, so the same delegate is used to subscribe and to unsubscribe. A
        /// new lambda on each call would not match on removal, and handlers would pile up. The
        /// handler does nothing once _needUpdateCombos is false.
        /// </summary>
        private EventHandler varOptDependencies_PropertyDependencyChangedHandler
        {
            get
            {
                if (_varOptDependencies_PropertyDependencyChangedHandler == null)
                {
                    _varOptDependencies_PropertyDependencyChangedHandler = (sender, args) =>
                        {
                            if (_needUpdateCombos)
                            {
                                UpdateComboboxes();
                            }
                        };
                }
                return _varOptDependencies_PropertyDependencyChangedHandler;
            }
        } 

        #region BoundProperties
        public MMMaterial_Input_ConvSol_ViewModel()
        {
        }

        /// <summary>
        /// Registers every view property with its data path and enabling rule. Most inputs are
        /// disabled until CONVSUBID has a value. The distribution-type fields use node-driven
        /// visibility instead, and the two group boxes use node-driven enabling.
        /// </summary>
        static MMMaterial_Input_ConvSol_ViewModel()
        {
            mnbSubstream_target_Property = CxvPropertyDeclaration.Register("mnbSubstream_target", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvParameterProperty { Parameter = "CONVSUBID" });
            // The create-new prompt lets a substream be added by name; its resource key is named
            // for the MixedPha view model.
            mnbSubstream_display_Property = CxvPropertyDeclaration.Register("mnbSubstream_display", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvAdvCollectionProperty
            {
                DataPath = @"@main.Input.NPHASE",
                SelectedItemBinding = "mnbSubstream_target.Value",
                CreateNewPrompt = "Substream name:",
                CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Substream_name",
                CompletePaths = { "@main.CC Nodes.CNVSPEC2", "@main.CC Nodes.CNVSPEC3", "@main.CC Nodes.CNVPSD", "@main.CC Nodes.CNVATTR", "@main.CC Nodes.PSPEC2" },
                Filter = new CxvSubstreamFilter { SubstreamType = CxvSubstreamFilter.eSubstreamType.CISolid }
            });
            tempVEdit_var_Property = CxvPropertyDeclaration.Register("tempVEdit_var", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.TEMP.@CONVSUBID", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            presVEdit_var_Property = CxvPropertyDeclaration.Register("presVEdit_var", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.PRES.@CONVSUBID", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            lbtuTotalFlow_var1_Property = CxvPropertyDeclaration.Register("lbtuTotalFlow_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.TOTFLOW.@CONVSUBID", BasisPath = @"@main.Input.FLOWBASE.@CONVSUBID", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            txtTotal_var1_Property = CxvPropertyDeclaration.Register("txtTotal_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.TOTAL.@CONVSUBID", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            // COMPCONV is the index name that the item template's paths end with. UseChildId is
            // set here, as it is for the other two grids.
            grdComposition_GridData_Property = CxvPropertyDeclaration.Register("grdComposition_GridData", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVectorProperty
            {
                ItemType = typeof(grdComposition_GridData_ItemTemplate),
                IndexBasis = new CxvChildCountIndexBasis { DataPath = @"@main.Input.FLOW.@CONVSUBID", UseChildId = true, Name = "COMPCONV" }
            });
            lbtuComposition_var1_Property = CxvPropertyDeclaration.Register("lbtuComposition_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.FLOW.@CONVSUBID", BasisPath = @"@main.Input.BASIS.@CONVSUBID", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            expandar_comattr_Property = CxvPropertyDeclaration.Register("expandar_comattr", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvExpanderProperty
            {
                CompleteDataPaths = { "@main.CC Nodes.CNVATTR1.@CONVSUBID" },
                AccessibleDataPaths = { "@main.CC Nodes.CMP1.@CONVSUBID" },
                DisabledPrompt = WpfFormsResources.MMMaterial_Input_ConvSol_Prompt1
            });
            expandar_psd_Property = CxvPropertyDeclaration.Register("expandar_psd", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvExpanderProperty
            {
                CompleteDataPaths = { "@main.CC Nodes.CNVPSD.@CONVSUBID" },
                AccessibleDataPaths = { "@main.CC Nodes.PSD1.@CONVSUBID" },
                DisabledPrompt = WpfFormsResources.MMMaterial_Input_ConvSol_Prompt2
            });
            mnbAttribute_var2_Property = CxvPropertyDeclaration.Register("mnbAttribute_var2", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvParameterProperty { Parameter = "SUBCATID5" });
            // Entries are marked as entered through ENTCOMP and as complete through CNVATTR1, both
            // under the substream and component.
            mnbAttribute_var1_Property = CxvPropertyDeclaration.Register("mnbAttribute_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvAdvCollectionProperty
            {
                DataPath = @"@main.Input.NEL.@CONVSUBID.@SUBCATID4",
                SelectedItemBinding = "mnbAttribute_var2.Value",
                CreateNewPrompt = "Attribute ID:",
                CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Attribute_ID",
                CompletePaths = { "@main.CC Nodes.CNVATTR1.@CONVSUBID.@SUBCATID4" },
                EnteredPaths = { "@main.CC Nodes.ENTCOMP.@CONVSUBID.@SUBCATID4" },
                IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty }
            });
            mnbComponent_var2_Property = CxvPropertyDeclaration.Register("mnbComponent_var2", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvParameterProperty { Parameter = "SUBCATID4" });
            // Entered state comes from ENTSUBSTR and completion from CNVATTR1, both under the
            // substream only.
            mnbComponent_var1_Property = CxvPropertyDeclaration.Register("mnbComponent_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvAdvCollectionProperty
            {
                DataPath = @"@main.Input.NEL.@CONVSUBID",
                SelectedItemBinding = "mnbComponent_var2.Value",
                CreateNewPrompt = "Component ID:",
                CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Component_ID",
                CompletePaths = { "@main.CC Nodes.CNVATTR1.@CONVSUBID" },
                EnteredPaths = { "@main.CC Nodes.ENTSUBSTR.@CONVSUBID" },
                IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty }
            });
            // ProxyRow is set to false here, while the other two grids leave it at its default.
            grdCompAttr_GridData_Property = CxvPropertyDeclaration.Register("grdCompAttr_GridData", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVectorProperty
            {
                ItemType = typeof(grdCompAttr_GridData_ItemTemplate),
                IndexBasis = new CxvChildCountIndexBasis { DataPath = @"@main.Input.ELEM.@CONVSUBID.@SUBCATID4.@SUBCATID5", UseChildId = true, Name = "ROWNUM2", ProxyRow = false }
            });
            txtPSDUnits_var1_Property = CxvPropertyDeclaration.Register("txtPSDUnits_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.LIMUNITS.@CONVSUBID", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            txtPSDID_var1_Property = CxvPropertyDeclaration.Register("txtPSDID_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.PSDID.@CONVSUBID", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            psdCBox_var1_Property = CxvPropertyDeclaration.Register("psdCBox_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { ExposeAs = CxvVariableTypeCode.ValidValues, DataPath = @"@main.Input.PSDID.@CONVSUBID", IsEnabledCondition = new CxvLogicalTest { Parameter = "CONVSUBID", Operator = CxvLogicalOperator.NotEmpty } });
            grdSubstrAttr_GridData_Property = CxvPropertyDeclaration.Register("grdSubstrAttr_GridData", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVectorProperty
            {
                ItemType = typeof(grdSubstrAttr_GridData_ItemTemplate),
                IndexBasis = new CxvChildCountIndexBasis { DataPath = @"@main.Input.INTERVAL.@CONVSUBID", UseChildId = true, Name = "POINT" }
            });
            ogrSelMethod_MultiMap_Property = CxvPropertyDeclaration.Register("ogrSelMethod_MultiMap", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvMultiMapProperty
            {
                Variables = { new CxvMultiMapVariable { Name = "ogrSelMethod_var1", DataPath = @"@main.Input.WTFRAC_OPT.@CONVSUBID" } },
                Options =
                {
                    new CxvMultiMapOption { Display = "User specified values", DisplayResourceKey = "", Value = "ogrSelMethod_MultiMapOption_1", Values = { new CxvMultiMapValue { Variable = "ogrSelMethod_var1", Value = "USER" } } },
                    new CxvMultiMapOption { Display = "A distribution function", DisplayResourceKey = "", Value = "ogrSelMethod_MultiMapOption_2", Values = { new CxvMultiMapValue { Variable = "ogrSelMethod_var1", Value = "FUNCTION" } } }
                }
            });
            MMFrame1_state_Property = CxvPropertyDeclaration.Register("MMFrame1_state", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvGroupBoxProperty { IsEnabledCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.CNVPSD1.@CONVSUBID" } });
            MMFrame2_state_Property = CxvPropertyDeclaration.Register("MMFrame2_state", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvGroupBoxProperty { IsEnabledCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD2.@CONVSUBID" } });
            // The option Value strings are keys inside the map, and the text stored in the data is
            // the Values entry. For example, choosing Log Normal writes LOG-NORMAL into TYPE.
            Type_MultiMap_Property = CxvPropertyDeclaration.Register("Type_MultiMap", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvMultiMapProperty
            {
                Variables = { new CxvMultiMapVariable { Name = "TypeCBox_var1", DataPath = @"@main.Input.TYPE.@CONVSUBID" } },
                Options =
                {
                    new CxvMultiMapOption { Display = "GGS", DisplayResourceKey = "MMMaterial_Input_NCSolid_ViewModel__CxvMultiMapOption_Display_GGS", Value = "Type_MultiMapOption_1", Values = { new CxvMultiMapValue { Variable = "TypeCBox_var1", Value = "GGS" } } },
                    new CxvMultiMapOption { Display = "RRSB", DisplayResourceKey = "MMMaterial_Input_NCSolid_ViewModel__CxvMultiMapOption_Display_RRSB", Value = "Type_MultiMapOption_2", Values = { new CxvMultiMapValue { Variable = "TypeCBox_var1", Value = "RRSB" } } },
                    new CxvMultiMapOption { Display = "Normal", DisplayResourceKey = "MMMaterial_Input_NCSolid_ViewModel__CxvMultiMapOption_Display_Normal", Value = "Type_MultiMapOption_3", Values = { new CxvMultiMapValue { Variable = "TypeCBox_var1", Value = "NORMAL" } } },
                    new CxvMultiMapOption { Display = "Log Normal", DisplayResourceKey = "MMMaterial_Input_NCSolid_ViewModel__CxvMultiMapOption_Display_Log_Normal", Value = "Type_MultiMapOption_4", Values = { new CxvMultiMapValue { Variable = "TypeCBox_var1", Value = "LOG-NORMAL" } } }
                }
            });
            GGSLbl_state_Property = CxvPropertyDeclaration.Register("GGSLbl_state", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvGroupBoxProperty { IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD4.@CONVSUBID" } });
            txtGGSN_var1_Property = CxvPropertyDeclaration.Register("txtGGSN_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.GGS_N.@CONVSUBID", IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD4.@CONVSUBID" } });
            txtDiam_var1_Property = CxvPropertyDeclaration.Register("txtDiam_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.DIAM.@CONVSUBID", IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD4.@CONVSUBID" } });
            RRSBLbl_state_Property = CxvPropertyDeclaration.Register("RRSBLbl_state", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvGroupBoxProperty { IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD5.@CONVSUBID" } });
            txtRRSBN_var1_Property = CxvPropertyDeclaration.Register("txtRRSBN_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.RRSB_N.@CONVSUBID", IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD5.@CONVSUBID" } });
            txtD63_var1_Property = CxvPropertyDeclaration.Register("txtD63_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.D63.@CONVSUBID", IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD5.@CONVSUBID" } });
            StddevLbl_state_Property = CxvPropertyDeclaration.Register("StddevLbl_state", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvGroupBoxProperty { IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD6.@CONVSUBID" } });
            txtStddev_var1_Property = CxvPropertyDeclaration.Register("txtStddev_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.STDDEV.@CONVSUBID", IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD6.@CONVSUBID" } });
            D50Lbl_state_Property = CxvPropertyDeclaration.Register("D50Lbl_state", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvGroupBoxProperty { IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD8.@CONVSUBID" } });
            txtD50_var1_Property = CxvPropertyDeclaration.Register("txtD50_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.D50.@CONVSUBID", IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD8.@CONVSUBID" } });
            GmdevLbl_state_Property = CxvPropertyDeclaration.Register("GmdevLbl_state", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvGroupBoxProperty { IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD7.@CONVSUBID" } });
            txtGmdev_var1_Property = CxvPropertyDeclaration.Register("txtGmdev_var1", typeof(MMMaterial_Input_ConvSol_ViewModel), new CxvVariableProperty { DataPath = @"@main.Input.GMDEV.@CONVSUBID", IsVisibleCondition = new CxvLogicalTest { DataPath = @"@main.CC Nodes.PSD7.@CONVSUBID" } });
        }
        #endregion

        /// <summary>
        /// Makes id the current substream, then reads the five completion nodes for it. It returns
        /// false at the first node whose value converts to the string "0"; any other value passes.
        /// Each read goes into varOptDependencies, so a later change to one of these nodes reruns
        /// UpdateComboboxes. CONVSUBID stays set to id after the return, so when the caller stops
        /// on an incomplete substream, that substream remains selected.
        /// </summary>
        private bool IsSubstreamComplete(string id)
        {
            ResolveUpdateParameter("CONVSUBID", id);
            foreach (string path in new[]
                     {
                         "@main.CC Nodes.CNVSPEC2",
                         "@main.CC Nodes.CNVSPEC3",
                         "@main.CC Nodes.CNVPSD",
                         "@main.CC Nodes.CNVATTR",
                         "@main.CC Nodes.PSPEC2"
                     })
            {
                // For id S, the first path read is @main.CC Nodes.CNVSPEC2.S.
                if (CxsConverter.ValueToString(ExpandDataPathAndGet(path + "." + id, "value", null, varOptDependencies)) == "0")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// _needUpdateCombos gates the watch handler and _needUpdateSubstream gates the automatic
        /// pick. Both start true and are cleared together once a pass gets the NPHASE child list.
        /// </summary>
        private bool _needUpdateCombos = true;
        private bool _needUpdateSubstream = true;
        /// <summary>
        /// Rebuilds the dependency watch and picks a starting substream when none is set. It then
        /// sets the expander flags from node values and subscribes to the watch only when something
        /// was recorded. It is called on the first data update and from the watch handler.
        /// </summary>
        private void UpdateComboboxes()
        {
            // Unsubscribe first, because the handler is added again further down, and a rerun must
            // not subscribe it twice.
            if (varOptDependencies != null) varOptDependencies.PropertyDependencyChanged -= varOptDependencies_PropertyDependencyChangedHandler;
            if(varOptDependencies != null)
            {
                varOptDependencies.Clear();
            }
            else
            {
                varOptDependencies = new CxvPropertyWatch();
            }
            // Records PSDID of the current substream in the watch, so a change to it reruns this
            // method even when no pick is needed.
            ExpandDataPathAndGet("@main.Input.PSDID.@CONVSUBID", "value", null, varOptDependencies);
            if (_needUpdateSubstream)
            {
                ResolveParameter("CONVSUBID");

                // A substream is picked only when CONVSUBID is empty. When one is already set,
                // neither flag is cleared, so later watched changes keep calling back here.
                if (string.IsNullOrEmpty(CxsConverter.ValueToString(ResolveParameter("CONVSUBID")))) {
                    // SetContainer gives the filter this view model; it is the same CISolid filter
                    // type the substream selector uses.
                    CxvSubstreamFilter filter = new CxvSubstreamFilter() { SubstreamType = CxvSubstreamFilter.eSubstreamType.CISolid };
                    filter.SetContainer(this);
                    string[] ids = CxsConverter.ValueToStringArray(ExpandDataPathAndGet("@main.Input.NPHASE", "child_ids"));
                    string firstSubid = "";
                    string psdSubid = "";
                    string solidTempSubid = "";
                    bool stoppedOnIncomplete = false;
                    // A null list leaves both flags set, so a watched change can retry the pick.
                    if (ids != null)
                    {
                        // Keeps the first allowed ID as a fallback and stops at the first
                        // incomplete substream. Otherwise, the first substream with a PSDID
                        // becomes psdSubid. A substream whose PSDID branch is not taken but which
                        // has a TEMP value overwrites solidTempSubid, so the last such substream
                        // wins.
                        for (int substreamIndex = 1; substreamIndex < ids.Length; substreamIndex++)
                        {
                            if (filter.Allow(ids[substreamIndex]))
                            {
                                if (firstSubid == "")
                                {
                                    firstSubid = ids[substreamIndex];
                                }
                                // Set before the reads below, because their paths use @CONVSUBID.
                                ResolveUpdateParameter("CONVSUBID", ids[substreamIndex]);
                                if (!IsSubstreamComplete(ids[substreamIndex]))
                                {
                                    stoppedOnIncomplete = true;
                                    break;
                                }
                                if (CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Input.PSDID.@CONVSUBID", "value", null, varOptDependencies)) != "" && psdSubid == "")
                                {
                                    psdSubid = ids[substreamIndex];
                                }
                                else if (CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Input.TEMP.@CONVSUBID", "value", null, varOptDependencies)) != "")
                                {
                                    solidTempSubid = ids[substreamIndex];
                                }
                            }
                            
                        }
                        // After a full walk, the first substream with a PSDID is preferred, then
                        // the last one with a TEMP value, then the first allowed one. Example:
                        // allowed A, B and C are all complete; A has only TEMP, B has a PSDID and
                        // C has only TEMP, which gives B. With no PSDID anywhere the same data
                        // gives C, and with neither value anywhere it gives A.
                        if (!stoppedOnIncomplete)
                        {
                            if (psdSubid != "")
                            {
                                ResolveUpdateParameter("CONVSUBID", psdSubid);
                            }
                            else if(solidTempSubid != "")
                            {
                                ResolveUpdateParameter("CONVSUBID", solidTempSubid);
                            }
                            else
                            {
                                ResolveUpdateParameter("CONVSUBID", firstSubid);
                            }
                        }
                        // Cleared even after stopping on an incomplete substream, so once the list
                        // is found the pick runs only in this pass.
                        _needUpdateSubstream = false;
                        _needUpdateCombos = false;
                    }
                }
            }

            // Read after the pick, so the value reflects whichever substream is now current. These
            // reads are not passed to the watch, so they do not trigger reruns.
            bool? isExpandPSD = CxsConverter.ValueToBoolean(ExpandDataPathAndGet("@main.CC Nodes.CNVPSD1.@CONVSUBID", "value"));
            // This only raises the flag; a false or missing value leaves the field as it was.
            if (isExpandPSD.HasValue && isExpandPSD.Value == true) 
            {
                _ExpandPSD = true;
            }
            bool? isExpandCompAttr = CxsConverter.ValueToBoolean(ExpandDataPathAndGet("@main.CC Nodes.CMP1.@CONVSUBID", "value"));
            if (isExpandCompAttr.HasValue && isExpandCompAttr.Value == true) 
            {
                _ExpandCompAttr = true;
            }
            // Subscribe only if some read was recorded. An empty watch is dropped, so the next
            // pass builds a new one.
            if (!varOptDependencies.IsEmpty)
            {
                varOptDependencies.PropertyDependencyChanged += varOptDependencies_PropertyDependencyChangedHandler;
            }
            else
            {
                varOptDependencies = null;
            }
        }

        /// <summary>
        /// The pick runs only on the first update. After that, UpdateComboboxes runs only through
        /// the watch handler.
        /// </summary>
        protected override void OnUpdateData()
        {
            if (IsInitialUpdate)
            {
                UpdateComboboxes();
            }
        }
        #region Private Fields
        private bool _ExpandPSD;
        private bool _ExpandCompAttr;
        #endregion
        #region Public Properties
        /// <summary>
        /// The setter raises a change notification. UpdateComboboxes sets the backing field to true
        /// when CNVPSD1 tests true for the current substream.
        /// </summary>
        public bool ExpandPSD
        {
            get
            {
                return _ExpandPSD;
            }
            set
            {
                _ExpandPSD = value;
                OnPropertyChanged("ExpandPSD");
            }
        }
        /// <summary>
        /// The setter raises a change notification. UpdateComboboxes sets the backing field to true
        /// when the CMP1 node tests true for the current substream.
        /// </summary>
        public bool ExpandCompAttr
        {
            get
            {
                return _ExpandCompAttr;
            }
            set
            {
                _ExpandCompAttr = value;
                OnPropertyChanged("ExpandCompAttr");
            }
        }
        #endregion
    }
}
