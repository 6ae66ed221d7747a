/*
 * View model for a material input tab where every field reads and writes data for one substream
 * chosen by the SUBSTRID parameter. A static constructor registers one named property declaration
 * per control, each with a data path into the @main tree, and most are enabled only while SUBSTRID
 * is not blank. Instance getters return the registered values through GetValue, and the class
 * defines no setters. A composition grid is modelled as a vector whose rows use the nested item
 * template class. A lazily built command opens a reference temperature form and passes the current
 * SUBSTRID to it.
 */
namespace BelneLia.LanroVex.MMForms.Streams.Material
{
	using System.Windows.Input;


	public class MMMaterial_Input_Specif_ViewModel : BelneLia.LanroVex.MMControls.MMTabPageViewModel
	{
		/// <summary>
		/// Backing field for cmdRefTemp_Command; it stays null until the getter first runs.
		/// </summary>
		private ICommand _cmdRefTemp_Command;
		
		/// <summary>
		/// Each declaration is assigned exactly once in the static constructor, which runs before
		/// any instance is created, and the getters below read values through these keys.
		/// </summary>
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration cmdRefTemp_var1_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration mnbSubstream_target_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration mnbSubstream_spec3_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration mnbSubstream_display_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration spcSpec1_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration spcSpec1_var1_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration spcSpec1_var2_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration spcSpec1_var3_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration lbtuTotalFlow_var1_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration cboSolvent_var1_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration txtTotal_var1_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration grdComposition_GridData_Property;
		
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration lbtuComposition_var1_Property;

