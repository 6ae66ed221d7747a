/*
 * Backs a tab page that edits a stream's mixed-phase input: a two-variable state specification,
 * flow and composition, component attributes, PSD settings, and two commands that create weight
 * fractions or open a PSD editing form. Nearly every view property is a static
 * CxvPropertyDeclaration that binds a name to data paths, parameters or logical tests, and the
 * matching instance getter returns that declaration's data object through GetValue. The
 * hand-written logic keeps the two spec combos and the stored MIXED_SPEC code in step in both
 * directions. UpdateMixedSpec copies the stored code into the combos, and OnSubPropertyDataChanged
 * turns a combo pair back into a code and stores it. The _needUpdateVar and _needUpdateCombos
 * flags stop each direction from re-triggering the other. A change to the attribute list also
 * moves the attribute selection to the first attribute that is not yet complete.
 */
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.AspenCxs.CxsViewModel.ViewData;
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.Localization;
using BelneLia.LanroVex.MMControls.ViewModelExtensions;
using BelneLia.LanroVex.MMControls.CompositeEvents;
using BelneLia.WpfControls.Engineering.Commands;
using BelneLia.WpfControls.Engineering.Controls.Grid;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Collections.Generic;

namespace BelneLia.LanroVex.MMForms.Streams.Material
{
	/// <summary>
	/// Tab page view model. Declarations are registered against this type, and names such as
	/// "cboSpecOpt_var1.Value" used in other declarations and in the methods below refer to those
	/// registered names, so a rename has to change every string path that uses it.
	/// </summary>
	internal class MMMaterial_Input_MixedPha_ViewModel : MMTabPageViewModel
	{
		public static readonly CxvPropertyDeclaration mnbSubstream_target_Property = CxvPropertyDeclaration.Register("mnbSubstream_target", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvParameterProperty{Parameter = "SUBSTRID"});
		/// <summary>
		/// Lists the children of NPHASE for selection, limited by the filter to product streams.
		/// The selected item is written through "mnbSubstream_target.Value", which moves the
		/// SUBSTRID parameter. The prompt and resource key are used when a new substream name is
		/// entered.
		/// </summary>
		public static readonly CxvPropertyDeclaration mnbSubstream_display_Property = CxvPropertyDeclaration.Register("mnbSubstream_display", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvAdvCollectionProperty{DataPath = "@main.Input.NPHASE", SelectedItemBinding = "mnbSubstream_target.Value", CreateNewPrompt = "Substream name:", CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Substream_name", CompletePaths = {"@main.CC Nodes.SPEC2", "@main.CC Nodes.ATTR"}, Filter = new CxvSubstreamFilter{SubstreamType = CxvSubstreamFilter.eSubstreamType.ProductStreams}});
		/// <summary>
		/// The two combo parameters hold display strings such as "Temperature" or "Pressure".
		/// UpdateMixedSpec writes them from the stored spec, and a user change to their Value
		/// sub-property reaches OnSubPropertyDataChanged, which converts the pair into a spec code.
		/// </summary>
		public static readonly CxvPropertyDeclaration cboSpecOpt_var1_Property = CxvPropertyDeclaration.Register("cboSpecOpt_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvParameterProperty{Parameter = "SpecOpt1"});
		public static readonly CxvPropertyDeclaration cboSpecOpt_var2_Property = CxvPropertyDeclaration.Register("cboSpecOpt_var2", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvParameterProperty{Parameter = "SpecOpt2"});
		/// <summary>
		/// Items of the first spec combo. Each item's enabled state comes from the matching
		/// Opt2Not* flag, so an item is disabled while the second combo shows the same variable.
		/// For example, when cboSpecOpt_var2 is "Pressure", Opt2NotPress is false and "Pressure"
		/// cannot be picked here. The selected item is bound to cboSpecOpt_var1.Value.
		/// </summary>
		public static readonly CxvPropertyDeclaration cboSpecOpt_AdvCollection1_Property = CxvPropertyDeclaration.Register("cboSpecOpt_AdvCollection1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvAdvCollectionProperty{UseItemsCollection = true, Items = {new CxvAdvCollectionItem{Display = "Temperature", EnabledPropertyPath = "Opt2NotTemp.Value", DisplayResourceKey = "MMMaterial_Input_MixedPha_Display1"}, new CxvAdvCollectionItem{Display = "Pressure", EnabledPropertyPath = "Opt2NotPress.Value", DisplayResourceKey = "MMMaterial_Input_MixedPha_Display_Pressure"}, new CxvAdvCollectionItem{Display = "Vapor Fraction", EnabledPropertyPath = "Opt2NotVap.Value", DisplayResourceKey = "MMMaterial_Input_MixedPha_Display_VaporFraction"}}, SelectedItemBinding = "cboSpecOpt_var1.Value"});
		/// <summary>
		/// Mirror of the first combo's items. Enablement here comes from the Opt1Not* flags, so the
		/// second combo cannot repeat the first combo's variable. The selection is bound to
		/// cboSpecOpt_var2.Value.
		/// </summary>
		public static readonly CxvPropertyDeclaration cboSpecOpt_AdvCollection2_Property = CxvPropertyDeclaration.Register("cboSpecOpt_AdvCollection2", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvAdvCollectionProperty{UseItemsCollection = true, Items = {new CxvAdvCollectionItem{Display = "Temperature", EnabledPropertyPath = "Opt1NotTemp.Value", DisplayResourceKey = "MMMaterial_Input_MixedPha_Display1"}, new CxvAdvCollectionItem{Display = "Pressure", EnabledPropertyPath = "Opt1NotPress.Value", DisplayResourceKey = "MMMaterial_Input_MixedPha_Display2"}, new CxvAdvCollectionItem{Display = "Vapor Fraction", EnabledPropertyPath = "Opt1NotVap.Value", DisplayResourceKey = "MMMaterial_Input_MixedPha_Display3"}}, SelectedItemBinding = "cboSpecOpt_var2.Value"});
		/// <summary>
		/// Each of these six flags is true when its combo's current value differs from one fixed
		/// English display string. The flags are compared to the literal text, so they follow the
		/// value strings that UpdateMixedSpec writes, not the localized item text.
		/// </summary>
		public static CxvPropertyDeclaration Opt1NotTemp_Property = CxvPropertyDeclaration.Register("Opt1NotTemp", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvLogicalProperty{PropertyPath = "cboSpecOpt_var1.Value", Operator = CxvLogicalOperator.NotEqual, Value = "Temperature"});
		public static CxvPropertyDeclaration Opt1NotPress_Property = CxvPropertyDeclaration.Register("Opt1NotPress", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvLogicalProperty{PropertyPath = "cboSpecOpt_var1.Value", Operator = CxvLogicalOperator.NotEqual, Value = "Pressure"});
		public static CxvPropertyDeclaration Opt1NotVap_Property = CxvPropertyDeclaration.Register("Opt1NotVap", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvLogicalProperty{PropertyPath = "cboSpecOpt_var1.Value", Operator = CxvLogicalOperator.NotEqual, Value = "Vapor Fraction"});
		public static CxvPropertyDeclaration Opt2NotTemp_Property = CxvPropertyDeclaration.Register("Opt2NotTemp", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvLogicalProperty{PropertyPath = "cboSpecOpt_var2.Value", Operator = CxvLogicalOperator.NotEqual, Value = "Temperature"});
		public static CxvPropertyDeclaration Opt2NotPress_Property = CxvPropertyDeclaration.Register("Opt2NotPress", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvLogicalProperty{PropertyPath = "cboSpecOpt_var2.Value", Operator = CxvLogicalOperator.NotEqual, Value = "Pressure"});
		public static CxvPropertyDeclaration Opt2NotVap_Property = CxvPropertyDeclaration.Register("Opt2NotVap", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvLogicalProperty{PropertyPath = "cboSpecOpt_var2.Value", Operator = CxvLogicalOperator.NotEqual, Value = "Vapor Fraction"});
		/// <summary>
		/// Maps three options to the MIXED_SPEC codes "TP", "TV" and "PV". These are the same three
		/// codes that UpdateMixedSpec switches on and that OnSubPropertyDataChanged produces, so
		/// adding a combination means changing all three places.
		/// </summary>
		public static readonly CxvPropertyDeclaration cboSpecOpt_MultiMap_Property = CxvPropertyDeclaration.Register("cboSpecOpt_MultiMap", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvMultiMapProperty
		{
			Variables = {new CxvMultiMapVariable{Name = "cboSpecOpt_MIXED_SPEC", DataPath = "@main.Input.MIXED_SPEC.#0"}},
			Options =
			{
				new CxvMultiMapOption{Display = "Temperature & pressure", DisplayResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Temperature_pressure", Value = "cboSpecOpt_MultiMapOption_1", Values = {new CxvMultiMapValue{Variable = "cboSpecOpt_MIXED_SPEC", Value = "TP"}}},
				new CxvMultiMapOption{Display = "Temperature & vapor fraction", DisplayResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Temperature_vaporfraction", Value = "cboSpecOpt_MultiMapOption_2", Values = {new CxvMultiMapValue{Variable = "cboSpecOpt_MIXED_SPEC", Value = "TV"}}},
				new CxvMultiMapOption{Display = "Pressure & vapor fraction", DisplayResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Pressure_vaporfraction", Value = "cboSpecOpt_MultiMapOption_3", Values = {new CxvMultiMapValue{Variable = "cboSpecOpt_MIXED_SPEC", Value = "PV"}}}
			}
		});
		/// <summary>
		/// Backing field for MMAdvCombo1_Visibility. OnUpdateData sets it to Collapsed on the
		/// initial update.
		/// </summary>
		private Visibility _mmAdvCombo1_Visibility;
		/// <summary>
		/// Like the other object getters in this class, this returns the data object stored for its
		/// declaration. Bindings reach into it through sub-properties such as Value, the form used
		/// by the string paths in this class.
		/// </summary>
		public object mnbSubstream_target
		{
			get
			{
				return GetValue(mnbSubstream_target_Property);
			}
		}
		public object mnbSubstream_display
		{
			get
			{
				return GetValue(mnbSubstream_display_Property);
			}
		}
		public object cboSpecOpt_var1
		{
			get
			{
				return GetValue(cboSpecOpt_var1_Property);
			}
		}
		public object cboSpecOpt_var2
		{
			get
			{
				return GetValue(cboSpecOpt_var2_Property);
			}
		}
		public object cboSpecOpt_AdvCollection1
		{
			get
			{
				return GetValue(cboSpecOpt_AdvCollection1_Property);
			}
		}
		public object cboSpecOpt_AdvCollection2
		{
			get
			{
				return GetValue(cboSpecOpt_AdvCollection2_Property);
			}
		}
		public object Opt1NotTemp
		{
			get
			{
				return GetValue(Opt1NotTemp_Property);
			}
		}
		public object Opt1NotPress
		{
			get
			{
				return GetValue(Opt1NotPress_Property);
			}
		}
		public object Opt1NotVap
		{
			get
			{
				return GetValue(Opt1NotVap_Property);
			}
		}
		public object Opt2NotTemp
		{
			get
			{
				return GetValue(Opt2NotTemp_Property);
			}
		}
		public object Opt2NotPress
		{
			get
			{
				return GetValue(Opt2NotPress_Property);
			}
		}
		public object Opt2NotVap
		{
			get
			{
				return GetValue(Opt2NotVap_Property);
			}
		}
		public object cboSpecOpt_MultiMap
		{
			get
			{
				return GetValue(cboSpecOpt_MultiMap_Property);
			}
		}
		/// <summary>
		/// Temperature, pressure and vapor fraction editors bound to the first element of TEMP,
		/// PRES and VFRAC. Each one's enabled state is tested against its own CC Nodes entry, so
		/// they can be enabled independently of which spec pair is selected.
		/// </summary>
		public static readonly CxvPropertyDeclaration tempVEdit_var_Property = CxvPropertyDeclaration.Register("tempVEdit_var", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.TEMP.#0", IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.TEMP.#0"}});
		public static readonly CxvPropertyDeclaration presVEdit_var_Property = CxvPropertyDeclaration.Register("presVEdit_var", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.PRES.#0", IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PRES.#0"}});
		public static readonly CxvPropertyDeclaration vaporVEdit_var_Property = CxvPropertyDeclaration.Register("vaporVEdit_var", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.VFRAC.#0", IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.FRAC.#0"}});
		public object tempVEdit_var
		{
			get
			{
				return GetValue(tempVEdit_var_Property);
			}
		}
		public object presVEdit_var
		{
			get
			{
				return GetValue(presVEdit_var_Property);
			}
		}
		public object vaporVEdit_var
		{
			get
			{
				return GetValue(vaporVEdit_var_Property);
			}
		}
		/// <summary>
		/// The total flow value is read together with the basis stored at FLOWBASE, so the shown
		/// figure depends on that basis.
		/// </summary>
		public static readonly CxvPropertyDeclaration lbtuTotalFlow_var1_Property = CxvPropertyDeclaration.Register("lbtuTotalFlow_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.TOTFLOW.#0", BasisPath = "@main.Input.FLOWBASE.#0"});
		public object lbtuTotalFlow_var1
		{
			get
			{
				return GetValue(lbtuTotalFlow_var1_Property);
			}
		}
		/// <summary>
		/// Exposed as a string, not as the raw variable. Enabled by the SOLV node.
		/// </summary>
		public static readonly CxvPropertyDeclaration cboSolvent_var1_Property = CxvPropertyDeclaration.Register("cboSolvent_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{ExposeAs = CxvVariableTypeCode.String, DataPath = "@main.Input.SOLVENT.#0", IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.SOLV.#0"}});
		public object cboSolvent_var1
		{
			get
			{
				return GetValue(cboSolvent_var1_Property);
			}
		}
		/// <summary>
		/// Reference-temperature expander. Its accessible path is REFT1, the same node that enables
		/// lbtuVolRef_var1 below. When the expander is not accessible, the resource prompt is
		/// shown.
		/// </summary>
		public static readonly CxvPropertyDeclaration expandar_reftemp_Property = CxvPropertyDeclaration.Register("expandar_reftemp", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvExpanderProperty{EnteredDataPaths = {"@main.CC Nodes.ENTREF.#0"}, AccessibleDataPaths = {"@main.CC Nodes.REFT1.#0"}, DisabledPrompt = WpfFormsResources.MMMaterial_Input_MixedPha_Prompt1});
		public object expandar_reftemp
		{
			get
			{
				return GetValue(expandar_reftemp_Property);
			}
		}
		/// <summary>
		/// Two reference values, each enabled by its own node, REFT1 or REFT2, so one can be
		/// editable while the other is not.
		/// </summary>
		public static readonly CxvPropertyDeclaration lbtuVolRef_var1_Property = CxvPropertyDeclaration.Register("lbtuVolRef_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.VOL_TREF.#0", IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.REFT1.#0"}});
		public static readonly CxvPropertyDeclaration lbtuConcRef_var1_Property = CxvPropertyDeclaration.Register("lbtuConcRef_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.CONC_TREF.#0", IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.REFT2.#0"}});
		public object lbtuVolRef_var1
		{
			get
			{
				return GetValue(lbtuVolRef_var1_Property);
			}
		}
		public object lbtuConcRef_var1
		{
			get
			{
				return GetValue(lbtuConcRef_var1_Property);
			}
		}
		/// <summary>
		/// Total value, bound without any enable or visibility condition.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtTotal_var1_Property = CxvPropertyDeclaration.Register("txtTotal_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.TOTAL.#0"});
		public object txtTotal_var1
		{
			get
			{
				return GetValue(txtTotal_var1_Property);
			}
		}
		/// <summary>
		/// Composition basis editor. It is enabled only when the FLOW node's has_children attribute
		/// equals 1, that is, once the flow vector has entries.
		/// </summary>
		public static readonly CxvPropertyDeclaration lbtuComposition_var1_Property = CxvPropertyDeclaration.Register("lbtuComposition_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.FLOW.#0", BasisPath = "@main.Input.BASIS.#0", IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.Input.FLOW.#0", DataAttribute = "has_children", Operator = CxvLogicalOperator.Equal, Value = 1}});
		public object lbtuComposition_var1
		{
			get
			{
				return GetValue(lbtuComposition_var1_Property);
			}
		}
		/// <summary>
		/// One row per child of FLOW under the current substream. UseChildId makes each row's
		/// COMPMIXED parameter the child's ID, not a position, and the row template uses that
		/// parameter in its paths.
		/// </summary>
		public static readonly CxvPropertyDeclaration grdComposition_GridData_Property = CxvPropertyDeclaration.Register("grdComposition_GridData", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVectorProperty{ItemType = typeof(grdComposition_GridData_ItemTemplate), IndexBasis = new CxvChildCountIndexBasis{Name = "COMPMIXED", DataPath = "@main.Input.FLOW.@SUBSTRID", UseChildId = true}});
		public object grdComposition_GridData
		{
			get
			{
				return GetValue(grdComposition_GridData_Property);
			}
		}
		/// <summary>
		/// Row of the composition grid. Both properties point at the same FLOW entry, one as its
		/// value and one exposed as StringId so the row can show the entry's identifier next to the
		/// value.
		/// </summary>
		public class grdComposition_GridData_ItemTemplate : MMViewModel
		{
			public static readonly CxvPropertyDeclaration txtValue_var1_Property = CxvPropertyDeclaration.Register("txtValue_var1", typeof(grdComposition_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.FLOW.#0.@COMPMIXED"});
			public object txtValue_var1
			{
				get
				{
					return GetValue(txtValue_var1_Property);
				}
			}
			public static readonly CxvPropertyDeclaration txtXomponent_var1_Property = CxvPropertyDeclaration.Register("txtXomponent_var1", typeof(grdComposition_GridData_ItemTemplate), new CxvVariableProperty{ExposeAs = CxvVariableTypeCode.StringId, DataPath = "@main.Input.FLOW.#0.@COMPMIXED"});
			public object txtXomponent_var1
			{
				get
				{
					return GetValue(txtXomponent_var1_Property);
				}
			}
		}
		/// <summary>
		/// Component-attribute expander. It is accessible per substream through CMP1.@SUBSTRID, and
		/// its complete state comes from the ATTR node.
		/// </summary>
		public static readonly CxvPropertyDeclaration expandar_comattr_Property = CxvPropertyDeclaration.Register("expandar_comattr", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvExpanderProperty{CompleteDataPaths = {"@main.CC Nodes.ATTR.#0"}, AccessibleDataPaths = {"@main.CC Nodes.CMP1.@SUBSTRID"}, DisabledPrompt = WpfFormsResources.MMMaterial_Input_MixedPha_Prompt2});
		public object expandar_comattr
		{
			get
			{
				return GetValue(expandar_comattr_Property);
			}
		}
		/// <summary>
		/// Group box enabled by the ATTR1 node, with no element index on the path.
		/// </summary>
		public static readonly CxvPropertyDeclaration expanderAttr_state_Property = CxvPropertyDeclaration.Register("expanderAttr_state", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvGroupBoxProperty{IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.ATTR1"}});
		public object expanderAttr_state
		{
			get
			{
				return GetValue(expanderAttr_state_Property);
			}
		}
		/// <summary>
		/// SUBCATID3 parameter. It holds the selected attribute, is written by the attribute
		/// selector below, and is also set in code when the attribute list changes.
		/// </summary>
		public static readonly CxvPropertyDeclaration mnbAttribute_var2_Property = CxvPropertyDeclaration.Register("mnbAttribute_var2", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvParameterProperty{Parameter = "SUBCATID3"});
		/// <summary>
		/// Lists the children of NEL under the selected component (SUBCATID2) and writes the choice
		/// to SUBCATID3. A change to its Items sub-property triggers the automatic selection in
		/// OnSubPropertyDataChanged, which reads the same NEL.#0.@SUBCATID2 node.
		/// </summary>
		public static readonly CxvPropertyDeclaration mnbAttribute_var1_Property = CxvPropertyDeclaration.Register("mnbAttribute_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvAdvCollectionProperty{DataPath = "@main.Input.NEL.#0.@SUBCATID2", SelectedItemBinding = "mnbAttribute_var2.Value", CreateNewPrompt = "Attribute ID:", CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Attribute_ID", CompletePaths = {"@main.CC Nodes.ATTR.#0.@SUBCATID2"}, EnteredPaths = {"@main.CC Nodes.ENTCOMP.#0.@SUBCATID2"}});
		/// <summary>
		/// SUBCATID2 parameter, filled by the component selector that lists the children of NEL.#0.
		/// Changing it re-scopes the attribute list and the attribute grid.
		/// </summary>
		public static readonly CxvPropertyDeclaration mnbComponent_var2_Property = CxvPropertyDeclaration.Register("mnbComponent_var2", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvParameterProperty{Parameter = "SUBCATID2"});
		public static readonly CxvPropertyDeclaration mnbComponent_var1_Property = CxvPropertyDeclaration.Register("mnbComponent_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvAdvCollectionProperty{DataPath = "@main.Input.NEL.#0", SelectedItemBinding = "mnbComponent_var2.Value", CreateNewPrompt = "Component ID:", CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Component_ID", CompletePaths = {"@main.CC Nodes.ATTR.#0"}, EnteredPaths = {"@main.CC Nodes.ENTSUBSTR.#0"}});
		/// <summary>
		/// Attribute grid rows are the children of ELEM under the selected component and attribute.
		/// The row ID becomes ROWNUM, and ProxyRow is off.
		/// </summary>
		public static readonly CxvPropertyDeclaration grdCompAttr_GridData_Property = CxvPropertyDeclaration.Register("grdCompAttr_GridData", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVectorProperty{ItemType = typeof(grdCompAttr_GridData_ItemTemplate), IndexBasis = new CxvChildCountIndexBasis{ProxyRow = false, Name = "ROWNUM", DataPath = "@main.Input.ELEM.#0.@SUBCATID2.@SUBCATID3", UseChildId = true}});
		public object mnbAttribute_var2
		{
			get
			{
				return GetValue(mnbAttribute_var2_Property);
			}
		}
		public object mnbAttribute_var1
		{
			get
			{
				return GetValue(mnbAttribute_var1_Property);
			}
		}
		public object mnbComponent_var2
		{
			get
			{
				return GetValue(mnbComponent_var2_Property);
			}
		}
		public object mnbComponent_var1
		{
			get
			{
				return GetValue(mnbComponent_var1_Property);
			}
		}
		public object grdCompAttr_GridData
		{
			get
			{
				return GetValue(grdCompAttr_GridData_Property);
			}
		}
		/// <summary>
		/// Row of the attribute grid. The value comes from ELEM and the label from LAB, both
		/// indexed by the same component, attribute and ROWNUM, so the two vectors line up row by
		/// row.
		/// </summary>
		public class grdCompAttr_GridData_ItemTemplate : MMViewModel
		{
			public static readonly CxvPropertyDeclaration txtValue_var1_Property = CxvPropertyDeclaration.Register("txtValue_var1", typeof(grdCompAttr_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.ELEM.#0.@SUBCATID2.@SUBCATID3.@ROWNUM"});
			public object txtValue_var1
			{
				get
				{
					return GetValue(txtValue_var1_Property);
				}
			}
			public static readonly CxvPropertyDeclaration txtElement_var1_Property = CxvPropertyDeclaration.Register("txtElement_var1", typeof(grdCompAttr_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.LAB.#0.@SUBCATID2.@SUBCATID3.@ROWNUM"});
			public object txtElement_var1
			{
				get
				{
					return GetValue(txtElement_var1_Property);
				}
			}
		}
		/// <summary>
		/// Plain CLR property with change notification, unlike the declaration-backed properties.
		/// It is only set on the initial update.
		/// </summary>
		public Visibility MMAdvCombo1_Visibility
		{
			get
			{
				return _mmAdvCombo1_Visibility;
			}
			set
			{
				_mmAdvCombo1_Visibility = value;
				OnPropertyChanged("MMAdvCombo1_Visibility");
			}
		}
		/// <summary>
		/// On the first update only, seeds the spec combos from the stored MIXED_SPEC and sets up
		/// the dependency watch before the base update runs. Later changes to the stored code
		/// arrive through the watch handler, not through this method.
		/// </summary>
		protected override void OnUpdateData()
		{
			if(IsInitialUpdate)
			{
				UpdateMixedSpec();
				MMAdvCombo1_Visibility = Visibility.Collapsed;
			}
			base.OnUpdateData();
		}
		/// <summary>
		/// _needUpdateVar is false while UpdateMixedSpec writes the combo values, so those writes
		/// are not mistaken for user edits and written back. _needUpdateCombos is false while
		/// OnSubPropertyDataChanged stores a new code, so the watch handler does not rebuild the
		/// combos in the middle of that write.
		/// </summary>
		private bool _needUpdateVar = true;
		private bool _needUpdateCombos = true;
		
		/// <summary>
		/// Records the data read by UpdateMixedSpec and raises PropertyDependencyChanged when that
		/// data changes. It is null whenever the last call recorded nothing.
		/// </summary>
		private CxvPropertyWatch varOptDependencies;
		private EventHandler _varOptDependencies_PropertyDependencyChangedHandler;
		/// <summary>
		/// The handler is created once and cached, so subscribing and unsubscribing always use the
		/// same delegate instance. The handler re-reads the spec only when OnSubPropertyDataChanged
		/// is not in the middle of its own write.
		/// </summary>
		private EventHandler varOptDependencies_PropertyDependencyChangedHandler
		{
			get
			{
				if (_varOptDependencies_PropertyDependencyChangedHandler == null)
					_varOptDependencies_PropertyDependencyChangedHandler = new EventHandler((sender, args) => 
					{
						if (_needUpdateCombos)
							UpdateMixedSpec();
					});
				return _varOptDependencies_PropertyDependencyChangedHandler;
			}
		}
		
		/// <summary>
		/// Detaches the handler, resets the watch, reads MIXED_SPEC while recording the dependency,
		/// maps the code onto both combos and updates the expansion flags. It re-attaches the
		/// handler only if something was recorded. Both OnUpdateData and the watch handler call it,
		/// and OnSubPropertyDataChanged calls it through the dispatcher.
		/// </summary>
		private void UpdateMixedSpec()
		{
			// Unsubscribing first stops the clear and re-read below from reaching the handler, and
			// it keeps the subscription at the end from adding a second copy.
			if (varOptDependencies != null)
				varOptDependencies.PropertyDependencyChanged -= varOptDependencies_PropertyDependencyChangedHandler;
			
			// The existing watch is reused and cleared. A new one is created only after a previous
			// call found nothing to watch.
			if (varOptDependencies != null)
				varOptDependencies.Clear();
			else
				varOptDependencies = new CxvPropertyWatch();
			
			// Stops the combo writes in the switch from reaching the write-back logic in
			// OnSubPropertyDataChanged.
			_needUpdateVar = false;
			// Passing the watch records the MIXED_SPEC path as a dependency. For example, "TV"
			// sets the combos to "Temperature" and "Vapor Fraction". A value that matches none of
			// the cases, including an empty one, leaves both combos as they were.
			switch (CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Input.MIXED_SPEC.#0", "value", null, varOptDependencies)))
			{
				case "TP":
					ResolveUpdateViewPropertyPath("cboSpecOpt_var1.Value", "Temperature");
					ResolveUpdateViewPropertyPath("cboSpecOpt_var2.Value", "Pressure");
					break;
				case "TV":
					ResolveUpdateViewPropertyPath("cboSpecOpt_var1.Value", "Temperature");
					ResolveUpdateViewPropertyPath("cboSpecOpt_var2.Value", "Vapor Fraction");
					break;
				case "PV":
					ResolveUpdateViewPropertyPath("cboSpecOpt_var1.Value", "Pressure");
					ResolveUpdateViewPropertyPath("cboSpecOpt_var2.Value", "Vapor Fraction");
					break;
			}
			// Restored before the rest of the method, so user edits made after this call are
			// written back again.
			_needUpdateVar = true;
			
			// A true PSD12 value sets the backing field directly, so no change notification is
			// raised here. A false or missing value leaves the flag unchanged, and nothing in this
			// method resets it.
			bool? isExpandPSD = CxsConverter.ValueToBoolean(ExpandDataPathAndGet("@main.CC Nodes.PSD12", "value"));
			if (isExpandPSD.HasValue && isExpandPSD.Value)
				_ExpandPSD = true;
			
			// Same pattern as the PSD flag, read from the element at index #1 of CMP1.
			bool? isExpandCompAttr = CxsConverter.ValueToBoolean(ExpandDataPathAndGet("@main.CC Nodes.CMP1.#1", "value"));
			if (isExpandCompAttr.HasValue && isExpandCompAttr.Value)
				_ExpandCompAttr = true;
			
			// The handler is kept only when the read registered a dependency. Otherwise the watch
			// is dropped, and the next call creates a new one.
			if (!varOptDependencies.IsEmpty)
				varOptDependencies.PropertyDependencyChanged += varOptDependencies_PropertyDependencyChangedHandler;
			else
				varOptDependencies = null;
		}
		
		/// <summary>
		/// Backing fields for the expansion properties. UpdateMixedSpec can set them to true, and
		/// only the public setters raise notifications.
		/// </summary>
		private bool _ExpandPSD;
		private bool _ExpandCompAttr;
		/// <summary>
		/// PSD expander. It is accessible through PSD12, the node that UpdateMixedSpec also reads
		/// to pre-set ExpandPSD.
		/// </summary>
		public static readonly CxvPropertyDeclaration expandar_psd_Property = CxvPropertyDeclaration.Register("expandar_psd", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvExpanderProperty{CompleteDataPaths = {"@main.CC Nodes.MIXPSD"}, AccessibleDataPaths = {"@main.CC Nodes.PSD12"}, DisabledPrompt = WpfFormsResources.MMMaterial_Input_MixedPha_Prompt3});
		public object expandar_psd
		{
			get
			{
				return GetValue(expandar_psd_Property);
			}
		}
		/// <summary>
		/// Setting this from the view raises the notification. UpdateMixedSpec writes the field
		/// without it.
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
		/// <summary>
		/// Enabled only when parameter #0 tests greater than zero.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtPSDUnits_var1_Property = CxvPropertyDeclaration.Register("txtPSDUnits_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.LIMUNITS.#0", IsEnabledCondition = new CxvLogicalTest{Parameter = "#0", Operator = CxvLogicalOperator.IsGreaterThanZero}});
		public object txtPSDUnits_var1
		{
			get
			{
				return GetValue(txtPSDUnits_var1_Property);
			}
		}
		/// <summary>
		/// Enabled only when the SUBSTRID parameter tests greater than zero. Bound to the same
		/// PSDID path as psdCBox_var1, so both edit one stored value.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtPSDID_var1_Property = CxvPropertyDeclaration.Register("txtPSDID_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.PSDID.#0", IsEnabledCondition = new CxvLogicalTest{Parameter = "SUBSTRID", Operator = CxvLogicalOperator.IsGreaterThanZero}});
		public object txtPSDID_var1
		{
			get
			{
				return GetValue(txtPSDID_var1_Property);
			}
		}
		/// <summary>
		/// One row per child of INTERVAL, with the child ID as the row's POINT parameter. Every row
		/// path below indexes by that POINT.
		/// </summary>
		public static readonly CxvPropertyDeclaration grdSubstrAttr_GridData_Property = CxvPropertyDeclaration.Register("grdSubstrAttr_GridData", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVectorProperty{ItemType = typeof(grdSubstrAttr_GridData_ItemTemplate), IndexBasis = new CxvChildCountIndexBasis{Name = "POINT", DataPath = "@main.Input.INTERVAL.#0", UseChildId = true}});
		public object grdSubstrAttr_GridData
		{
			get
			{
				return GetValue(grdSubstrAttr_GridData_Property);
			}
		}
		/// <summary>
		/// Row of the PSD table. The fraction and cumulative fraction are both enabled by PSD3,
		/// while the limits and interval have no condition. All five read the entry at the row's
		/// POINT in their own vector.
		/// </summary>
		public class grdSubstrAttr_GridData_ItemTemplate : MMViewModel
		{
			public static readonly CxvPropertyDeclaration txtFraction_var1_Property = CxvPropertyDeclaration.Register("txtFraction_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.SUBSATT.#0.@POINT", IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD3.#0"}});
			public object txtFraction_var1
			{
				get
				{
					return GetValue(txtFraction_var1_Property);
				}
			}
			public static readonly CxvPropertyDeclaration txtCumFraction_var1_Property = CxvPropertyDeclaration.Register("txtCumFraction_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.CUM_SUBSATT.#0.@POINT", IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD3.#0"}});
			public object txtCumFraction_var1
			{
				get
				{
					return GetValue(txtCumFraction_var1_Property);
				}
			}
			public static readonly CxvPropertyDeclaration txtUpperlimit_var1_Property = CxvPropertyDeclaration.Register("txtUpperlimit_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.UPPER.#0.@POINT"});
			public object txtUpperlimit_var1
			{
				get
				{
					return GetValue(txtUpperlimit_var1_Property);
				}
			}
			public static readonly CxvPropertyDeclaration txtLowerLimit_var1_Property = CxvPropertyDeclaration.Register("txtLowerLimit_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.LOWER.#0.@POINT"});
			public object txtLowerLimit_var1
			{
				get
				{
					return GetValue(txtLowerLimit_var1_Property);
				}
			}
			public static readonly CxvPropertyDeclaration txtInterval_var1_Property = CxvPropertyDeclaration.Register("txtInterval_var1", typeof(grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.INTERVAL.#0.@POINT"});
			public object txtInterval_var1
			{
				get
				{
					return GetValue(txtInterval_var1_Property);
				}
			}
		}
		/// <summary>
		/// Created on first use. Its can-execute state follows the Value of
		/// cmdCreateWtFracCanExecute, so the button tracks that logical property without extra
		/// code.
		/// </summary>
		private ICommand _cmdCreateWtFrac_Command;
		public ICommand cmdCreateWtFrac_Command
		{
			get
			{
				if (_cmdCreateWtFrac_Command == null)
					_cmdCreateWtFrac_Command = new CxvDelegateCommand<object>(cmdCreateWtFrac_CommandExecute, this, cmdCreateWtFracCanExecuteProperty.Name + ".Value");
				return _cmdCreateWtFrac_Command;
			}
		}
		/// <summary>
		/// True when the PSD9 node's value equals the string "1".
		/// </summary>
		public static CxvPropertyDeclaration cmdCreateWtFracCanExecuteProperty = CxvPropertyDeclaration.Register("cmdCreateWtFracCanExecute", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvLogicalProperty{DataPath = "@main.CC Nodes.PSD9.#0", Operator = CxvLogicalOperator.Equal, Value = "1"});
		public CxvLogicalPropertyData cmdCreateWtFracCanExecute
		{
			get
			{
				return GetValue(cmdCreateWtFracCanExecuteProperty) as CxvLogicalPropertyData;
			}
		}
		/// <summary>
		/// Builds the stream's qualified name from the container and display name, calls
		/// SMcreatwtfrac for the selected substream, and refreshes the data cache. It then opens
		/// the plot wizard on that substream's SUBSATT data. For example, container "H1" and
		/// display name "S1" give "H1.S1", and the title "H1.S1 Inlet PSD Curve".
		/// </summary>
		private void cmdCreateWtFrac_CommandExecute(object parameter)
		{
			string displayName = CxsConverter.ValueToString(ExpandDataPathAndGet("@main", "display_name"));
			var containerName = CxsConverter.ValueToString(ExpandDataPathAndGet("@main", "container"));
			// An empty container name leaves the display name unqualified.
			if (containerName != "")
				displayName = containerName + "." + displayName;
			// The substream comes from the selector's bound parameter and names both the target of
			// SMcreatwtfrac and the last segment of the plot path.
			string subid = CxsConverter.ValueToString(this.ResolveViewPropertyPath("mnbSubstream_target.Value"));
			
			this.SMcreatwtfrac(displayName, subid, "STREAM");
			// The cache is refreshed after the create call and before the plot path is built and
			// the wizard is requested.
			ResolvedCxsProvider.UpdateDataCache();
			
			// The expanded @main path has the substream's SUBSATT node appended, for example
			// "<expanded main>.Input.SUBSATT.MIXED" when the substream is MIXED.
			string plotDataPath = ExpandDataPath("@main");
			plotDataPath = plotDataPath + ".Input.SUBSATT." + subid;
			
			string title = displayName + " Inlet PSD Curve";
			DisplayPlotWizardEventArgs eventArg = new DisplayPlotWizardEventArgs(null, "PSD", title, plotDataPath, "WpfPLDISCURVES.RibbonPlotWizardMgr", null, null, true);
			DisplayPlotWizard(eventArg);
		}
		/// <summary>
		/// Each label group and its fields share one visibility node: GGS uses PSD4, RRSB uses
		/// PSD5, Stddev uses PSD6, Gmdev uses PSD7 and D50 uses PSD8. A label and its values
		/// therefore always show or hide together.
		/// </summary>
		public static readonly CxvPropertyDeclaration GGSLbl_state_Property = CxvPropertyDeclaration.Register("GGSLbl_state", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvGroupBoxProperty{IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD4.#0"}});
		public object GGSLbl_state
		{
			get
			{
				return GetValue(GGSLbl_state_Property);
			}
		}
		/// <summary>
		/// Shown under the same PSD4 condition as its group box above.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtGGSN_var1_Property = CxvPropertyDeclaration.Register("txtGGSN_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.GGS_N.#0", IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD4.#0"}});
		public object txtGGSN_var1
		{
			get
			{
				return GetValue(txtGGSN_var1_Property);
			}
		}
		public static readonly CxvPropertyDeclaration txtDiam_var1_Property = CxvPropertyDeclaration.Register("txtDiam_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.DIAM.#0", IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD4.#0"}});
		public object txtDiam_var1
		{
			get
			{
				return GetValue(txtDiam_var1_Property);
			}
		}
		public static readonly CxvPropertyDeclaration RRSBLbl_state_Property = CxvPropertyDeclaration.Register("RRSBLbl_state", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvGroupBoxProperty{IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD5.#0"}});
		public object RRSBLbl_state
		{
			get
			{
				return GetValue(RRSBLbl_state_Property);
			}
		}
		/// <summary>
		/// Both RRSB fields use PSD5, the same node as their group box.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtRRSBN_var1_Property = CxvPropertyDeclaration.Register("txtRRSBN_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.RRSB_N.#0", IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD5.#0"}});
		public object txtRRSBN_var1
		{
			get
			{
				return GetValue(txtRRSBN_var1_Property);
			}
		}
		public static readonly CxvPropertyDeclaration txtD63_var1_Property = CxvPropertyDeclaration.Register("txtD63_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.D63.#0", IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD5.#0"}});
		public object txtD63_var1
		{
			get
			{
				return GetValue(txtD63_var1_Property);
			}
		}
		public static readonly CxvPropertyDeclaration StddevLbl_state_Property = CxvPropertyDeclaration.Register("StddevLbl_state", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvGroupBoxProperty{IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD6.#0"}});
		public object StddevLbl_state
		{
			get
			{
				return GetValue(StddevLbl_state_Property);
			}
		}
		/// <summary>
		/// Shown under PSD6, matching StddevLbl_state.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtStddev_var1_Property = CxvPropertyDeclaration.Register("txtStddev_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.STDDEV.#0", IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD6.#0"}});
		public object txtStddev_var1
		{
			get
			{
				return GetValue(txtStddev_var1_Property);
			}
		}
		public static readonly CxvPropertyDeclaration D50Lbl_state_Property = CxvPropertyDeclaration.Register("D50Lbl_state", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvGroupBoxProperty{IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD8.#0"}});
		public object D50Lbl_state
		{
			get
			{
				return GetValue(D50Lbl_state_Property);
			}
		}
		/// <summary>
		/// Shown under PSD8, matching D50Lbl_state.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtD50_var1_Property = CxvPropertyDeclaration.Register("txtD50_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.D50.#0", IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD8.#0"}});
		public object txtD50_var1
		{
			get
			{
				return GetValue(txtD50_var1_Property);
			}
		}
		public static readonly CxvPropertyDeclaration GmdevLbl_state_Property = CxvPropertyDeclaration.Register("GmdevLbl_state", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvGroupBoxProperty{IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD7.#0"}});
		public object GmdevLbl_state
		{
			get
			{
				return GetValue(GmdevLbl_state_Property);
			}
		}
		/// <summary>
		/// Shown under PSD7, matching GmdevLbl_state.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtGmdev_var1_Property = CxvPropertyDeclaration.Register("txtGmdev_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{DataPath = "@main.Input.GMDEV.#0", IsVisibleCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD7.#0"}});
		public object txtGmdev_var1
		{
			get
			{
				return GetValue(txtGmdev_var1_Property);
			}
		}

		/// <summary>
		/// Created on first use. It can execute when cmdEdit_CommandCanExecute is true, which
		/// depends on MIXPSD1, the same node that enables MMFrame1.
		/// </summary>
		private ICommand _cmdEdit_Command;
		public ICommand cmdEdit_Command
		{
			get
			{
				if (_cmdEdit_Command == null)
					_cmdEdit_Command = new CxvDelegateCommand<object>(cmdEdit_CommandExecute, this, cmdEdit_CommandCanExecuteProperty.Name + ".Value");
				return _cmdEdit_Command;
			}
		}
		/// <summary>
		/// True when the MIXPSD1 node's value equals the string "1".
		/// </summary>
		public static CxvPropertyDeclaration cmdEdit_CommandCanExecuteProperty = CxvPropertyDeclaration.Register("cmdEdit_CommandCanExecute", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvLogicalProperty{DataPath = "@main.CC Nodes.MIXPSD1.#0", Operator = CxvLogicalOperator.Equal, Value = "1"});
		public CxvLogicalPropertyData cmdEdit_CommandCanExecute
		{
			get
			{
				return GetValue(cmdEdit_CommandCanExecuteProperty) as CxvLogicalPropertyData;
			}
		}
		
		private void cmdEdit_CommandExecute(object parameter)
		{
			var psdName = CxsConverter.ValueToString(this.ResolveViewPropertyPath("psdCBox_var1.Value"));
			if (psdName.Length > 0)
			{
				DisplayFormEventArgs editEventArgs = new DisplayFormEventArgs();
				editEventArgs.FormProgId = "MMMaterial.MMMaterial_Input_Stratt";
				editEventArgs.LegacyFlags = 0;
				editEventArgs.ShowPrompts = true;
				editEventArgs.ShortName = ApwnResources.MMMaterial_Input_Stratt_Title;
				editEventArgs.CompleteDataPaths = new[] { "@main0.CC Nodes.MN1" };
				editEventArgs.Parameters.Add("main0", "Top.appModelV8.Setup.Stream-Class.Subs-Attr." + psdName);
				DisplayForm(editEventArgs);
			}
		}

		/// <summary>
		/// PSDID exposed as a string. The edit command reads this through "psdCBox_var1.Value" to
		/// build the form's data path.
		/// </summary>
		public static readonly CxvPropertyDeclaration psdCBox_var1_Property = CxvPropertyDeclaration.Register("psdCBox_var1", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvVariableProperty{ExposeAs = CxvVariableTypeCode.String, DataPath = "@main.Input.PSDID.#0"});
		public object psdCBox_var1
		{
			get
			{
				return GetValue(psdCBox_var1_Property);
			}
		}
		/// <summary>
		/// Maps the two options to the WTFRAC_OPT values "USER" and "FUNCTION".
		/// </summary>
		public static readonly CxvPropertyDeclaration ogrSelMethod_MultiMap_Property = CxvPropertyDeclaration.Register("ogrSelMethod_MultiMap", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvMultiMapProperty
		{
			Variables = {new CxvMultiMapVariable{Name = "ogrSelMethod_var1", DataPath = "@main.Input.WTFRAC_OPT.#0"}},
			Options =
			{
				new CxvMultiMapOption{Display = "User specified values", DisplayResourceKey = "", Value = "ogrSelMethod_MultiMapOption_1", Values = {new CxvMultiMapValue{Variable = "ogrSelMethod_var1", Value = "USER"}}},
				new CxvMultiMapOption{Display = "A distribution function", DisplayResourceKey = "", Value = "ogrSelMethod_MultiMapOption_2", Values = {new CxvMultiMapValue{Variable = "ogrSelMethod_var1", Value = "FUNCTION"}}}
			}
		});
		public object ogrSelMethod_MultiMap
		{
			get
			{
				return GetValue(ogrSelMethod_MultiMap_Property);
			}
		}
		/// <summary>
		/// Frame 1 is enabled by MIXPSD1, the same node that gates cmdEdit_Command. Frame 2 is
		/// enabled by PSD2.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMFrame1_state_Property = CxvPropertyDeclaration.Register("MMFrame1_state", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvGroupBoxProperty{IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.MIXPSD1.#0"}});
		public object MMFrame1_state
		{
			get
			{
				return GetValue(MMFrame1_state_Property);
			}
		}
		public static readonly CxvPropertyDeclaration MMFrame2_state_Property = CxvPropertyDeclaration.Register("MMFrame2_state", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvGroupBoxProperty{IsEnabledCondition = new CxvLogicalTest{DataPath = "@main.CC Nodes.PSD2.#0"}});
		public object MMFrame2_state
		{
			get
			{
				return GetValue(MMFrame2_state_Property);
			}
		}
		/// <summary>
		/// Maps the four options to the stored TYPE codes "GGS", "RRSB", "NORMAL" and "LOG-NORMAL".
		/// </summary>
		public static readonly CxvPropertyDeclaration Type_MultiMap_Property = CxvPropertyDeclaration.Register("Type_MultiMap", typeof(MMMaterial_Input_MixedPha_ViewModel), new CxvMultiMapProperty
		{
			Variables = {new CxvMultiMapVariable{Name = "TypeCBox_var1", DataPath = "@main.Input.TYPE.#0"}},
			Options =
			{
				new CxvMultiMapOption{Display = "GGS", DisplayResourceKey = "", Value = "Type_MultiMapOption_1", Values = {new CxvMultiMapValue{Variable = "TypeCBox_var1", Value = "GGS"}}},
				new CxvMultiMapOption{Display = "RRSB", DisplayResourceKey = "", Value = "Type_MultiMapOption_2", Values = {new CxvMultiMapValue{Variable = "TypeCBox_var1", Value = "RRSB"}}},
				new CxvMultiMapOption{Display = "Normal", DisplayResourceKey = "MMMaterial_Input_MixedPha_ViewModel_Normal", Value = "Type_MultiMapOption_3", Values = {new CxvMultiMapValue{Variable = "TypeCBox_var1", Value = "NORMAL"}}},
				new CxvMultiMapOption{Display = "Log Normal", DisplayResourceKey = "MMMaterial_Input_MixedPha_ViewModel_LogNormal", Value = "Type_MultiMapOption_4", Values = {new CxvMultiMapValue{Variable = "TypeCBox_var1", Value = "LOG-NORMAL"}}}
			}
		});
		public object Type_MultiMap
		{
			get
			{
				return GetValue(Type_MultiMap_Property);
			}
		}
		#region MMMaterial_Input_MixedPha
		
		/// <summary>
		/// No instance setup is done here. Behaviour comes from the static declarations and from
		/// OnUpdateData.
		/// </summary>
		public MMMaterial_Input_MixedPha_ViewModel()
		{
		
		}
		#endregion
		
		/// <summary>
		/// Handles two cases before passing on to the base. A user change on either spec combo is
		/// converted into a MIXED_SPEC code and stored. A change to the attribute list moves the
		/// attribute selection to the first incomplete attribute.
		/// </summary>
		protected override void OnSubPropertyDataChanged(CxvPropertyDeclaration pd, string subPropertyName)
		{
			if (pd.Name == "cboSpecOpt_var1" || pd.Name == "cboSpecOpt_var2")
			{
				// Only Value changes count. Changes made while UpdateMixedSpec fills the combos
				// are skipped, so only user choices are written back.
				if (subPropertyName == "Value" && _needUpdateVar)
				{
					// Reads the selected items from both collections. Each comparison accepts
					// either the English text or the localized resource, so a localized display
					// still maps to a code.
					CxvAdvCollectionPropertyData propertyData1 = cboSpecOpt_AdvCollection1 as CxvAdvCollectionPropertyData;
					CxvAdvCollectionPropertyData propertyData2 = cboSpecOpt_AdvCollection2 as CxvAdvCollectionPropertyData;
					// A selected item that is not a string becomes null and matches no branch, so
					// newSpec stays null and nothing is written.
					var ctrlOpt = propertyData1.SelectedItem as string;
					var otherOpt = propertyData2.SelectedItem as string;
					// Either order of a pair gives the same code. For example, "Pressure" with
					// "Vapor Fraction" and "Vapor Fraction" with "Pressure" both give "PV". The
					// same variable in both combos gives no code.
					string newSpec = null;
					if (ctrlOpt == "Temperature" || ctrlOpt == BelneLia.LanroVex.Localization.Properties.Resources.MMMaterial_Input_MixedPha_Display1)
					{
						if (otherOpt == "Pressure" || otherOpt == BelneLia.LanroVex.Localization.Properties.Resources.MMMaterial_Input_MixedPha_Display2)
							newSpec = "TP";
						if (otherOpt == "Vapor Fraction" || otherOpt == BelneLia.LanroVex.Localization.Properties.Resources.MMMaterial_Input_MixedPha_Display3)
							newSpec = "TV";
					}
					else if (ctrlOpt == "Pressure" || ctrlOpt == BelneLia.LanroVex.Localization.Properties.Resources.MMMaterial_Input_MixedPha_Display2)
					{
						if (otherOpt == "Temperature" || otherOpt == BelneLia.LanroVex.Localization.Properties.Resources.MMMaterial_Input_MixedPha_Display1)
							newSpec = "TP";
						if (otherOpt == "Vapor Fraction" || otherOpt == BelneLia.LanroVex.Localization.Properties.Resources.MMMaterial_Input_MixedPha_Display3)
							newSpec = "PV";
					}
					else if (ctrlOpt == "Vapor Fraction" || ctrlOpt == BelneLia.LanroVex.Localization.Properties.Resources.MMMaterial_Input_MixedPha_Display3)
					{
						if (otherOpt == "Temperature" || otherOpt == BelneLia.LanroVex.Localization.Properties.Resources.MMMaterial_Input_MixedPha_Display1)
							newSpec = "TV";
						if (otherOpt == "Pressure" || otherOpt == BelneLia.LanroVex.Localization.Properties.Resources.MMMaterial_Input_MixedPha_Display2)
							newSpec = "PV";
					}

					// Compares with the stored code, so a combo pair that already matches the
					// stored spec causes no write.
					string currSpec = CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Input.MIXED_SPEC.#0", "value"));
					if (!string.IsNullOrEmpty(newSpec) && currSpec != newSpec)
					{
						// Stops the watch handler from re-running UpdateMixedSpec while this write
						// and the cache refresh are in progress.
						_needUpdateCombos = false;
						bool updated = ExpandDataPathAndSet("@main.Input.MIXED_SPEC.#0", "value", newSpec);
						ResolvedCxsProvider.UpdateDataCache();
						_needUpdateCombos = true;
						// If the set reports failure, UpdateMixedSpec is queued at Input priority,
						// so the combos are reset from the stored code after the current change
						// finishes.
						if (!updated)
						{
							(View as MMTabPage).Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() => UpdateMixedSpec()));
						}
					}
				}
			}
			
			#region attributes changed
			
			// Runs when the attribute selector's Items change. Reads the child IDs under the
			// selected component. If the list differs from the last one seen, SUBCATID3 is set to
			// the first ID whose ATTR node is not true, counting a missing value as false. If
			// every attribute tests true, the selection stays as it is.
			if (((object)pd == mnbAttribute_var1_Property) && subPropertyName == "Items")  
			{
				Collection<string> childIDs = CxsConverter.ValueToStringCollection(ExpandDataPathAndGet("@main.Input.NEL.#0.@SUBCATID2", "child_ids"));
				if (childIDs != null && !IsSameCollection(childIDs, _oldids))
				{
					foreach(string id in childIDs)
					{
						if (!CxsConverter.ValueToBoolean(ExpandDataPathAndGet("@main.CC Nodes.ATTR.#0.@SUBCATID2." + id, "value")).GetValueOrDefault()) 
						{
							ResolveUpdateParameter("SUBCATID3", id);
							break;
						}
					}
				}
				// Stored whether or not a selection was made, including when the list is null, so
				// the next call compares against this list.
				_oldids = childIDs;
			}
			
			#endregion
			
			// The base handler runs after the local handling, for every declaration and
			// sub-property.
			base.OnSubPropertyDataChanged(pd, subPropertyName);
		}
		/// <summary>
		/// Last attribute ID list seen. It starts null, so the first non-null list always counts as
		/// a change.
		/// </summary>
		private Collection<string> _oldids;

		/// <summary>
		/// Order-sensitive equality. Two nulls are equal, a null and a non-null list are not, and
		/// otherwise lists must match in count and in each position. For example, ["A","B"] against
		/// ["B","A"] returns false, so a reordering counts as a change.
		/// </summary>
		private static bool IsSameCollection(Collection<string> c1, Collection<string> c2)
		{
			if (c1 == null && c2 == null)
				return true;
			if (c1 == null && c2 != null || c1 != null && c2 == null)
				return false;
			if (c1.Count != c2.Count)
				return false;
			for (int i = 0; i < c1.Count; i++)
			{
				if (c1[i] != c2[i])
					return false;
			}
			return true;
		}
	}
}
