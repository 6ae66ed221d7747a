/*
 * Backs a tab page for editing one chosen substream of a stream's input: TEMP, PRES, flow totals
 * and composition, component attributes, and a PSD given either as user values or as a
 * distribution function. Static declarations bind each view property to a data path, and most
 * paths contain @NCSUBID, so picking an entry in the substream list sets the NCSUBID parameter and
 * re-points the fields, grids and expanders that use it. The component and attribute pickers add
 * SUBCATID6 and SUBCATID7 in the same cascading way for the component attribute grid. On the
 * initial update, UpdateComboboxes picks a default substream and registers its data reads with a
 * property watch, whose change event reruns it while that choice is still pending. Two commands
 * act on the chosen substream: one creates weight fractions and opens a plot wizard, the other
 * opens a separate attribute form for the chosen PSD ID.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.AspenCxs.CxsViewModel.ViewData;
using static BelneLia.AspenCxs.CxsConverter;
// USING_ST_NAMESPACES_REGION
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.MMControls.CompositeEvents;
using BelneLia.LanroVex.MMControls.ViewModelExtensions;
using MMGrid = BelneLia.LanroVex.MMControls.MMGrid;
// USING_ST_NAMESPACES_REGION

namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    /// <summary>
    /// Tab page view model whose public properties are thin getters over the static declarations
    /// below; GetValue resolves each declaration against this instance, so the getters hold no
    /// state of their own. The instance state is the two lazily built commands, the property watch,
    /// two flags that steer the default substream choice, and two flags for the expanders' open
    /// state, all kept in the update region near the end.
    /// </summary>
    internal class MMMaterial_Input_NCSolid_ViewModel : MMTabPageViewModel
    {
        #region Declarations

        public static readonly CxvPropertyDeclaration mnbSubstream_target_Property =
            CxvPropertyDeclaration.Register("mnbSubstream_target",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvParameterProperty
                                                 {
                                                     Parameter = "NCSUBID", 
                                                 }
                );
        public static readonly CxvPropertyDeclaration mnbSubstream_display_Property =
            CxvPropertyDeclaration.Register("mnbSubstream_display",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvAdvCollectionProperty
                                                 {
                                                     DataPath = "@main.Input.NPHASE", 
                                                     SelectedItemBinding = "mnbSubstream_target.Value", 
                                                     CreateNewPrompt = "Substream name:", 
                                                     CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Substream_name", 
                                                     CompletePaths = {
                                                                         "@main.CC Nodes.NCSPEC2", 
                                                                         "@main.CC Nodes.NCSPEC3", 
                                                                         "@main.CC Nodes.NCPSD", 
                                                                         "@main.CC Nodes.NCVATTR", 
                                                                         "@main.CC Nodes.PSPEC3",
                                                                     }, 
                                                     Filter = new CxvSubstreamFilter
                                                                  {
                                                                      SubstreamType = CxvSubstreamFilter.eSubstreamType.NonConvSolids,
                                                                  },
                                                 }
                    );

        /// <summary>
        /// Edits TEMP for the chosen substream. The enabled test needs NCSUBID to be non-empty, so
        /// this field, like every field guarded by the same test below, stays disabled until a
        /// substream is chosen. UpdateComboboxes also reads this TEMP path to rank substreams when
        /// choosing the default.
        /// </summary>
        public static readonly CxvPropertyDeclaration tempVEdit_var_Property =
            CxvPropertyDeclaration.Register("tempVEdit_var",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.TEMP.@NCSUBID", 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// Same pattern as tempVEdit_var, for PRES: the path carries the NCSUBID segment and the
        /// field is enabled only when NCSUBID is not empty.
        /// </summary>
        public static readonly CxvPropertyDeclaration presVEdit_var_Property =
            CxvPropertyDeclaration.Register("presVEdit_var",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.PRES.@NCSUBID", 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// Total flow for the chosen substream. BasisPath points at FLOWBASE for the same
        /// substream, so the basis follows the substream choice together with the value.
        /// </summary>
        public static readonly CxvPropertyDeclaration lbtuTotalFlow_var1_Property =
            CxvPropertyDeclaration.Register("lbtuTotalFlow_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.TOTFLOW.@NCSUBID", 
                                                     BasisPath = "@main.Input.FLOWBASE.@NCSUBID", 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// Reads TOTAL for the chosen substream; unlike lbtuTotalFlow_var1 it declares no
        /// BasisPath.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtTotal_var1_Property =
            CxvPropertyDeclaration.Register("txtTotal_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.TOTAL.@NCSUBID", 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// Composition grid. Rows are the children of FLOW under the chosen substream, and Name is
        /// COMPCONV, the same segment the item template's paths end in, so each row resolves those
        /// paths for one child. With three children under FLOW for the substream, for example, the
        /// grid has three rows.
        /// </summary>
        public static readonly CxvPropertyDeclaration grdComposition_GridData_Property =
            CxvPropertyDeclaration.Register("grdComposition_GridData",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVectorProperty
                                                 {
                                                     ItemType =
                                                         typeof (
                                                         MMMaterial_Input_NCSolid_ViewModel.grdComposition_GridData_ItemTemplate),
                                                     IndexBasis =
                                                         new CxvChildCountIndexBasis
                                                             {
                                                                 DataPath = "@main.Input.FLOW.@NCSUBID", 
                                                                 Name = "COMPCONV",
                                                                 UseChildId = true,
                                                             },
                                                 }
                );

        /// <summary>
        /// Unit and basis control for the composition. It shares the FLOW path with the grid rows
        /// but takes its basis from BASIS, whereas the total flow takes it from FLOWBASE.
        /// </summary>
        public static readonly CxvPropertyDeclaration lbtuComposition_var1_Property =
            CxvPropertyDeclaration.Register("lbtuComposition_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.FLOW.@NCSUBID", 
                                                     BasisPath = "@main.Input.BASIS.@NCSUBID", 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// Expander for component attributes. Its disabled prompt comes from localized resources,
        /// CompleteDataPaths points at NCVATTR for the substream and AccessibleDataPaths at CMP1
        /// for the substream. UpdateComboboxes reads the same CMP1 node to decide whether
        /// ExpandCompAttr starts open.
        /// </summary>
        public static readonly CxvPropertyDeclaration expandar_comattr_Property =
            CxvPropertyDeclaration.Register("expandar_comattr",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvExpanderProperty
                                                 {
                                                     DisabledPrompt =
                                                         BelneLia.LanroVex.Localization.WpfFormsResources.
                                                         MMMaterial_Input_NCSolid_Prompt1, 
                                                     CompleteDataPaths =
                                                         {
                                                             "@main.CC Nodes.NCVATTR.@NCSUBID"
                                                         }, 
                                                     AccessibleDataPaths = {
                                                                               "@main.CC Nodes.CMP1.@NCSUBID"
                                                                           }, 
                                                 }
                );

        /// <summary>
        /// PSD expander, shaped like expandar_comattr: CompleteDataPaths on NCPSD and
        /// AccessibleDataPaths on PSD1, both per substream. The start-open flag ExpandPSD is set in
        /// UpdateComboboxes from NCPSD1, a node not listed here.
        /// </summary>
        public static readonly CxvPropertyDeclaration expandar_psd_Property =
            CxvPropertyDeclaration.Register("expandar_psd",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvExpanderProperty
                                                 {
                                                     DisabledPrompt =
                                                         BelneLia.LanroVex.Localization.WpfFormsResources.
                                                         MMMaterial_Input_NCSolid_Prompt2, 
                                                     CompleteDataPaths =
                                                         {
                                                             "@main.CC Nodes.NCPSD.@NCSUBID"
                                                         }, 
                                                     AccessibleDataPaths = {
                                                                               "@main.CC Nodes.PSD1.@NCSUBID"
                                                                           }, 
                                                 }
                );

        /// <summary>
        /// Group box whose enabled test reads CC Nodes.NCVATTR with no substream segment, so,
        /// unlike most tests here, it does not change when the substream choice changes.
        /// </summary>
        public static readonly CxvPropertyDeclaration expanderAttr_state_Property =
            CxvPropertyDeclaration.Register("expanderAttr_state",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvGroupBoxProperty
                                                 {
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.NCVATTR", 
                                                             }
                                                 }
                );

        /// <summary>
        /// Exposes parameter SUBCATID7, which the attribute picker sets; the grdCompAttr grid and
        /// its row paths read it.
        /// </summary>
        public static readonly CxvPropertyDeclaration mnbAttribute_var2_Property =
            CxvPropertyDeclaration.Register("mnbAttribute_var2",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvParameterProperty
                                                 {
                                                     Parameter = "SUBCATID7", 
                                                 }
                );

        public static readonly CxvPropertyDeclaration mnbAttribute_var1_Property =
            CxvPropertyDeclaration.Register("mnbAttribute_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvAdvCollectionProperty
                                                 {
                                                     DataPath = "@main.Input.NEL.@NCSUBID.@SUBCATID6", 
                                                     SelectedItemBinding = "mnbAttribute_var2.Value", 
                                                     CreateNewPrompt = "Attribute ID:", 
                                                     CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Attribute_ID", 
                                                     CompletePaths = {
                                                                         "@main.CC Nodes.NCVATTR.@NCSUBID.@SUBCATID6", 
                                                                     }, 
                                                     EnteredPaths = {
                                                                        "@main.CC Nodes.ENTCOMP.@NCSUBID.@SUBCATID6",
                                                                    }, 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// Exposes parameter SUBCATID6, set by the component picker and used in the attribute
        /// picker's list path and in the grdCompAttr paths.
        /// </summary>
        public static readonly CxvPropertyDeclaration mnbComponent_var2_Property =
            CxvPropertyDeclaration.Register("mnbComponent_var2",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvParameterProperty
                                                 {
                                                     Parameter = "SUBCATID6", 
                                                 }
                );

        /// <summary>
        /// Component picker over the children of NEL for the chosen substream; its selection sets
        /// SUBCATID6. A new component changes the list path of mnbAttribute_var1, which in turn
        /// changes the grdCompAttr rows, so the choices cascade from substream to component to
        /// attribute. EnteredPaths points at ENTSUBSTR for the substream.
        /// </summary>
        public static readonly CxvPropertyDeclaration mnbComponent_var1_Property =
            CxvPropertyDeclaration.Register("mnbComponent_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvAdvCollectionProperty
                                                 {
                                                     DataPath = "@main.Input.NEL.@NCSUBID", 
                                                     SelectedItemBinding = "mnbComponent_var2.Value", 
                                                     CreateNewPrompt = "Component ID:", 
                                                     CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Component_ID", 
                                                     CompletePaths = {
                                                                         "@main.CC Nodes.NCVATTR.@NCSUBID", 
                                                                     }, 
                                                     EnteredPaths = {
                                                                        "@main.CC Nodes.ENTSUBSTR.@NCSUBID",
                                                                    }, 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// Component attribute grid. Rows are the children of ELEM under all three chosen ids, with
        /// ROWNUM3 as the row segment used by the item template. ProxyRow is set to false here; the
        /// other two grids leave it unset.
        /// </summary>
        public static readonly CxvPropertyDeclaration grdCompAttr_GridData_Property =
            CxvPropertyDeclaration.Register("grdCompAttr_GridData",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVectorProperty
                                                 {
                                                     ItemType =
                                                         typeof (
                                                         MMMaterial_Input_NCSolid_ViewModel.grdCompAttr_GridData_ItemTemplate),
                                                     IndexBasis =
                                                         new CxvChildCountIndexBasis
                                                             {
                                                                 DataPath = "@main.Input.ELEM.@NCSUBID.@SUBCATID6.@SUBCATID7", 
                                                                 Name = "ROWNUM3",
                                                                 UseChildId = true,
                                                                 ProxyRow = false,
                                                             },
                                                 }
                );

        /// <summary>
        /// Reads LIMUNITS for the chosen substream; enabled only once NCSUBID is set.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtPSDUnits_var1_Property =
            CxvPropertyDeclaration.Register("txtPSDUnits_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.LIMUNITS.@NCSUBID", 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// Text view of PSDID for the substream. psdCBox_var1 binds the same path exposed as an
        /// identifier, and UpdateComboboxes reads PSDID too, preferring a substream that already
        /// has one.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtPSDID_var1_Property =
            CxvPropertyDeclaration.Register("txtPSDID_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.PSDID.@NCSUBID", 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// PSD table grid. The row count follows the children of INTERVAL for the substream, with
        /// POINT2 as row segment. Each row then reads SUBSATT, CUM_SUBSATT, UPPER, LOWER and
        /// INTERVAL at that same point, so rows exist only for points that INTERVAL has.
        /// </summary>
        public static readonly CxvPropertyDeclaration grdSubstrAttr_GridData_Property =
            CxvPropertyDeclaration.Register("grdSubstrAttr_GridData",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVectorProperty
                                                 {
                                                     ItemType =
                                                         typeof (
                                                         MMMaterial_Input_NCSolid_ViewModel.grdSubstrAttr_GridData_ItemTemplate),
                                                     IndexBasis =
                                                         new CxvChildCountIndexBasis
                                                             {
                                                                 DataPath = "@main.Input.INTERVAL.@NCSUBID", 
                                                                 Name = "POINT2",
                                                                 UseChildId = true,
                                                             },
                                                 }
                );

        /// <summary>
        /// Built on the first read of cmdCreateWtFrac_Command and reused after that.
        /// </summary>
        private ICommand _cmdCreateWtFrac_Command;

        /// <summary>
        /// Can-execute source for cmdCreateWtFrac_Command: its logical value is true when CC
        /// Nodes.PSD9 for the chosen substream equals 1.
        /// </summary>
        public static CxvPropertyDeclaration cmdCreateWtFracCanExecuteProperty =
            CxvPropertyDeclaration.Register("cmdCreateWtFracCanExecute",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvLogicalProperty
                                                 {
                                                     DataPath = "@main.CC Nodes.PSD9.@NCSUBID", 
                                                     Operator = CxvLogicalOperator.Equals ,
                                                     Value = "1", 
                                                 }
                );

        /// <summary>
        /// Built on the first read of cmdEdit_Command and reused after that.
        /// </summary>
        private ICommand _cmdEdit_Command;

        /// <summary>
        /// Can-execute source for cmdEdit_Command: true when NCPSD1 for the substream equals 1. The
        /// same NCPSD1 node enables MMFrame1 and sets ExpandPSD in UpdateComboboxes.
        /// </summary>
        public static CxvPropertyDeclaration cmdEdit_CommandCanExecuteProperty =
            CxvPropertyDeclaration.Register("cmdEdit_CommandCanExecute",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvLogicalProperty
                                                 {
                                                     DataPath = "@main.CC Nodes.NCPSD1.@NCSUBID", 
                                                     Operator = CxvLogicalOperator.Equals ,
                                                     Value = "1", 
                                                 }
                );

        /// <summary>
        /// Binds the same PSDID path as txtPSDID_var1 but with ExposeAs Identifier.
        /// cmdEdit_CommandExecute reads psdCBox_var1.Value as the PSD name that ends the form's
        /// parameter path.
        /// </summary>
        public static readonly CxvPropertyDeclaration psdCBox_var1_Property =
            CxvPropertyDeclaration.Register("psdCBox_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     ExposeAs = CxvVariableTypeCode.Identifier, 
                                                     DataPath = "@main.Input.PSDID.@NCSUBID", 
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 Parameter = "NCSUBID", 
                                                                 Operator =
                                                                     CxvLogicalOperator.NotEmpty ,
                                                             }
                                                 }
                );

        /// <summary>
        /// Maps the option group to WTFRAC_OPT for the substream: the first option writes USER and
        /// the second writes FUNCTION.
        /// </summary>
        public static readonly CxvPropertyDeclaration ogrSelMethod_MultiMap_Property =
            CxvPropertyDeclaration.Register("ogrSelMethod_MultiMap",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvMultiMapProperty
                                                 {
                                                     Variables =
                                                         {
                                                             new CxvMultiMapVariable
                                                                 {
                                                                     // Each option's values find the WTFRAC_OPT path
                                                                     // through this variable name.
                                                                     Name = "ogrSelMethod_var1", 
                                                                     DataPath = "@main.Input.WTFRAC_OPT.@NCSUBID"
                                                                 },
                                                         }, 
                                                     Options =
                                                         {
                                                             new CxvMultiMapOption
                                                                 {
                                                                     // Text shown for the first option; choosing it
                                                                     // stores USER.
                                                                     Display = "User specified values", 
                                                                     DisplayResourceKey = "", 
                                                                     Value = "ogrSelMethod_MultiMapOption_1", 
                                                                     Values =
                                                                         {
                                                                             new CxvMultiMapValue
                                                                                 {
                                                                                     // Ties this option back to the WTFRAC_OPT variable
                                                                                     // declared above.
                                                                                     Variable = "ogrSelMethod_var1", 
                                                                                     Value = "USER",
                                                                                 },
                                                                         },
                                                                 },
                                                             new CxvMultiMapOption
                                                                 {
                                                                     Display = "A distribution function", 
                                                                     DisplayResourceKey = "", 
                                                                     Value = "ogrSelMethod_MultiMapOption_2", 
                                                                     Values =
                                                                         {
                                                                             new CxvMultiMapValue
                                                                                 {
                                                                                     // Choosing this option stores FUNCTION in
                                                                                     // WTFRAC_OPT.
                                                                                     Variable = "ogrSelMethod_var1", 
                                                                                     Value = "FUNCTION",
                                                                                 },
                                                                         },
                                                                 },
                                                         }, 
                                                 }
                );

        /// <summary>
        /// Enabled by NCPSD1 for the substream, the same node behind cmdEdit's can-execute and
        /// ExpandPSD.
        /// </summary>
        public static readonly CxvPropertyDeclaration MMFrame1_state_Property =
            CxvPropertyDeclaration.Register("MMFrame1_state",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvGroupBoxProperty
                                                 {
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.NCPSD1.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// Enabled by PSD2 for the substream.
        /// </summary>
        public static readonly CxvPropertyDeclaration MMFrame2_state_Property =
            CxvPropertyDeclaration.Register("MMFrame2_state",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvGroupBoxProperty
                                                 {
                                                     IsEnabledCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD2.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// Maps the Type combo to TYPE for the substream with four options storing GGS, RRSB,
        /// NORMAL and LOG-NORMAL. The text shown and the stored value can differ, as Log Normal
        /// stores LOG-NORMAL.
        /// </summary>
        public static readonly CxvPropertyDeclaration Type_MultiMap_Property =
            CxvPropertyDeclaration.Register("Type_MultiMap",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvMultiMapProperty
                                                 {
                                                     Variables =
                                                         {
                                                             new CxvMultiMapVariable
                                                                 {
                                                                     // Every option's CxvMultiMapValue targets TYPE
                                                                     // through this name.
                                                                     Name = "TypeCBox_var1", 
                                                                     DataPath = "@main.Input.TYPE.@NCSUBID"
                                                                 },
                                                         }, 
                                                     Options =
                                                         {
                                                             new CxvMultiMapOption
                                                                 {
                                                                     // Each option carries a localization resource key
                                                                     // next to its Display text.
                                                                     Display = "GGS", 
                                                                     DisplayResourceKey =
                                                                         "MMMaterial_Input_NCSolid_ViewModel__CxvMultiMapOption_Display_GGS", 
                                                                     Value = "Type_MultiMapOption_1", 
                                                                     Values =
                                                                         {
                                                                             new CxvMultiMapValue
                                                                                 {
                                                                                     // Choosing GGS stores GGS into TYPE.
                                                                                     Variable = "TypeCBox_var1", 
                                                                                     Value = "GGS",
                                                                                 },
                                                                         },
                                                                 },
                                                             new CxvMultiMapOption
                                                                 {
                                                                     Display = "RRSB", 
                                                                     DisplayResourceKey =
                                                                         "MMMaterial_Input_NCSolid_ViewModel__CxvMultiMapOption_Display_RRSB", 
                                                                     Value = "Type_MultiMapOption_2", 
                                                                     Values =
                                                                         {
                                                                             new CxvMultiMapValue
                                                                                 {
                                                                                     // Choosing RRSB stores RRSB into TYPE.
                                                                                     Variable = "TypeCBox_var1", 
                                                                                     Value = "RRSB",
                                                                                 },
                                                                         },
                                                                 },
                                                             new CxvMultiMapOption
                                                                 {
                                                                     Display = "Normal", 
                                                                     DisplayResourceKey =
                                                                         "MMMaterial_Input_NCSolid_ViewModel__CxvMultiMapOption_Display_Normal", 
                                                                     Value = "Type_MultiMapOption_3", 
                                                                     Values =
                                                                         {
                                                                             new CxvMultiMapValue
                                                                                 {
                                                                                     // Display text Normal stores the upper-case NORMAL.
                                                                                     Variable = "TypeCBox_var1", 
                                                                                     Value = "NORMAL",
                                                                                 },
                                                                         },
                                                                 },
                                                             new CxvMultiMapOption
                                                                 {
                                                                     Display = "Log Normal", 
                                                                     DisplayResourceKey =
                                                                         "MMMaterial_Input_NCSolid_ViewModel__CxvMultiMapOption_Display_Log_Normal", 
                                                                     Value = "Type_MultiMapOption_4", 
                                                                     Values =
                                                                         {
                                                                             new CxvMultiMapValue
                                                                                 {
                                                                                     // Display text Log Normal stores LOG-NORMAL, with a
                                                                                     // hyphen and in upper case.
                                                                                     Variable = "TypeCBox_var1", 
                                                                                     Value = "LOG-NORMAL",
                                                                                 },
                                                                         },
                                                                 },
                                                         }, 
                                                 }
                );

        /// <summary>
        /// The GGS label shows when PSD4 for the substream does. txtGGSN_var1 and txtDiam_var1 use
        /// the same test, so the three appear and hide together.
        /// </summary>
        public static readonly CxvPropertyDeclaration GGSLbl_state_Property =
            CxvPropertyDeclaration.Register("GGSLbl_state",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvGroupBoxProperty
                                                 {
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD4.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// GGS_N for the substream, shown under the same PSD4 test as its label.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtGGSN_var1_Property =
            CxvPropertyDeclaration.Register("txtGGSN_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.GGS_N.@NCSUBID", 
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD4.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// DIAM for the substream, grouped with the GGS fields by its PSD4 visibility test.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtDiam_var1_Property =
            CxvPropertyDeclaration.Register("txtDiam_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.DIAM.@NCSUBID", 
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD4.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// The RRSB group shows when PSD5 for the substream does; txtRRSBN_var1 and txtD63_var1
        /// share that test.
        /// </summary>
        public static readonly CxvPropertyDeclaration RRSBLbl_state_Property =
            CxvPropertyDeclaration.Register("RRSBLbl_state",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvGroupBoxProperty
                                                 {
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD5.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// RRSB_N for the substream, visible under PSD5.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtRRSBN_var1_Property =
            CxvPropertyDeclaration.Register("txtRRSBN_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.RRSB_N.@NCSUBID", 
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD5.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// D63 for the substream, visible under PSD5 with the RRSB label.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtD63_var1_Property =
            CxvPropertyDeclaration.Register("txtD63_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.D63.@NCSUBID", 
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD5.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// The Stddev group follows PSD6, shared with txtStddev_var1.
        /// </summary>
        public static readonly CxvPropertyDeclaration StddevLbl_state_Property =
            CxvPropertyDeclaration.Register("StddevLbl_state",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvGroupBoxProperty
                                                 {
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD6.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// STDDEV for the substream, visible under PSD6.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtStddev_var1_Property =
            CxvPropertyDeclaration.Register("txtStddev_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.STDDEV.@NCSUBID", 
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD6.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// The D50 group follows PSD8, while the Gmdev group below follows PSD7, so node numbers do
        /// not follow field order here.
        /// </summary>
        public static readonly CxvPropertyDeclaration D50Lbl_state_Property =
            CxvPropertyDeclaration.Register("D50Lbl_state",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvGroupBoxProperty
                                                 {
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD8.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// D50 for the substream, visible under PSD8.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtD50_var1_Property =
            CxvPropertyDeclaration.Register("txtD50_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.D50.@NCSUBID", 
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD8.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// The Gmdev group follows PSD7.
        /// </summary>
        public static readonly CxvPropertyDeclaration GmdevLbl_state_Property =
            CxvPropertyDeclaration.Register("GmdevLbl_state",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvGroupBoxProperty
                                                 {
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD7.@NCSUBID", 
                                                             }
                                                 }
                );

        /// <summary>
        /// GMDEV for the substream, visible under PSD7.
        /// </summary>
        public static readonly CxvPropertyDeclaration txtGmdev_var1_Property =
            CxvPropertyDeclaration.Register("txtGmdev_var1",
                                             typeof (MMMaterial_Input_NCSolid_ViewModel),
                                             new CxvVariableProperty
                                                 {
                                                     DataPath = "@main.Input.GMDEV.@NCSUBID", 
                                                     IsVisibleCondition =
                                                         new CxvLogicalTest
                                                             {
                                                                 DataPath = "@main.CC Nodes.PSD7.@NCSUBID", 
                                                             }
                                                 }
                );

        #endregion // Declarations

        #region Properties

        /// <summary>
        /// Value of the NCSUBID parameter property; bindings read mnbSubstream_target.Value through
        /// it.
        /// </summary>
        public object mnbSubstream_target
        {
            // GetValue resolves the declaration on this instance; none of these getters cache
            // anything themselves.
            get { return this.GetValue(mnbSubstream_target_Property); }
        }

        /// <summary>
        /// Picker data for the substream list, narrowed by the NonConvSolids filter.
        /// </summary>
        public object mnbSubstream_display
        {
            get { return this.GetValue(mnbSubstream_display_Property); }
        }

        public object tempVEdit_var
        {
            get { return this.GetValue(tempVEdit_var_Property); }
        }

        public object presVEdit_var
        {
            get { return this.GetValue(presVEdit_var_Property); }
        }

        public object lbtuTotalFlow_var1
        {
            get { return this.GetValue(lbtuTotalFlow_var1_Property); }
        }

        public object txtTotal_var1
        {
            get { return this.GetValue(txtTotal_var1_Property); }
        }

        /// <summary>
        /// Vector data for the composition grid, with rows declared as
        /// grdComposition_GridData_ItemTemplate.
        /// </summary>
        public object grdComposition_GridData
        {
            get { return this.GetValue(grdComposition_GridData_Property); }
        }

        public object lbtuComposition_var1
        {
            get { return this.GetValue(lbtuComposition_var1_Property); }
        }

        public object expandar_comattr
        {
            get { return this.GetValue(expandar_comattr_Property); }
        }

        public object expandar_psd
        {
            get { return this.GetValue(expandar_psd_Property); }
        }

        public object expanderAttr_state
        {
            get { return this.GetValue(expanderAttr_state_Property); }
        }

        public object mnbAttribute_var2
        {
            get { return this.GetValue(mnbAttribute_var2_Property); }
        }

        /// <summary>
        /// Picker data for attributes; its list changes with the component picked in
        /// mnbComponent_var1.
        /// </summary>
        public object mnbAttribute_var1
        {
            get { return this.GetValue(mnbAttribute_var1_Property); }
        }

        public object mnbComponent_var2
        {
            get { return this.GetValue(mnbComponent_var2_Property); }
        }

        /// <summary>
        /// Picker data for components; its list changes with the substream.
        /// </summary>
        public object mnbComponent_var1
        {
            get { return this.GetValue(mnbComponent_var1_Property); }
        }

        /// <summary>
        /// Vector data for the component attribute grid, with rows declared as
        /// grdCompAttr_GridData_ItemTemplate.
        /// </summary>
        public object grdCompAttr_GridData
        {
            get { return this.GetValue(grdCompAttr_GridData_Property); }
        }

        public object txtPSDUnits_var1
        {
            get { return this.GetValue(txtPSDUnits_var1_Property); }
        }

        public object txtPSDID_var1
        {
            get { return this.GetValue(txtPSDID_var1_Property); }
        }

        /// <summary>
        /// Vector data for the PSD table, with rows declared as
        /// grdSubstrAttr_GridData_ItemTemplate.
        /// </summary>
        public object grdSubstrAttr_GridData
        {
            get { return this.GetValue(grdSubstrAttr_GridData_Property); }
        }

        #endregion // Properties

        #region Commands

        #region cmdCreateWtFrac_Command

        /// <summary>
        /// Built on first read and kept in _cmdCreateWtFrac_Command, so every binding gets the same
        /// command instance.
        /// </summary>
        public ICommand cmdCreateWtFrac_Command
        {
            get
            {
                if (_cmdCreateWtFrac_Command == null)
                {
                    // The third argument is the property path cmdCreateWtFracCanExecute.Value,
                    // built from the declaration's registered Name, so the command's can-execute
                    // follows that logical property.
                    _cmdCreateWtFrac_Command = new CxvDelegateCommand<object>(cmdCreateWtFrac_CommandExecute,
                                                                               this,
                                                                               cmdCreateWtFracCanExecuteProperty.Name +
                                                                               ".Value");
                }
                return _cmdCreateWtFrac_Command;
            }
        }

        /// <summary>
        /// The as cast gives null if GetValue returns anything other than CxvLogicalPropertyData.
        /// </summary>
        public CxvLogicalPropertyData cmdCreateWtFracCanExecute
        {
            get { return this.GetValue(cmdCreateWtFracCanExecuteProperty) as CxvLogicalPropertyData; }
        }

        /// <summary>
        ///     Execute the callback for the create weight fraction command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        private void cmdCreateWtFrac_CommandExecute(object parameter)
        {
            // display_name and container of the object under @main, each turned into a string by
            // ValueToString.
            string displayName = ValueToString(ExpandDataPathAndGet("@main", "display_name"));
            string containerName = ValueToString(ExpandDataPathAndGet("@main", "container"));
            // A non-empty container prefixes the name with a dot: container H1 and display name S1
            // give H1.S1. An empty container leaves the name unchanged.
            if (containerName != "")
            {
                displayName = containerName + "." + displayName;
            }
            // The substream id comes from the picker's bound value, the same value NCSUBID
            // follows.
            string subid = ValueToString(this.ResolveViewPropertyPath("mnbSubstream_target.Value"));
            // SMcreatwtfrac receives the full name, the substream id and the literal STREAM.
            this.SMcreatwtfrac(displayName, subid, "STREAM");
            // The data cache is refreshed after SMcreatwtfrac and before the plot path is built
            // and the wizard is shown, so the later steps do not run against data cached before
            // the call.
            this.ResolvedCxsProvider.UpdateDataCache();
            // ExpandDataPath turns the @main alias into its concrete path, so the plot receives a
            // full path that does not depend on this view model's aliases.
            string plotDataPath = this.ExpandDataPath("@main");
            // The plot is bound to the SUBSATT node of the selected substream. With an empty
            // subid, the path ends with a trailing dot.
            plotDataPath = plotDataPath + ".Input.SUBSATT." + subid;
            // With display name H1.S1 the title reads H1.S1 Inlet PSD Curve.
            string title = displayName + " Inlet PSD Curve";
            // Passed by name: no ProgID, argument list or configuration name; varType PSD, the
            // SUBSATT path for the substream, a fixed data provider string and showAsObject true.
            var eventArg = new DisplayPlotWizardEventArgs(plotWizardProgID:null,
                                                            varType: "PSD",
                                                            strTitle:title,
                                                            dataPath: plotDataPath,
                                                            dataProvider:"WpfPLDISCURVES.RibbonPlotWizardMgr",
                                                            arlist: null,
                                                            configurationName: null,
                                                            showAsObject: true);
            // The plot wizard is raised through the base class with the arguments built above.
            this.DisplayPlotWizard(eventArg);
        }

        #endregion // cmdCreateWtFrac_Command

        #region cmdEdit_Command

        /// <summary>
        /// Built on first read and kept in _cmdEdit_Command.
        /// </summary>
        public ICommand cmdEdit_Command
        {
            get
            {
                if (_cmdEdit_Command == null)
                {
                    // The can-execute path is cmdEdit_CommandCanExecute.Value, built from the
                    // declaration's Name.
                    _cmdEdit_Command = new CxvDelegateCommand<object>(cmdEdit_CommandExecute,
                                                                       this,
                                                                       cmdEdit_CommandCanExecuteProperty.Name + ".Value");
                }
                return _cmdEdit_Command;
            }
        }

        /// <summary>
        /// The as cast gives null if GetValue returns anything other than CxvLogicalPropertyData.
        /// </summary>
        public CxvLogicalPropertyData cmdEdit_CommandCanExecute
        {
            get { return this.GetValue(cmdEdit_CommandCanExecuteProperty) as CxvLogicalPropertyData; }
        }

        /// <summary>
        ///     Execute the callback for the edit command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        private void cmdEdit_CommandExecute(object parameter)
        {
            // BEGIN NOCODEGEN - Code directly affects design semantics, all implementations changed unless custom defined.
            var psdName = ValueToString(this.ResolveViewPropertyPath("psdCBox_var1.Value"));

            // Opens the attribute form for the chosen PSD: parameter main0 is a fixed setup path
            // with psdName appended, and the form's completeness path MN1 is resolved under main0.
            // The form title comes from localized resources. An empty psdName leaves the main0
            // path ending in a dot.
            var eventArg = new DisplayFormEventArgs()
                {
                    FormProgId = "MMMaterial.MMMaterial_Input_Stratt", 
                    LegacyFlags=0, 
                    ShowPrompts= true, 
                    ShortName=BelneLia.LanroVex.Localization.ApwnResources.MMMaterial_Input_Stratt_Title, 
                    CompleteDataPaths= new string[] { "@main0.CC Nodes.MN1" }, 
                    Parameters= { { "main0", "Top.appModelV8.Setup.Stream-Class.Subs-Attr."+psdName } }
                    };
            // Only the arguments are handed over; this method reads nothing back from the form.
            DisplayForm(eventArg);
            // END NOCODEGEN
        }

        #endregion // cmdEdit_Command
        
        #region ogrSelMethod_MultiMap

        /// <summary>
        /// Getter for the identifier view of PSDID; cmdEdit_CommandExecute reads psdCBox_var1.Value
        /// by path rather than through this getter.
        /// </summary>
        public object psdCBox_var1
        {
            get { return this.GetValue(psdCBox_var1_Property); }
        }

        /// <summary>
        /// Option group data for WTFRAC_OPT, USER or FUNCTION.
        /// </summary>
        public object ogrSelMethod_MultiMap
        {
            get { return this.GetValue(ogrSelMethod_MultiMap_Property); }
        }

        #endregion

        #region MMFrame1_state

        /// <summary>
        /// Group state enabled by NCPSD1 for the substream.
        /// </summary>
        public object MMFrame1_state
        {
            get { return this.GetValue(MMFrame1_state_Property); }
        }

        #endregion // MMFrame1_state

        #region MMFrame2_state

        /// <summary>
        /// Group state enabled by PSD2 for the substream.
        /// </summary>
        public object MMFrame2_state
        {
            get { return this.GetValue(MMFrame2_state_Property); }
        }

        #endregion // MMFrame2_state

        #region Type_MultiMap

        /// <summary>
        /// Combo data for TYPE, one of four stored values.
        /// </summary>
        public object Type_MultiMap
        {
            get { return this.GetValue(Type_MultiMap_Property); }
        }

        #endregion

        #region GGSLbl_state

        /// <summary>
        /// Visibility state tied to PSD4.
        /// </summary>
        public object GGSLbl_state
        {
            get { return this.GetValue(GGSLbl_state_Property); }
        }

        #endregion // GGSLbl_state

        #region txtGGSN_var1

        public object txtGGSN_var1
        {
            get { return this.GetValue(txtGGSN_var1_Property); }
        }

        #endregion // txtGGSN_var1

        #region txtDiam_var1

        public object txtDiam_var1
        {
            get { return this.GetValue(txtDiam_var1_Property); }
        }

        #endregion // txtDiam_var1

        #region RRSBLbl_state

        /// <summary>
        /// Visibility state tied to PSD5.
        /// </summary>
        public object RRSBLbl_state
        {
            get { return this.GetValue(RRSBLbl_state_Property); }
        }

        #endregion // RRSBLbl_state

        #region txtRRSBN_var1

        public object txtRRSBN_var1
        {
            get { return this.GetValue(txtRRSBN_var1_Property); }
        }

        #endregion // txtRRSBN_var1

        #region txtD63_var1

        public object txtD63_var1
        {
            get { return this.GetValue(txtD63_var1_Property); }
        }

        #endregion // txtD63_var1

        #region StddevLbl_state

        /// <summary>
        /// Visibility state tied to PSD6.
        /// </summary>
        public object StddevLbl_state
        {
            get { return this.GetValue(StddevLbl_state_Property); }
        }

        #endregion // StddevLbl_state

        #region txtStddev_var1

        public object txtStddev_var1
        {
            get { return this.GetValue(txtStddev_var1_Property); }
        }

        #endregion // txtStddev_var1

        #region D50Lbl_state

        /// <summary>
        /// Visibility state tied to PSD8.
        /// </summary>
        public object D50Lbl_state
        {
            get { return this.GetValue(D50Lbl_state_Property); }
        }

        #endregion // D50Lbl_state

        #region txtD50_var1

        public object txtD50_var1
        {
            get { return this.GetValue(txtD50_var1_Property); }
        }

        #endregion // txtD50_var1

        #region GmdevLbl_state

        /// <summary>
        /// Visibility state tied to PSD7.
        /// </summary>
        public object GmdevLbl_state
        {
            get { return this.GetValue(GmdevLbl_state_Property); }
        }

        #endregion // GmdevLbl_state

        #region txtGmdev_var1

        public object txtGmdev_var1
        {
            get { return this.GetValue(txtGmdev_var1_Property); }
        }

        #endregion // txtGmdev_var1

        #endregion

        #region Grid Declarations
        #region grdComposition_GridData

        /// <summary>
        /// Row view model for grdComposition: two views of FLOW at the substream and the row's
        /// COMPCONV segment, one as the value and one exposed as the grid row name. Both are
        /// disabled until NCSUBID is set.
        /// </summary>
        public class grdComposition_GridData_ItemTemplate : MMViewModel
        {
            #region Declarations

            // BEGIN NOCODEGEN - Code directly affects design semantics, all implementations changed unless custom defined.
            public static readonly CxvPropertyDeclaration txtValue_var1_Property =
                CxvPropertyDeclaration.Register("txtValue_var1",
                                                 typeof (grdComposition_GridData_ItemTemplate),
                                                 new CxvVariableProperty
                                                     {
                                                         DataPath = "@main.Input.FLOW.@NCSUBID.@COMPCONV", 
                                                         IsEnabledCondition =
                                                             new CxvLogicalTest
                                                                 {
                                                                     Parameter = "NCSUBID", 
                                                                     Operator =
                                                                         CxvLogicalOperator.NotEmpty ,
                                                                 }
                                                     }
                    );

            /// <summary>
            /// Same path as txtValue_var1, but ExposeAs GridRowName, so this column gives the row's
            /// name rather than its value.
            /// </summary>
            public static readonly CxvPropertyDeclaration txtXomponent_var1_Property =
                CxvPropertyDeclaration.Register("txtXomponent_var1",
                                                 typeof (grdComposition_GridData_ItemTemplate),
                                                 new CxvVariableProperty
                                                     {
                                                         ExposeAs = CxvVariableTypeCode.GridRowName, 
                                                         DataPath = "@main.Input.FLOW.@NCSUBID.@COMPCONV", 
                                                         IsEnabledCondition =
                                                             new CxvLogicalTest
                                                                 {
                                                                     Parameter = "NCSUBID", 
                                                                     Operator =
                                                                         CxvLogicalOperator.NotEmpty ,
                                                                 }
                                                     }
                    );
            // END NOCODEGEN
            #endregion // Declarations

            #region Properties

            // BEGIN NOCODEGEN - Code directly affects design semantics, all implementations changed unless custom defined.
            public object txtValue_var1
            {
                get { return GetValue(txtValue_var1_Property); }
            }

            public object txtXomponent_var1
            {
                get { return GetValue(txtXomponent_var1_Property); }
            }
            // END NOCODEGEN

            #endregion // Properties
        }

        #endregion // grdComposition_GridData
        

        #region grdCompAttr_GridData

        /// <summary>
        /// Row view model for grdCompAttr: the value from ELEM and the label from LAB at the same
        /// four-part key of substream, SUBCATID6, SUBCATID7 and ROWNUM3. Both are disabled until
        /// NCSUBID is set.
        /// </summary>
        public class grdCompAttr_GridData_ItemTemplate : MMViewModel
        {
            #region Declarations

            // BEGIN NOCODEGEN - Code directly affects design semantics, all implementations changed unless custom defined.
            public static readonly CxvPropertyDeclaration txtValue_var1_Property =
                CxvPropertyDeclaration.Register("txtValue_var1",
                                                 typeof (grdCompAttr_GridData_ItemTemplate),
                                                 new CxvVariableProperty
                                                     {
                                                         DataPath =
                                                             "@main.Input.ELEM.@NCSUBID.@SUBCATID6.@SUBCATID7.@ROWNUM3", 
                                                         IsEnabledCondition =
                                                             new CxvLogicalTest
                                                                 {
                                                                     Parameter = "NCSUBID", 
                                                                     Operator =
                                                                         CxvLogicalOperator.NotEmpty ,
                                                                 }
                                                     }
                    );

            /// <summary>
            /// Label column: LAB rather than ELEM under the same key, so each row pairs a label
            /// with its value.
            /// </summary>
            public static readonly CxvPropertyDeclaration txtElement_var1_Property =
                CxvPropertyDeclaration.Register("txtElement_var1",
                                                 typeof (grdCompAttr_GridData_ItemTemplate),
                                                 new CxvVariableProperty
                                                     {
                                                         DataPath =
                                                             "@main.Input.LAB.@NCSUBID.@SUBCATID6.@SUBCATID7.@ROWNUM3", 
                                                         IsEnabledCondition =
                                                             new CxvLogicalTest
                                                                 {
                                                                     Parameter = "NCSUBID", 
                                                                     Operator =
                                                                         CxvLogicalOperator.NotEmpty,
                                                                 }
                                                     }
                    );
            // END NOCODEGEN
            #endregion // Declarations

            #region Properties

            // BEGIN NOCODEGEN - Code directly affects design semantics, all implementations changed unless custom defined.
            public object txtValue_var1
            {
                get { return GetValue(txtValue_var1_Property); }
            }

            public object txtElement_var1
            {
                get { return GetValue(txtElement_var1_Property); }
            }
            // END NOCODEGEN

            #endregion // Properties
        }

        #endregion // grdCompAttr_GridData

        #region grdSubstrAttr_GridData

        /// <summary>
        /// Row view model for the PSD table, one row per INTERVAL child of the substream. The
        /// fraction columns are enabled by PSD3 for the substream; the limit and interval columns
        /// only need NCSUBID.
        /// </summary>
        public class grdSubstrAttr_GridData_ItemTemplate : MMViewModel
        {
            #region Declarations

            // BEGIN NOCODEGEN - Code directly affects design semantics, all implementations changed unless custom defined.
            public static readonly CxvPropertyDeclaration txtFraction_var1_Property =
                CxvPropertyDeclaration.Register("txtFraction_var1",
                                                 typeof (grdSubstrAttr_GridData_ItemTemplate),
                                                 new CxvVariableProperty
                                                     {
                                                         DataPath = "@main.Input.SUBSATT.@NCSUBID.@POINT2", 
                                                         IsEnabledCondition =
                                                             new CxvLogicalTest
                                                                 {
                                                                     DataPath = "@main.CC Nodes.PSD3.@NCSUBID", 
                                                                 }
                                                     }
                    );

            /// <summary>
            /// Cumulative fraction from CUM_SUBSATT at the row's point; like txtFraction_var1 it is
            /// enabled by PSD3, not by the NCSUBID test.
            /// </summary>
            public static readonly CxvPropertyDeclaration txtCumFraction_var1_Property =
                CxvPropertyDeclaration.Register("txtCumFraction_var1",
                                                 typeof (grdSubstrAttr_GridData_ItemTemplate),
                                                 new CxvVariableProperty
                                                     {
                                                         DataPath = "@main.Input.CUM_SUBSATT.@NCSUBID.@POINT2", 
                                                         IsEnabledCondition =
                                                             new CxvLogicalTest
                                                                 {
                                                                     DataPath = "@main.CC Nodes.PSD3.@NCSUBID", 
                                                                 }
                                                     }
                    );

            /// <summary>
            /// UPPER at the row's point, enabled once NCSUBID is set.
            /// </summary>
            public static readonly CxvPropertyDeclaration txtUpperlimit_var1_Property =
                CxvPropertyDeclaration.Register("txtUpperlimit_var1",
                                                 typeof (grdSubstrAttr_GridData_ItemTemplate),
                                                 new CxvVariableProperty
                                                     {
                                                         DataPath = "@main.Input.UPPER.@NCSUBID.@POINT2", 
                                                         IsEnabledCondition =
                                                             new CxvLogicalTest
                                                                 {
                                                                     Parameter = "NCSUBID", 
                                                                     Operator =
                                                                         CxvLogicalOperator.NotEmpty ,
                                                                 }
                                                     }
                    );

            /// <summary>
            /// LOWER at the row's point, enabled once NCSUBID is set.
            /// </summary>
            public static readonly CxvPropertyDeclaration txtLowerLimit_var1_Property =
                CxvPropertyDeclaration.Register("txtLowerLimit_var1",
                                                 typeof (grdSubstrAttr_GridData_ItemTemplate),
                                                 new CxvVariableProperty
                                                     {
                                                         DataPath = "@main.Input.LOWER.@NCSUBID.@POINT2", 
                                                         IsEnabledCondition =
                                                             new CxvLogicalTest
                                                                 {
                                                                     Parameter = "NCSUBID", 
                                                                     Operator =
                                                                         CxvLogicalOperator.NotEmpty ,
                                                                 }
                                                     }
                    );

            /// <summary>
            /// INTERVAL itself at the row's point; the children of INTERVAL are what define the
            /// rows.
            /// </summary>
            public static readonly CxvPropertyDeclaration txtInterval_var1_Property =
                CxvPropertyDeclaration.Register("txtInterval_var1",
                                                 typeof (grdSubstrAttr_GridData_ItemTemplate),
                                                 new CxvVariableProperty
                                                     {
                                                         DataPath = "@main.Input.INTERVAL.@NCSUBID.@POINT2", 
                                                         IsEnabledCondition =
                                                             new CxvLogicalTest
                                                                 {
                                                                     Parameter = "NCSUBID", 
                                                                     Operator =
                                                                         CxvLogicalOperator.NotEmpty ,
                                                                 }
                                                     }
                    );
            // END NOCODEGEN

            #endregion // Declarations

            #region Properties

            // BEGIN NOCODEGEN - Code directly affects design semantics, all implementations changed unless custom defined.

            public object txtFraction_var1
            {
                get { return GetValue(txtFraction_var1_Property); }
            }

            public object txtCumFraction_var1
            {
                get { return GetValue(txtCumFraction_var1_Property); }
            }

            public object txtUpperlimit_var1
            {
                get { return GetValue(txtUpperlimit_var1_Property); }
            }

            public object txtLowerLimit_var1
            {
                get { return GetValue(txtLowerLimit_var1_Property); }
            }

            public object txtInterval_var1
            {
                get { return GetValue(txtInterval_var1_Property); }
            }
            // END NOCODEGEN

            #endregion // Properties
        }

        #endregion // grdSubstrAttr_GridData
        #endregion

        #region Update methods and watched variables

        /// <summary>
        /// Watch filled by the reads in UpdateComboboxes and IsSubstreamComplete that pass it as an
        /// argument; a change to a watched value raises PropertyDependencyChanged. It is cleared
        /// and refilled on each run, and set to null when a run registers nothing.
        /// </summary>
        private CxvPropertyWatch varOptDependencies;
        /// <summary>
        /// Starts true. The watch handler reruns UpdateComboboxes only while this is true, and it
        /// is set false once a default substream has been chosen from a non-null id list.
        /// </summary>
        private bool _needUpdateCombos = true;
        /// <summary>
        /// Starts true so the first run may choose a default substream; cleared together with
        /// _needUpdateCombos.
        /// </summary>
        private bool _needUpdateSubstream = true;
        /// <summary>
        /// Set true by UpdateComboboxes when NCPSD1 for the substream is true; backing field of
        /// ExpandPSD.
        /// </summary>
        private bool _ExpandPSD;
        /// <summary>
        /// Set true by UpdateComboboxes when CMP1 for the substream is true; backing field of
        /// ExpandCompAttr.
        /// </summary>
        private bool _ExpandCompAttr;

        /// <summary>
        /// Points NCSUBID at id, then reads the five CC Nodes for that id in turn and returns false
        /// at the first whose value is the string 0. Any other value, empty included, counts as
        /// complete. Each read registers with varOptDependencies, but only up to the first 0: if
        /// NCSPEC2 is 1 and NCSPEC3 is 0, the last three are neither read nor watched.
        /// </summary>
        private bool IsSubstreamComplete(string id)
        {
            // Leaves NCSUBID set to id when the method returns.
            ResolveUpdateParameter("NCSUBID", id);
            foreach (string path in new string[] { "@main.CC Nodes.NCSPEC2", "@main.CC Nodes.NCSPEC3",
                   "@main.CC Nodes.NCPSD", "@main.CC Nodes.NCVATTR", "@main.CC Nodes.PSPEC3" })
            {
                // These paths are built by appending the id, as in CC Nodes.NCPSD.S1 for id S1,
                // rather than through an @NCSUBID segment.
                if (ValueToString(ExpandDataPathAndGet(path + "." + id, "value", null, varOptDependencies)) == "0")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Backing field for the cached handler.
        /// </summary>
        private EventHandler _varOptDependencies_PropertyDependencyChangedHandler = null;
        /// <summary>
        /// Returns one delegate instance, created on first use, so the handler detached at the
        /// start of UpdateComboboxes is the same one attached at its end and at most one
        /// subscription exists.
        /// </summary>
        private EventHandler varOptDependencies_PropertyDependencyChangedHandler
        {
            get
            {
                if (_varOptDependencies_PropertyDependencyChangedHandler == null)
                {
                    _varOptDependencies_PropertyDependencyChangedHandler = new EventHandler(
                        delegate(object sender, EventArgs args)
                        {
                            // After a default substream has been chosen this does nothing; until
                            // then any watched change reruns the whole selection.
                            if (_needUpdateCombos)
                                UpdateComboboxes();
                        });
                }
                return _varOptDependencies_PropertyDependencyChangedHandler;
            }
        }

        /// <summary>
        /// Rebuilds the property watch and, on the first pass, chooses the default substream, then
        /// sets the expander flags. The handler is detached and the watch cleared first, so the
        /// reads in this run register afresh, and the handler is attached again at the end only if
        /// something was registered.
        /// </summary>
        private void UpdateComboboxes()
        {
            // Detached before the watch is touched, so the subscription added at the end does not
            // stack on an earlier one.
            if (varOptDependencies != null)
                varOptDependencies.PropertyDependencyChanged -= varOptDependencies_PropertyDependencyChangedHandler;
            // The existing watch is reused after clearing; the first run creates one.
            if (varOptDependencies != null)
                varOptDependencies.Clear();
            else
                varOptDependencies = new CxvPropertyWatch();

            // This read exists to register PSDID with the watch before the substream is chosen.
            ExpandDataPathAndGet("@main.Input.PSDID.@NCSUBID", "value", null, varOptDependencies);

            // Only while this flag is set is a default chosen; otherwise a run just refreshes the
            // watch and the expander flags.
            if (_needUpdateSubstream)
            {
                ResolveParameter("NCSUBID");
                // The default substream is chosen only when NCSUBID does not yet resolve to
                // anything.
                if (string.IsNullOrEmpty(ValueToString(ResolveParameter("NCSUBID"))))
                {
                    // Same NonConvSolids filter as the substream picker's, so the default can only
                    // be a substream the picker also lists.
                    CxvDataFilter filter = new CxvSubstreamFilter()
                    {
                        SubstreamType = CxvSubstreamFilter.eSubstreamType.NonConvSolids
                    };

                    // Gives the filter this view model as its container before Allow is called.
                    filter.SetContainer(this);

                    // child_ids of NPHASE. A null array skips the scan and leaves both flags true,
                    // so a later watched change can try again.
                    string[] ids = ValueToStringArray(ExpandDataPathAndGet("@main.Input.NPHASE", "child_ids"));
                    // First allowed substream, the fallback when no complete substream has a PSDID
                    // or TEMP value.
                    string firstSubid = "";
                    // First complete substream with a non-empty PSDID.
                    string psdSubid = "";
                    // Last complete substream with a non-empty TEMP.
                    string solidTempSubid = "";

                    // Set when the scan breaks on an incomplete substream; NCSUBID then stays on
                    // that substream.
                    bool stoppedOnIncomplete = false;
                    if (ids != null)
                    {
                        // Index 0 of the child ids is a blank substream, so the scan starts at 1.
                        // An ids array of length 0 or 1 leaves firstSubid empty; NCSUBID is then
                        // set to "" unless the scan stopped early.
                        for (int i = 1; i < ids.Length; i++)  // first value is blank substream -- do not use
                        {
                            // test if a substreams gets added, indeed a different set of substreams will be added
                            // for each different type of application, mixed /non-conv solids
                            if (filter.Allow(ids[i]))
                            {
                                // Records the first allowed substream, whether or not it turns out
                                // complete.
                                if (firstSubid == "")
                                {
                                    firstSubid = ids[i];
                                }

                                // Points NCSUBID at this candidate so the @NCSUBID reads below
                                // resolve for it.
                                ResolveUpdateParameter("NCSUBID", ids[i]);
                                if (!IsSubstreamComplete(ids[i]))
                                {
                                    // The scan ends here: NCSUBID stays on this incomplete
                                    // substream and the preferences gathered so far are dropped.
                                    // With ids of blank, A and B where A is complete and B is not,
                                    // NCSUBID ends as B.
                                    stoppedOnIncomplete = true;
                                    break;
                                }
                                else
                                {
                                    // The first complete substream that already has a PSD ID wins
                                    // over one that only has a temperature. Later substreams with
                                    // a PSD ID do not replace it, because psdSubid is already
                                    // set.
                                    if (ValueToString(ExpandDataPathAndGet("@main.Input.PSDID.@NCSUBID", "value", null, varOptDependencies)) != "" && psdSubid == "")
                                    {
                                        psdSubid = ids[i];
                                    }
                                    else
                                    {
                                        // Reached both when PSDID is empty and when PSDID is set
                                        // but an earlier substream already filled psdSubid, so a
                                        // later substream with both values can still become
                                        // solidTempSubid.
                                        if (ValueToString(ExpandDataPathAndGet("@main.Input.TEMP.@NCSUBID", "value", null, varOptDependencies)) != "")
                                        {
                                            // Unlike psdSubid, this is overwritten on each
                                            // match, so the last complete substream with a
                                            // temperature is kept and not the first.
                                            solidTempSubid = ids[i];
                                        }
                                    }
                                }
                            }
                        }
                        // The order of preference is: a substream with a PSD ID, then one with a
                        // temperature, then the first allowed substream in firstSubid.
                        if (!stoppedOnIncomplete)
                        {
                            // Example: ids blank, A, B, C, all allowed and complete; A has only
                            // TEMP, B has PSDID, C has PSDID and TEMP. psdSubid is B,
                            // solidTempSubid ends as C, and NCSUBID is set to B.
                            if (psdSubid != "")
                            {
                                ResolveUpdateParameter("NCSUBID", psdSubid);
                            }
                            else
                            {
                                if (solidTempSubid != "")
                                {
                                    ResolveUpdateParameter("NCSUBID", solidTempSubid);
                                }
                                else
                                {
                                    // Neither was found, so NCSUBID gets the first allowed
                                    // substream, or an empty id when none was allowed.
                                    ResolveUpdateParameter("NCSUBID", firstSubid);
                                }
                            }
                        }
                        // Cleared even when the scan stopped on an incomplete substream, so from
                        // here on the watch no longer reruns the selection.
                        _needUpdateSubstream = false;
                        _needUpdateCombos = false;
                    }
                }
            }
            // ValueToBoolean gives a nullable result and only an explicit true opens the PSD
            // expander; null or false leaves _ExpandPSD as it was, so this method only ever sets
            // it to true.
            bool? isExpandPSD = ValueToBoolean(ExpandDataPathAndGet("@main.CC Nodes.NCPSD1.@NCSUBID", "value"));
            if (isExpandPSD != null && isExpandPSD == true)
            {
                _ExpandPSD = true;
            }
            // Same rule for the component attribute expander, read from CMP1 for the substream.
            bool? isExpandCompAttr = ValueToBoolean(ExpandDataPathAndGet("@main.CC Nodes.CMP1.@NCSUBID", "value"));
            if (isExpandCompAttr != null && isExpandCompAttr == true)
            {
                _ExpandCompAttr = true;
            }

            // Attach only when reads were registered; an empty watch is dropped to null and a new
            // one is created if UpdateComboboxes runs again.
            if (!varOptDependencies.IsEmpty)
                varOptDependencies.PropertyDependencyChanged += varOptDependencies_PropertyDependencyChangedHandler;
            else
                varOptDependencies = null;
        }

        /// <summary>
        /// Runs UpdateComboboxes on the initial update only; later reruns come from the watch
        /// handler while _needUpdateCombos is true.
        /// </summary>
        protected override void OnUpdateData()
        {
            if (IsInitialUpdate)
            {
                UpdateComboboxes();
            }
            // BEGIN NOCODEGEN - Code directly affects design semantics, all implementations changed unless custom defined.
            // END NOCODEGEN
        }

        /// <summary>
        /// Bindable open state of the PSD expander. The setter raises PropertyChanged, while
        /// UpdateComboboxes writes the backing field directly, so no change event comes from there.
        /// </summary>
        public bool ExpandPSD
        {
            get { return _ExpandPSD; }
            set
            {
                _ExpandPSD = value;
                this.OnPropertyChanged("ExpandPSD");
            }
        }

        /// <summary>
        /// Bindable open state of the component attribute expander, following the same pattern as
        /// ExpandPSD.
        /// </summary>
        public bool ExpandCompAttr
        {
            get { return _ExpandCompAttr; }
            set
            {
                _ExpandCompAttr = value;
                this.OnPropertyChanged("ExpandCompAttr");
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Nothing is set up here: the declarations are static and the instance fields start from
        /// their initializers.
        /// </summary>
        public MMMaterial_Input_NCSolid_ViewModel()
        {
        }

        #endregion // Constructor
    }
}