		static MMMaterial_Input_Specif_ViewModel()
		{
			
			// Unlike the other enable conditions, this one tests a data path under CC Nodes for
			// the selected substream and not the SUBSTRID parameter, and it sets no operator.
			MMMaterial_Input_Specif_ViewModel.cmdRefTemp_var1_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("cmdRefTemp_var1", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvCmdButtonProperty{ IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ DataPath = "@main.CC Nodes.REFT1.@SUBSTRID" } });
			// Exposes the SUBSTRID parameter itself, so the collection below and the command
			// handler can reach the selected substream ID.
			MMMaterial_Input_Specif_ViewModel.mnbSubstream_target_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("mnbSubstream_target", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvParameterProperty { Parameter = "SUBSTRID" });
			MMMaterial_Input_Specif_ViewModel.mnbSubstream_spec3_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("mnbSubstream_spec3", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { DataPath = "@main.CC Nodes.SPEC3" });
			// Lists the entries under Input.NPHASE, and its selected item is bound to
			// mnbSubstream_target.Value, so picking an entry changes SUBSTRID. The prompt and its
			// resource key are used when a new entry is created, and CompletePaths names SPEC1,
			// SPEC2 and the SPEC3 node path.
			MMMaterial_Input_Specif_ViewModel.mnbSubstream_display_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("mnbSubstream_display", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvAdvCollectionProperty { DataPath = "@main.Input.NPHASE", SelectedItemBinding = "mnbSubstream_target.Value", CreateNewPrompt = "Substream name:", CreateNewPromptResourceKey = "MMMaterial_Input_Specif_ViewModel__CxvAdvCollectionProperty_CreateNewPrompt_Substream_name_", CompletePaths = { "SPEC1", "SPEC2", "@main.CC Nodes.SPEC3" } });
			// The three options point to the same TEMP, PRES and VFRAC paths as spcSpec1_var1,
			// spcSpec1_var2 and spcSpec1_var3, so the specification and those variables address
			// the same inputs. Adding an option here without a matching variable would leave it
			// without its own field.
			MMMaterial_Input_Specif_ViewModel.spcSpec1_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("spcSpec1", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvSpecProperty { Options = { new BelneLia.AspenCxs.CxsViewModel.CxvSpecOption{ Display = "Temperature", DisplayResourceKey="MMMaterial_Input_Specif_ViewModel__CxvSpecOption_Display_Temperature", DataPath = "@main.Input.TEMP.@SUBSTRID" }, new BelneLia.AspenCxs.CxsViewModel.CxvSpecOption{ Display = "Pressure", DisplayResourceKey="MMMaterial_Input_Specif_ViewModel__CxvSpecOption_Display_Pressure", DataPath = "@main.Input.PRES.@SUBSTRID" }, new BelneLia.AspenCxs.CxsViewModel.CxvSpecOption{ Display = "Vapor fraction", DisplayResourceKey="MMMaterial_Input_Specif_ViewModel__CxvSpecOption_Display_Vapor_fraction", DataPath = "@main.Input.VFRAC.@SUBSTRID" } }
						, Count = 2
						, IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
			MMMaterial_Input_Specif_ViewModel.spcSpec1_var1_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("spcSpec1_var1", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { DataPath = "@main.Input.TEMP.@SUBSTRID", IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
			MMMaterial_Input_Specif_ViewModel.spcSpec1_var2_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("spcSpec1_var2", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { DataPath = "@main.Input.PRES.@SUBSTRID", IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
			MMMaterial_Input_Specif_ViewModel.spcSpec1_var3_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("spcSpec1_var3", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { DataPath = "@main.Input.VFRAC.@SUBSTRID", IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
			// The flow value uses FLOWBASE for the same substream as its basis path.
			MMMaterial_Input_Specif_ViewModel.lbtuTotalFlow_var1_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("lbtuTotalFlow_var1", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { DataPath = "@main.Input.TOTFLOW.@SUBSTRID", BasisPath = "@main.Input.FLOWBASE.@SUBSTRID", IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
			// Exposed as Character, so the solvent value is handled as text and not as a number.
			MMMaterial_Input_Specif_ViewModel.cboSolvent_var1_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("cboSolvent_var1", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { ExposeAs = BelneLia.AspenCxs.CxsViewModel.CxvVariableTypeCode.Character, DataPath = "@main.Input.SOLVENT.@SUBSTRID", IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
			MMMaterial_Input_Specif_ViewModel.txtTotal_var1_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("txtTotal_var1", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { DataPath = "@main.Input.TOTAL.@SUBSTRID", IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
			// One grid row per child of Input.FLOW for the selected substream. The index is named
			// COMP, which is the @COMP segment at the end of the row template's paths, and
			// UseChildId is set to true for that index.
			MMMaterial_Input_Specif_ViewModel.grdComposition_GridData_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("grdComposition_GridData", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvVectorProperty { ItemType = typeof(MMMaterial_Input_Specif_ViewModel.grdComposition_GridData_ItemTemplate), IndexBasis = new BelneLia.AspenCxs.CxsViewModel.CxvChildCountIndexBasis{ Name = "COMP", DataPath = "@main.Input.FLOW.@SUBSTRID", UseChildId = true } });
			// Shares the FLOW path with the grid vector but uses BASIS, not FLOWBASE, as its basis
			// path.
			MMMaterial_Input_Specif_ViewModel.lbtuComposition_var1_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("lbtuComposition_var1", typeof(MMMaterial_Input_Specif_ViewModel), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { DataPath = "@main.Input.FLOW.@SUBSTRID", BasisPath = "@main.Input.BASIS.@SUBSTRID", IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
		}

		#region Public properties
		/// <summary>
		/// Built on the first read and cached in _cmdRefTemp_Command, so every later read returns
		/// the same instance. No enable predicate is passed to the delegate command here.
		/// </summary>
		public System.Windows.Input.ICommand cmdRefTemp_Command 
		{ 
			get 
			{ 
				if (_cmdRefTemp_Command == null) 
				{ 
					_cmdRefTemp_Command = new BelneLia.AspenCxs.CxsViewModel.CxvDelegateCommand<object>(cmdRefTemp_CommandExecute); 
				} 
				return _cmdRefTemp_Command; 
			} 
		}

		/// <summary>
		/// Gets the current value of the cmdRefTemp_var1 property.
		/// </summary>
		public object cmdRefTemp_var1
		{
			// Reads the cmdRefTemp_var1 declaration, which carries the enable test on the CC Nodes
			// path for the selected substream.
			get
			{
				return GetValue(cmdRefTemp_var1_Property);
			}
		}
	

			/// <summary>
			/// Gets the underlying value of the mnbSubstream_target CxsParameter (The selected substream ID).
			/// </summary>
			public object mnbSubstream_target
			{
				// Returns the SUBSTRID parameter value that most other declarations depend on.
				get
				{
					return GetValue(mnbSubstream_target_Property);
				}
			}
		



			/// <summary>
			/// Gets the underlying value of the mnbSubstream_spec3 CxsVariable (CC SPEC3).
			/// </summary>
			public object mnbSubstream_spec3
			{
				get
				{
					return GetValue(mnbSubstream_spec3_Property);
				}
			}
		




		/// <summary>
		/// Gets the underlying ID value of the mnbSubstream_display CxsVariable (Substream ID).
		/// </summary>
		public object mnbSubstream_display
		{
			get
			{
				// The selected entry of this collection is bound back to
				// mnbSubstream_target.Value.
				return GetValue(mnbSubstream_display_Property);
			}
		}
		/// <summary>
		/// Gets the underlying value of the spcSpec1 CxsSpecification (Temperature).
		/// </summary>
		public object spcSpec1
		{
			get
			{
				// Returns the specification value built from the three option paths above, not any
				// one of the variables on its own.
				return GetValue(spcSpec1_Property);
			}
		}
		

			/// <summary>
			/// Gets the underlying value of the spcSpec1_var1 CxsVariable (Temperature).
			/// </summary>
			public object spcSpec1_var1
			{
				get
				{
					return GetValue(spcSpec1_var1_Property);
				}
			}
		



			/// <summary>
			/// Gets the underlying value of the spcSpec1_var2 CxsVariable (Pressure).
			/// </summary>
			public object spcSpec1_var2
			{
				get
				{
					return GetValue(spcSpec1_var2_Property);
				}
			}
		



			/// <summary>
			/// Gets the underlying value of the spcSpec1_var3 CxsVariable (Vapor fraction).
			/// </summary>
			public object spcSpec1_var3
			{
				get
				{
					return GetValue(spcSpec1_var3_Property);
				}
			}



		/// <summary>
		/// Gets the underlying value of the lbtuTotalFlow_var1 CxsVariable (Total flow).
		/// </summary>
		public object lbtuTotalFlow_var1
		{
			get
			{
				// Read-only getter; FLOWBASE is the basis declared for this value.
				return GetValue(lbtuTotalFlow_var1_Property);
			}
		}


		/// <summary>
		/// Gets the underlying value of the cboSolvent_var1 CxsVariable (Solvent ID).
		/// </summary>
		public object cboSolvent_var1
		{
			get
			{
				return GetValue(cboSolvent_var1_Property);
			}
		}


		/// <summary>
		/// Gets the underlying value of the txtTotal_var1 CxsVariable (Sum).
		/// </summary>
		public object txtTotal_var1
		{
			get
			{
				// Reads Input.TOTAL for the selected substream.
				return GetValue(txtTotal_var1_Property);
			}
		}


		/// <summary>
		/// Gets the underlying value of the grdComposition_GridData CxsVector (Composition).
		/// </summary>
		public object grdComposition_GridData
		{
			get
			{
				// Returns the vector whose rows are instances of
				// grdComposition_GridData_ItemTemplate, one for each COMP child.
				return GetValue(grdComposition_GridData_Property);
			}
		}


		/// <summary>
		/// Gets the underlying value of the lbtuComposition_var1 CxsVariable (Composition).
		/// </summary>
		public object lbtuComposition_var1
		{
			get
			{
				// Reads Input.FLOW with BASIS as its basis path, the same data the grid rows read
				// entry by entry.
				return GetValue(lbtuComposition_var1_Property);
			}
		}
		#endregion
		#region CommandExecutes
		/// <summary>
		/// Builds the request to open the MMMaterial_Reftemp form with prompts shown and a
		/// localized short name, then hands it to DisplayForm. The parameter argument is ignored.
		/// </summary>
		private void cmdRefTemp_CommandExecute(object parameter)
		{
			MMControls.CompositeEvents.DisplayFormEventArgs e = new MMControls.CompositeEvents.DisplayFormEventArgs();

			e.FormProgId = @"MMMaterial.MMMaterial_Reftemp";
			// LegacyFlags and HelpId are both set to zero for this form.
			e.LegacyFlags = 0;
			e.HelpId = 0;
			e.ShowPrompts = true;
			e.ShortName = BelneLia.LanroVex.Localization.WpfFormsResources.MMMaterial_Input_Specif_Display1;

			// The current SUBSTRID value is resolved when the command runs, so the opened form
			// gets whichever substream is selected at that moment.
			e.Parameters.Add("SUBSTRID", ResolveParameter("SUBSTRID", null));
			DisplayForm(e);
		}

		#endregion
		#region ItemTemplates
		#region grdComposition_GridData_ItemTemplate
	/// <summary>
	/// Row type named as the ItemType of grdComposition_GridData, so each instance stands for one
	/// COMP entry under Input.FLOW for the selected substream.
	/// </summary>
	public class grdComposition_GridData_ItemTemplate : MMControls.MMViewModel
	{
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration txtValue_var1_Property;
		public static readonly BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration txtXomponent_var1_Property;
		static grdComposition_GridData_ItemTemplate()
		{
			
			// Per-row path that ends in @COMP, the index name declared by the grid's child count
			// basis.
			MMMaterial_Input_Specif_ViewModel.grdComposition_GridData_ItemTemplate.txtValue_var1_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("txtValue_var1", typeof(MMMaterial_Input_Specif_ViewModel.grdComposition_GridData_ItemTemplate), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { DataPath = "@main.Input.FLOW.@SUBSTRID.@COMP", IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
			// Uses the same per-row path as txtValue_var1 but exposes it as Label rather than as
			// the value, and is enabled under the same SUBSTRID test.
			MMMaterial_Input_Specif_ViewModel.grdComposition_GridData_ItemTemplate.txtXomponent_var1_Property = BelneLia.AspenCxs.CxsViewModel.CxvPropertyDeclaration.Register("txtXomponent_var1", typeof(MMMaterial_Input_Specif_ViewModel.grdComposition_GridData_ItemTemplate), new BelneLia.AspenCxs.CxsViewModel.CxvVariableProperty { ExposeAs = BelneLia.AspenCxs.CxsViewModel.CxvVariableTypeCode.Label, DataPath = "@main.Input.FLOW.@SUBSTRID.@COMP", IsEnabledCondition = new BelneLia.AspenCxs.CxsViewModel.CxvLogicalTest{ Parameter = "SUBSTRID", Operator = BelneLia.AspenCxs.CxsViewModel.CxvLogicalOperator.IsNotBlank } });
		}

		#region Public properties
		/// <summary>
		/// Gets the current value of the txtValue_var1 property.
		/// </summary>
		public object txtValue_var1
		{
			get
			{
				// Reads the row's registered declaration through GetValue; this class also defines
				// no setters.
				return GetValue(txtValue_var1_Property);
			}
		}
	

		/// <summary>
		/// Gets the current value of the txtXomponent_var1 property.
		/// </summary>
		public object txtXomponent_var1
		{
			get
			{
				return GetValue(txtXomponent_var1_Property);
			}
		}
		#endregion
		#region CommandExecutes
		#endregion
	}
	#endregion
		#endregion

	}
}
