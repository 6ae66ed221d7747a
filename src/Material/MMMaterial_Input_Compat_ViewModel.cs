/*
 * Declares the component attributes tab as a chain of three lists and a grid, where each selection
 * fills a form parameter that completes the data path of the next. The substream list reads the
 * children of @main.Input.NPHASE, and its selection goes into SUBSTRID. SUBSTRID becomes a segment
 * of the component list's path, whose selection goes into SUBCATID2. SUBCATID2 extends the
 * attribute list's path, whose selection goes into SUBCATID3 and completes the grid's path. Each
 * grid row then reads its value and its label from the ELEM and LAB trees, under the same
 * substream, component, attribute and row id.
 */
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;

namespace BelneLia.LanroVex.MMForms.Streams.Material
{
	/// <summary>
	/// View model for the component attributes tab. Choosing a substream sets SUBSTRID, choosing a
	/// component sets SUBCATID2 and choosing an attribute sets SUBCATID3; the grid lists the
	/// attribute's elements for that substream and component.
	/// </summary>
	public class MMMaterial_Input_Compat_ViewModel : MMTabPageViewModel
	{
		public static readonly CxvPropertyDeclaration mnbSubstream_target_Property = CxvPropertyDeclaration.Register("mnbSubstream_target", typeof(MMMaterial_Input_Compat_ViewModel), new CxvParameterProperty{Parameter = "SUBSTRID"});
		/// <summary>
		/// The selection is bound through mnbSubstream_target.Value, so picking a child id of
		/// NPHASE, for example MIXED, sets SUBSTRID to MIXED.
		/// </summary>
		public static readonly CxvPropertyDeclaration mnbSubstream_display_Property = CxvPropertyDeclaration.Register("mnbSubstream_display", typeof(MMMaterial_Input_Compat_ViewModel), new CxvAdvCollectionProperty{DataPath = "@main.Input.NPHASE", SelectedItemBinding = "mnbSubstream_target.Value", CreateNewPrompt = "Substream name:", CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Substream_name", CompletePaths = {"@main.CC Nodes.ATTR"}});
		public static readonly CxvPropertyDeclaration mnbComponent_var2_Property = CxvPropertyDeclaration.Register("mnbComponent_var2", typeof(MMMaterial_Input_Compat_ViewModel), new CxvParameterProperty{Parameter = "SUBCATID2"});
		public static readonly CxvPropertyDeclaration mnbComponent_var1_Property = CxvPropertyDeclaration.Register("mnbComponent_var1", typeof(MMMaterial_Input_Compat_ViewModel), new CxvAdvCollectionProperty{DataPath = "@main.Input.NEL.@SUBSTRID", SelectedItemBinding = "mnbComponent_var2.Value", CreateNewPrompt = "Component ID:", CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Component_ID", CompletePaths = {"@main.CC Nodes.ATTR.@SUBSTRID"}, EnteredPaths = {"@main.CC Nodes.ENTSUBSTR.@SUBSTRID"}, IsEnabledCondition = new CxvLogicalTest{Parameter = "SUBSTRID", Operator = CxvLogicalOperator.NotEmpty}});
		/// <summary>
		/// Exposes SUBCATID3, the attribute chosen in the list below; only the grid's paths read
		/// it.
		/// </summary>
		public static readonly CxvPropertyDeclaration mnbAttribute_var2_Property = CxvPropertyDeclaration.Register("mnbAttribute_var2", typeof(MMMaterial_Input_Compat_ViewModel), new CxvParameterProperty{Parameter = "SUBCATID3"});
		public static readonly CxvPropertyDeclaration mnbAttribute_var1_Property = CxvPropertyDeclaration.Register("mnbAttribute_var1", typeof(MMMaterial_Input_Compat_ViewModel), new CxvAdvCollectionProperty{DataPath = "@main.Input.NEL.@SUBSTRID.@SUBCATID2", SelectedItemBinding = "mnbAttribute_var2.Value", CreateNewPrompt = "Attribute ID:", CreateNewPromptResourceKey = "MMMaterial_Input_MixedPha_ViewModel__Attribute_ID", CompletePaths = {"@main.CC Nodes.ATTR.@SUBSTRID.@SUBCATID2"}, EnteredPaths = {"@main.CC Nodes.ENTCOMP.@SUBSTRID.@SUBCATID2"}, IsEnabledCondition = new CxvLogicalTest{Parameter = "SUBSTRID", Operator = CxvLogicalOperator.NotEmpty}});
		/// <summary>
		/// One row per element of the chosen attribute; each child id becomes ROWNUM.
		/// </summary>
		public static readonly CxvPropertyDeclaration grdCompAttr_GridData_Property = CxvPropertyDeclaration.Register("grdCompAttr_GridData", typeof(MMMaterial_Input_Compat_ViewModel), new CxvVectorProperty{ItemType = typeof(grdCompAttr_GridData_ItemTemplate), IndexBasis = new CxvChildCountIndexBasis{ProxyRow = false, Name = "ROWNUM", DataPath = "@main.Input.ELEM.@SUBSTRID.@SUBCATID2.@SUBCATID3", UseChildId = true}});

		/// <summary>
		/// These properties have no setters; each returns what GetValue gives for the declaration
		/// registered above with the same name.
		/// </summary>
		public object mnbSubstream_target
		{
			get { return GetValue(mnbSubstream_target_Property); }
		}

		public object mnbSubstream_display
		{
			get { return GetValue(mnbSubstream_display_Property); }
		}

		public object mnbComponent_var2
		{
			get { return GetValue(mnbComponent_var2_Property); }
		}

		public object mnbComponent_var1
		{
			get { return GetValue(mnbComponent_var1_Property); }
		}

		public object mnbAttribute_var2
		{
			get { return GetValue(mnbAttribute_var2_Property); }
		}

		public object mnbAttribute_var1
		{
			get { return GetValue(mnbAttribute_var1_Property); }
		}

		public object grdCompAttr_GridData
		{
			get { return GetValue(grdCompAttr_GridData_Property); }
		}

		public class grdCompAttr_GridData_ItemTemplate : MMViewModel
		{
			/// <summary>
			/// ROWNUM here is the child id that the grid's index basis gave this row. The value and
			/// the element label therefore come from matching row ids under ELEM and LAB.
			/// </summary>
			public static readonly CxvPropertyDeclaration txtValue_var1_Property = CxvPropertyDeclaration.Register("txtValue_var1", typeof(grdCompAttr_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.ELEM.@SUBSTRID.@SUBCATID2.@SUBCATID3.@ROWNUM"});
			public static readonly CxvPropertyDeclaration txtElement_var1_Property = CxvPropertyDeclaration.Register("txtElement_var1", typeof(grdCompAttr_GridData_ItemTemplate), new CxvVariableProperty{DataPath = "@main.Input.LAB.@SUBSTRID.@SUBCATID2.@SUBCATID3.@ROWNUM"});

			public object txtValue_var1
			{
				get { return GetValue(txtValue_var1_Property); }
			}

			public object txtElement_var1
			{
				get { return GetValue(txtElement_var1_Property); }
			}
		}
	}
}
