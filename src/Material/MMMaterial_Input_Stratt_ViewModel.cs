/*
 * Backs a tab page for editing a stream's particle size distribution input. Registered property
 * declarations bind each view property to a data path, taking enable and visibility tests from CC
 * Nodes flags, and a grid row template repeats the per-interval bounds. On the first data update
 * it builds the stream's qualified name, calls SMupdatepsd with mode 0, and snapshots the type,
 * size unit, limits, interval count and per-interval bounds into private fields. Cancel writes
 * that snapshot back, calls SMupdatepsd with mode 2 and closes the form, while Update PSD closes
 * without restoring anything. Create Mesh sets the GMESH input to YES and then back to NO.
 */
using System;
using System.Windows;
using System.Windows.Input;
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.MMControls.ViewModelExtensions;

namespace BelneLia.LanroVex.MMForms.Streams.Material 
{
	public class MMMaterial_Input_Stratt_ViewModel: MMTabPageViewModel 
	{
		#region Data properties
		// Simple variable bindings
		public static readonly CxvPropertyDeclaration NUMROW_Property = CxvPropertyDeclaration.Register( "NUMROW", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main.Stream-Class.Subs-Attr.@id.Input.INTERVALS", IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main.Stream-Class.Subs-Attr.@id.CC Nodes.EXINT" } }); 
		[CxvDataProperty( "NUMROW_Property")]
		public object NUMROW { get { return GetValue(NUMROW_Property); } }
		public static readonly CxvPropertyDeclaration txtInt_var1_Property = CxvPropertyDeclaration.Register( "txtInt_var1", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main.Stream-Class.Subs-Attr.@id.Input.INTERVAL.@y" }); 
		[CxvDataProperty( "txtInt_var1_Property")]
		public object txtInt_var1 { get { return GetValue(txtInt_var1_Property); } }
		/// <summary>
		/// Upper bounds live under PARTICLESIZ2 and lower bounds under PARTICLESIZE, and both are
		/// editable only while the USER flag tests true. Cancel restores them from _uppers and
		/// _lowers in the same pairing.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMLBUText1_upper_Property = CxvPropertyDeclaration.Register( "MMLBUText1_upper", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main.Stream-Class.Subs-Attr.@id.Input.PARTICLESIZ2.@y", IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main.Stream-Class.Subs-Attr.@id.CC Nodes.USER" } }); 
		[CxvDataProperty( "MMLBUText1_upper_Property")]
		public object MMLBUText1_upper { get { return GetValue(MMLBUText1_upper_Property); } }
		public static readonly CxvPropertyDeclaration lbtuLower_Lower_Property = CxvPropertyDeclaration.Register( "lbtuLower_Lower", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main.Stream-Class.Subs-Attr.@id.Input.PARTICLESIZE.@y", IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main.Stream-Class.Subs-Attr.@id.CC Nodes.USER" } }); 
		[CxvDataProperty( "lbtuLower_Lower_Property")]
		public object lbtuLower_Lower { get { return GetValue(lbtuLower_Lower_Property); } }
		/// <summary>
		/// Cancel passes this field on to SMupdatepsd. The field is filled on open with the PSD's
		/// display name, and each read of psdname overwrites it with the current display name.
		/// </summary>
		private string _psdname;
		public string psdname 
		{
			get { 
				_psdname = CxsConverter.ValueToString(ExpandDataPathAndGet("@main0","display_name"));
				return _psdname; 
			}
		}
		/// <summary>
		/// txtIntervals and spnIntervals both bind INTERVALS, the count that sizes the snapshot
		/// arrays and the Cancel loop; the spinner is shown only while EXINT1 tests true.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtIntervals_var1_Property = CxvPropertyDeclaration.Register( "txtIntervals_var1", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main0.Input.INTERVALS" }); 
		[CxvDataProperty( "txtIntervals_var1_Property")]
		public object txtIntervals_var1 { get { return GetValue(txtIntervals_var1_Property); } }
		/// <summary>
		/// The unit selector binds PARTICLESIZE and lists PARTICLESIZ2, LOWER and UPPER as extra
		/// paths. Cancel restores the uom on exactly these four paths from the single _sizeUnit
		/// snapshot.
		/// </summary>
		public static readonly CxvPropertyDeclaration lbtuSizeUnits_var1_Property = CxvPropertyDeclaration.Register( "lbtuSizeUnits_var1", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main0.Input.PARTICLESIZE", VariablePrompt = "Size units", VariablePromptResourceKey = "MMSetup_Stratt_Subatt_ViewModel__unit_prompt", ExtraDataPaths = { "@main0.Input.PARTICLESIZ2" , "@main0.Input.LOWER" , "@main0.Input.UPPER" } }); 
		[CxvDataProperty( "lbtuSizeUnits_var1_Property")]
		public object lbtuSizeUnits_var1 { get { return GetValue(lbtuSizeUnits_var1_Property); } }
		public static readonly CxvPropertyDeclaration lbtuSizeUnits_var2_Property = CxvPropertyDeclaration.Register( "lbtuSizeUnits_var2", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main0.Input.PARTICLESIZE" }); 
		[CxvDataProperty( "lbtuSizeUnits_var2_Property")]
		public object lbtuSizeUnits_var2 { get { return GetValue(lbtuSizeUnits_var2_Property); } }
		/// <summary>
		/// Each combo option writes one fixed TYPE value; for example, picking Geometric sets TYPE
		/// to GEOMETRIC. Cancel puts back the TYPE value read on open from _type.
		/// </summary>
		public static CxvPropertyDeclaration MMComboBox1_MultiMap_Property = CxvPropertyDeclaration.Register( "MMComboBox1_MultiMap", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvMultiMapProperty() {Variables = { new CxvMultiMapVariable() { Name = "MMComboBox1_var1", DataPath = "@main0.Input.TYPE" } }, Options = { new CxvMultiMapOption() { Display = "Equidistant", DisplayResourceKey = "MMSetup_Stratt_Subatt_ViewModel__CxvMultiMapOption_Diaplay_Equidistant", Value = "MMComboBox1_MultiMapOption_1", Values = { new CxvMultiMapValue() { Variable = "MMComboBox1_var1", Value = "EQUIDISTANT" } } }, new CxvMultiMapOption() { Display = "Geometric", DisplayResourceKey = "MMSetup_Stratt_Subatt_ViewModel__CxvMultiMapOption_Diaplay_Geometric", Value = "MMComboBox1_MultiMapOption_2", Values = { new CxvMultiMapValue() { Variable = "MMComboBox1_var1", Value = "GEOMETRIC" } } }, new CxvMultiMapOption() { Display = "Logarithmic", DisplayResourceKey = "MMSetup_Stratt_Subatt_ViewModel__CxvMultiMapOption_Diaplay_Logarithmic", Value = "MMComboBox1_MultiMapOption_3", Values = { new CxvMultiMapValue() { Variable = "MMComboBox1_var1", Value = "LOGARITHMIC" } } }, new CxvMultiMapOption() { Display = "User", DisplayResourceKey = "MMSetup_Stratt_Subatt_ViewModel__CxvMultiMapOption_Diaplay_User", Value = "MMComboBox1_MultiMapOption_4", Values = { new CxvMultiMapValue() { Variable = "MMComboBox1_var1", Value = "USER" } } } } }); 
		[CxvDataProperty( "MMComboBox1_MultiMap_Property")]
		public object MMComboBox1_MultiMap { get { return GetValue(MMComboBox1_MultiMap_Property); } }
		/// <summary>
		/// The geometric ratio Q is shown only while ISGEO tests true.
		/// </summary>
		public static readonly CxvPropertyDeclaration geoDiscretization_var1_Property = CxvPropertyDeclaration.Register( "geoDiscretization_var1", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main0.Input.Q", IsVisibleCondition = new CxvLogicalTest() { DataPath = "@main0.CC Nodes.ISGEO" } }); 
		[CxvDataProperty( "geoDiscretization_var1_Property")]
		public object geoDiscretization_var1 { get { return GetValue(geoDiscretization_var1_Property); } }
		public static readonly CxvPropertyDeclaration spnIntervals_var1_Property = CxvPropertyDeclaration.Register( "spnIntervals_var1", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main0.Input.INTERVALS", IsVisibleCondition = new CxvLogicalTest() { DataPath = "@main0.CC Nodes.EXINT1" } }); 
		[CxvDataProperty( "spnIntervals_var1_Property")]
		public object spnIntervals_var1 { get { return GetValue(spnIntervals_var1_Property); } }
		/// <summary>
		/// Both limits are editable only while LIMIT tests true; Cancel restores their values from
		/// _upper and _lower after restoring their unit.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtUpper_var_Property = CxvPropertyDeclaration.Register( "txtUpper_var", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main0.Input.UPPER", IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main0.CC Nodes.LIMIT" } }); 
		[CxvDataProperty( "txtUpper_var_Property")]
		public object txtUpper_var { get { return GetValue(txtUpper_var_Property); } }
		public static readonly CxvPropertyDeclaration txtLower_var_Property = CxvPropertyDeclaration.Register( "txtLower_var", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVariableProperty() { DataPath = "@main0.Input.LOWER", IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main0.CC Nodes.LIMIT" } }); 
		[CxvDataProperty( "txtLower_var_Property")]
		public object txtLower_var { get { return GetValue(txtLower_var_Property); } }
		private ICommand _cmdCreateMesh_Command;
		/// <summary>
		/// The command is built on the first read and cached, so every binding gets the same
		/// instance; the other two commands follow the same pattern.
		/// </summary>
		public ICommand cmdCreateMesh_Command
		{ 
			get
			{
				if (_cmdCreateMesh_Command == null)
				{
					_cmdCreateMesh_Command = new CxvDelegateCommand<object>(cmdCreateMesh_CommandExecute);
				}
				return _cmdCreateMesh_Command;
			}
		}
		/// <summary>
		/// Sets GMESH to YES and then back to NO, so the stored input ends at NO once the command
		/// returns.
		/// </summary>
		private void cmdCreateMesh_CommandExecute(object parameter)
		{
			String psdPath = ExpandDataPath("@main0");
			ResolvedCxsProvider.BatchSet(psdPath + ".Input.GMESH", "value", null, "YES");
			// The cache update between the two writes is the only step that runs while GMESH is
			// YES. Without it, the YES write would be followed straight away by the NO write.
			ResolvedCxsProvider.UpdateDataCache();
			ResolvedCxsProvider.BatchSet(psdPath + ".Input.GMESH", "value", null, "NO");
		}
		public static readonly CxvPropertyDeclaration cmdCreateMesh_var1_Property = CxvPropertyDeclaration.Register( "cmdCreateMesh_var1", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvCmdButtonProperty() { IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main0.CC Nodes.CMESH" } }); 
		[CxvDataProperty( "cmdCreateMesh_var1_Property")]
		public object cmdCreateMesh_var1 { get { return GetValue(cmdCreateMesh_var1_Property); } }
		/// <summary>
		/// True when MN1 equals 0. The Update PSD button instead uses the plain logical test on the
		/// same MN1 node.
		/// </summary>
		public static readonly CxvPropertyDeclaration PSDnext_Enable_Property = CxvPropertyDeclaration.Register( "PSDnext_Enable", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvLogicalProperty() { DataPath = "@main0.CC Nodes.MN1", Operator = CxvLogicalOperator.Equal, Value = 0 }); 
		[CxvDataProperty( "PSDnext_Enable_Property")]
		public object PSDnext_Enable { get { return GetValue(PSDnext_Enable_Property); } }
		private ICommand _cmdUpdatePSD_Command;
		public ICommand cmdUpdatePSD_Command
		{ 
			get
			{
				if (_cmdUpdatePSD_Command == null)
				{
					_cmdUpdatePSD_Command = new CxvDelegateCommand<object>(cmdUpdatePSD_CommandExecute);
				}
				return _cmdUpdatePSD_Command;
			}
		}
		/// <summary>
		/// Closes the form and runs UpdateAll. It neither restores the snapshot nor calls
		/// SMupdatepsd, so edits made on the page stay in place.
		/// </summary>
		private void cmdUpdatePSD_CommandExecute(object parameter)
		{
			string streamName = CxsConverter.ValueToString(ExpandDataPathAndGet("@main","display_name"));
			string container = CxsConverter.ValueToString(ExpandDataPathAndGet("@main","container"));
			if (container != "")
			{ streamName = container + '.' + streamName; }
			CloseForm();
			UpdateAll();
		}
		/// <summary>
		/// The Update PSD button is enabled by the MN1 test.
		/// </summary>
		public static readonly CxvPropertyDeclaration cmdUpdatePSD_var1_Property = CxvPropertyDeclaration.Register( "cmdUpdatePSD_var1", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvCmdButtonProperty() { IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main0.CC Nodes.MN1" } }); 
		[CxvDataProperty( "cmdUpdatePSD_var1_Property")]
		public object cmdUpdatePSD_var1 { get { return GetValue(cmdUpdatePSD_var1_Property); } }
		private ICommand _cmdCancel_Command;
		public ICommand cmdCancel_Command
		{ 
			get
			{
				if (_cmdCancel_Command == null)
				{
					_cmdCancel_Command = new CxvDelegateCommand<object>(cmdCancel_CommandExecute);
				}
				return _cmdCancel_Command;
			}
		}
		/// <summary>
		/// Undoes the page's edits by writing back every value captured in OnUpdateData on the
		/// first update, then closes the form.
		/// </summary>
		private void cmdCancel_CommandExecute(object parameter)
		{
			// Builds the qualified stream name as in OnUpdateData: a container "A" and name "S1"
			// give "A.S1", and an empty container leaves "S1".
			string streamName = CxsConverter.ValueToString(ExpandDataPathAndGet("@main","display_name"));
			string container = CxsConverter.ValueToString(ExpandDataPathAndGet("@main","container"));
			if (container != "")
			{ streamName = container + '.' + streamName; }
			// Mode 2 is passed here and mode 0 on open. _psdname holds the name read on open, or a
			// later one if psdname was read since.
			this.SMupdatepsd(streamName, _psdname, "STREAM", 2);
			// Units are written back before the LOWER and UPPER values, so each bound is stored
			// next to the unit that was in place when it was read. INTERVALS is restored before
			// the per-row writes, so the rows written match the restored count.
			ExpandDataPathAndSet("@main0.Input.TYPE", "value", _type); 
        	ExpandDataPathAndSet("@main0.Input.PARTICLESIZE", "uom", _sizeUnit); 
        	ExpandDataPathAndSet("@main0.Input.PARTICLESIZ2", "uom", _sizeUnit); 
        	ExpandDataPathAndSet("@main0.Input.LOWER", "uom", _sizeUnit); 
        	ExpandDataPathAndSet("@main0.Input.UPPER", "uom", _sizeUnit); 
        	ExpandDataPathAndSet("@main0.Input.LOWER", "value", _lower); 
        	ExpandDataPathAndSet("@main0.Input.UPPER", "value", _upper); 
        	ExpandDataPathAndSet("@main0.Input.INTERVALS", "value", _intervals); 
        	// Runs only when the interval count was read on open. The same count then sizes the
        	// loop that _lowers and _uppers were built with.
        	if (_intervals != null) 
        	{ 
        		int intervalsValue = (int)_intervals; 
        		// The expanded prefix ends in ".#", and the loop appends the row number. For
        		// example, row 2 targets the prefix followed by "#2".
        		string sizePath = ExpandDataPath("@main0.Input.PARTICLESIZE.#"); 
        		string siz2Path = ExpandDataPath("@main0.Input.PARTICLESIZ2.#"); 
        		CxsBatchRequestData upper = new CxsBatchRequestData(); 
        		CxsBatchRequestData lower = new CxsBatchRequestData(); 
				// With an interval count of 3, each batch gets three requests, for rows #0, #1 and
				// #2. Lower bounds go to PARTICLESIZE rows and upper bounds to PARTICLESIZ2 rows.
				for (int i = 0; i < intervalsValue; i++) 
        		{ 
        			lower.AddRequest(new CxsBatchRequest(sizePath + i.ToString(), "value", null, _lowers[i])); 
        			upper.AddRequest(new CxsBatchRequest(siz2Path + i.ToString(), "value", null, _uppers[i])); 
				} 
				// Both batches are sent without a refresh. The UpdateAll call after CloseForm
				// comes after all the restore writes.
				ResolvedCxsProvider.BatchSetNoRefresh(lower);
				ResolvedCxsProvider.BatchSetNoRefresh(upper);
        	}
			CloseForm();
			UpdateAll();
		}
		public static readonly CxvPropertyDeclaration grdAttribute_GridData_Property = CxvPropertyDeclaration.Register( "grdAttribute_GridData", typeof(MMMaterial_Input_Stratt_ViewModel), new CxvVectorProperty() { IndexBasis = new CxvChildCountIndexBasis() { Name = "y", DataPath = "@main0.Input.INTERVAL", UseChildId = true, ProxyRow = false }, AllowCollectionChange = false, ItemType = typeof(grdAttribute_GridData_ItemTemplate) }); 
		[CxvDataProperty( "grdAttribute_GridData_Property")]
		public object grdAttribute_GridData { get { return GetValue(grdAttribute_GridData_Property); } }
		/// <summary>
		/// The row template binds each row's interval label and its two size bounds. The bounds are
		/// editable only while USER tests true.
		/// </summary>
		public class grdAttribute_GridData_ItemTemplate : MMViewModel 
		{
			public static readonly CxvPropertyDeclaration txtInt_var1_Property = CxvPropertyDeclaration.Register( "txtInt_var1", typeof(grdAttribute_GridData_ItemTemplate), new CxvVariableProperty() { DataPath = "@main0.Input.INTERVAL.@y" }); 
			[CxvDataProperty( "txtInt_var1_Property")]
			public object txtInt_var1 { get { return GetValue(txtInt_var1_Property); } }
			public static readonly CxvPropertyDeclaration MMLBUText1_upper_Property = CxvPropertyDeclaration.Register( "MMLBUText1_upper", typeof(grdAttribute_GridData_ItemTemplate), new CxvVariableProperty() { DataPath = "@main0.Input.PARTICLESIZ2.@y", IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main0.CC Nodes.USER" } }); 
			[CxvDataProperty( "MMLBUText1_upper_Property")]
			public object MMLBUText1_upper { get { return GetValue(MMLBUText1_upper_Property); } }
			public static readonly CxvPropertyDeclaration lbtuLower_Lower_Property = CxvPropertyDeclaration.Register( "lbtuLower_Lower", typeof(grdAttribute_GridData_ItemTemplate), new CxvVariableProperty() { DataPath = "@main0.Input.PARTICLESIZE.@y", IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main0.CC Nodes.USER" } }); 
			[CxvDataProperty( "lbtuLower_Lower_Property")]
			public object lbtuLower_Lower { get { return GetValue(lbtuLower_Lower_Property); } }
		}

		/// <summary>
		/// Takes the snapshot that Cancel restores, only on the initial update. Later updates go
		/// straight to the base call.
		/// </summary>
		protected override void OnUpdateData()
		{
			if ((this.IsInitialUpdate == true))
			{
				// The qualified stream name is built the same way Cancel builds it, so both
				// SMupdatepsd calls get the same name.
				string streamName = CxsConverter.ValueToString(ExpandDataPathAndGet("@main","display_name"));
				string container = CxsConverter.ValueToString(ExpandDataPathAndGet("@main","container"));
				if (container != "")
				{ streamName = container + '.' + streamName; }
				_psdname = CxsConverter.ValueToString(ExpandDataPathAndGet("@main0","display_name"));
				// Mode 0 is the call made on open; Cancel makes the matching call with mode 2.
				this.SMupdatepsd(streamName, _psdname, "STREAM", 0);
				// The unit is read from PARTICLESIZE alone, and Cancel writes it to all four size
				// paths.
				_sizeUnit = CxsConverter.ValueToString(ExpandDataPathAndGet("@main0.Input.PARTICLESIZE","uom")); 
				// A null count here means no per-row arrays are built, and Cancel then skips its
				// per-row writes.
				_intervals = CxsConverter.ValueToInt32(ExpandDataPathAndGet("@main0.Input.INTERVALS","value")); 
				_type = CxsConverter.ValueToString(ExpandDataPathAndGet("@main0.Input.TYPE","value")); 
				_lower = CxsConverter.ValueToDouble(ExpandDataPathAndGet("@main0.Input.LOWER","value")); 
				_upper = CxsConverter.ValueToDouble(ExpandDataPathAndGet("@main0.Input.UPPER","value"));
				// A failed read is swallowed. A row with no bound keeps null, which Cancel writes
				// back as it was.
				try
				{
					if (_intervals != null)
					{
						int intervalsValue = (int)_intervals; 
						// The arrays are sized to the count, for example 4 slots for rows #0 to
						// #3. Each slot holds the converted value, or null when that row has none.
						_lowers = new double?[intervalsValue];
						_uppers = new double?[intervalsValue];
						for (int i = 0; i < intervalsValue; i++)
						{
							_lowers[i] = CxsConverter.ValueToDouble(ExpandDataPathAndGet("@main0.Input.PARTICLESIZE.#" + i.ToString(), "value"));
							_uppers[i] = CxsConverter.ValueToDouble(ExpandDataPathAndGet("@main0.Input.PARTICLESIZ2.#" + i.ToString(), "value"));
						}
					}
				}
				catch
				{ }
			}
			// The base update runs after the snapshot, on every call including the first.
			base.OnUpdateData();
		}
		
		/// <summary>
		/// Snapshot fields are written only on the initial update and read only by Cancel. They
		/// stay null when the page has not had its first update.
		/// </summary>
		private string _sizeUnit;
		private string _type;
		private int? _intervals;
		private double? _lower;
		private double? _upper;
		private double?[] _lowers;
		private double?[] _uppers;
		#endregion
	}
}
