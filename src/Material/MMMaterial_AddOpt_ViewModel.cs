/*
 * Backs one tab page of a form with a close command and a set of registered properties. Each
 * property is tied by a data path string under @main.Input to one input value. Plain values use
 * CxvVariableProperty. Combo boxes with fixed choices use CxvMultiMapProperty, which pairs each
 * displayed option with the literal value for its single variable. Four combo boxes instead use a
 * variable exposed as ControlEnum and list no options here. Several declarations add an
 * IsEnabledCondition pointing at a path under @main.CC Nodes, and the close command calls
 * UpdateAll before CloseForm.
 */
using System;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.Localization;
using System.Windows.Input;
using Microsoft.Practices.Unity;
namespace BelneLia.LanroVex.MMForms.Streams.Material
{
	public class MMMaterial_AddOpt_ViewModel:MMTabPageViewModel
	{
		#region Commands
		/// <summary>
		/// Backing field for the close command; it stays null until cmdClose_Command is first read.
		/// </summary>
		private ICommand _cmdClose_Command;
		public ICommand cmdClose_Command
		{
			// The first get builds the command and stores it, so every later get returns that same
			// instance; nothing in this class sets the field back to null.
			get 
			{ if(_cmdClose_Command == null) {
				// Wraps cmdClose_CommandExecute; no second argument is passed, so this class
				// supplies no can-execute check for the command.
				_cmdClose_Command = new CxvDelegateCommand<object>(cmdClose_CommandExecute);
				}
				return _cmdClose_Command;
				
				}
		}
		//These methods execute the expression for the command proerty on the button
		private void cmdClose_CommandExecute(object parameter) 
		{
			// UpdateAll runs before CloseForm, so whatever it does happens while the form is still
			// open; swapping the two calls would put it after the close request. The command
			// parameter is not used.
			UpdateAll();
			CloseForm();
		}
		#endregion
		#region Generated Properties
		/// <summary>
		/// Declarations are static readonly, so each is registered once for the type when its
		/// static fields initialize. The first argument repeats the property name and the owner
		/// type is this class, as in every declaration below, so keep both in step when renaming or
		/// copying one. EO_TEMP_TOL has no enable condition.
		/// </summary>
		public static readonly CxvPropertyDeclaration lbtuTempTol_var1_Property = CxvPropertyDeclaration.Register("lbtuTempTol_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty  { DataPath="@main.Input.EO_TEMP_TOL" });
		public Object lbtuTempTol_var1
		{ 
			// The getter hands the static declaration to the base GetValue; no setter is declared,
			// so this class itself never assigns the value.
			get{return GetValue(lbtuTempTol_var1_Property); }
		}
		public static readonly CxvPropertyDeclaration MMLBUText3_var1_Property = CxvPropertyDeclaration.Register("MMLBUText3_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty  { DataPath="@main.Input.VFRAC_TOL",IsEnabledCondition = new CxvLogicalTest{DataPath="@main.CC Nodes.VFRAC" } });
		public Object MMLBUText3_var1
		{ 
			get{return GetValue(MMLBUText3_var1_Property); }
		}
		public static readonly CxvPropertyDeclaration MMLBUText4_var1_Property = CxvPropertyDeclaration.Register("MMLBUText4_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty  { DataPath="@main.Input.VFRACX_TOL",IsEnabledCondition = new CxvLogicalTest{DataPath="@main.CC Nodes.VFRAC" } });
		public Object MMLBUText4_var1
		{ 
			get{return GetValue(MMLBUText4_var1_Property); }
		}
		public static readonly CxvPropertyDeclaration MMLBUText5_var1_Property = CxvPropertyDeclaration.Register("MMLBUText5_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty  { DataPath="@main.Input.SFRAC_TOL",IsEnabledCondition = new CxvLogicalTest{DataPath="@main.CC Nodes.SFRC" } });
		public Object MMLBUText5_var1
		{ 
			get{return GetValue(MMLBUText5_var1_Property); }
		}
		/// <summary>
		/// COMP_TOL, like EO_TEMP_TOL, is declared without an enable condition.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMLBUText6_var1_Property = CxvPropertyDeclaration.Register("MMLBUText6_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty  { DataPath="@main.Input.COMP_TOL" });
		public Object MMLBUText6_var1
		{ 
			get{return GetValue(MMLBUText6_var1_Property); }
		}
		public static readonly CxvPropertyDeclaration MMComboBox11_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox11_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox11_var1", DataPath="@main.Input.ALWAYS_INST" } },
				Options = { new CxvMultiMapOption { Display ="Yes", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Yes", Value ="MMComboBox11_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox11_var1", Value ="YES" } },}
				
				,new CxvMultiMapOption { Display ="No", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_No", Value ="MMComboBox11_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox11_var1", Value ="NO" } },}
				}});
		public Object MMComboBox11_MultiMap
		{ 
			get{return GetValue(MMComboBox11_MultiMap_Property); }
		}
		/// <summary>
		/// Same Yes/No shape for PASS_THROUGH; its resource keys end in _1, so they differ from the
		/// keys of the MMComboBox11 pair, and later Yes/No pairs go on with _2 and _3.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMComboBox9_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox9_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox9_var1", DataPath="@main.Input.PASS_THROUGH" } },
				Options = { new CxvMultiMapOption { Display ="Yes", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Yes_1", Value ="MMComboBox9_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox9_var1", Value ="YES" } },}
				
				,new CxvMultiMapOption { Display ="No", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_No_1", Value ="MMComboBox9_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox9_var1", Value ="NO" } },}
				}});
		public Object MMComboBox9_MultiMap
		{ 
			get{return GetValue(MMComboBox9_MultiMap_Property); }
		}
		/// <summary>
		/// NEG_COMP_CHK, and NEG_FLOW_CHK in the next declaration, are plain variables with no
		/// option list and no enable test.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMLBUText1_var1_Property = CxvPropertyDeclaration.Register("MMLBUText1_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty  { DataPath="@main.Input.NEG_COMP_CHK" });
		public Object MMLBUText1_var1
		{ 
			get{return GetValue(MMLBUText1_var1_Property); }
		}
		public static readonly CxvPropertyDeclaration MMLBUText2_var1_Property = CxvPropertyDeclaration.Register("MMLBUText2_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty  { DataPath="@main.Input.NEG_FLOW_CHK" });
		public Object MMLBUText2_var1
		{ 
			get{return GetValue(MMLBUText2_var1_Property); }
		}
		/// <summary>
		/// Four options for EO_FORM whose shown text and paired literal differ. For example, the
		/// third option, RT-Opt 10.0, pairs with MOLEFRAC and the fourth, RT-Opt 3.0, with
		/// MOLEFLOW. Changing what an option pairs with means editing its Value literal, not its
		/// Display text.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMComboBox4_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox4_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox4_var1", DataPath="@main.Input.EO_FORM" } },
				Options = { new CxvMultiMapOption { Display ="Standard", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Standard", Value ="MMComboBox4_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox4_var1", Value ="STANDARD" } },}
				
				,new CxvMultiMapOption { Display ="EO-PML", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_EO_PML", Value ="MMComboBox4_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox4_var1", Value ="EOPML" } },}
				
				,new CxvMultiMapOption { Display ="RT-Opt 10.0", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_RT_Opt_10_0", Value ="MMComboBox4_MultiMapOption_3"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox4_var1", Value ="MOLEFRAC" } },}
				
				,new CxvMultiMapOption { Display ="RT-Opt 3.0", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_RT_Opt_3_0", Value ="MMComboBox4_MultiMapOption_4"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox4_var1", Value ="MOLEFLOW" } },}
				}});
		public Object MMComboBox4_MultiMap
		{ 
			get{return GetValue(MMComboBox4_MultiMap_Property); }
		}
		/// <summary>
		/// Four options for DERIV_METHOD; the two Update entries pair with UPDATE-ANALY and
		/// UPDATE-NUMER, literals that are not the display text in upper case, so each must be kept
		/// exactly as written.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMComboBox1_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox1_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox1_var1", DataPath="@main.Input.DERIV_METHOD" } },
				Options = { new CxvMultiMapOption { Display ="Analytical", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Analytical", Value ="MMComboBox1_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox1_var1", Value ="ANALYTICAL" } },}
				
				,new CxvMultiMapOption { Display ="Numerical", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Numerical", Value ="MMComboBox1_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox1_var1", Value ="NUMERICAL" } },}
				
				,new CxvMultiMapOption { Display ="Update (Analytical)", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Update__Analytical_", Value ="MMComboBox1_MultiMapOption_3"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox1_var1", Value ="UPDATE-ANALY" } },}
				
				,new CxvMultiMapOption { Display ="Update (Numerical)", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Update__Numerical_", Value ="MMComboBox1_MultiMapOption_4"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox1_var1", Value ="UPDATE-NUMER" } },}
				}});
		public Object MMComboBox1_MultiMap
		{ 
			get{return GetValue(MMComboBox1_MultiMap_Property); }
		}
		/// <summary>
		/// Five options for SOLVE_METHOD. Each DisplayResourceKey follows the display text, with
		/// punctuation and spaces turned into underscores, and is cut short on long texts; the
		/// first one ends in inform. A new option needs its own key that does not clash with these.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMComboBox2_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox2_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox2_var1", DataPath="@main.Input.SOLVE_METHOD" } },
				Options = { new CxvMultiMapOption { Display ="Open; on failure use Perturbation with information messages", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Open__on_failure_use_Perturbation_with_inform", Value ="MMComboBox2_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox2_var1", Value ="OPEN-PERT-IN" } },}
				
				,new CxvMultiMapOption { Display ="Open; on failure use Perturbation with warning messages", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Open__on_failure_use_Perturbation_with_warnin", Value ="MMComboBox2_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox2_var1", Value ="OPEN-PERT-WA" } },}
				
				,new CxvMultiMapOption { Display ="Open; on failure stop with error messages", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Open__on_failure_stop_with_error_messages", Value ="MMComboBox2_MultiMapOption_3"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox2_var1", Value ="OPEN-NOPERT" } },}
				
				,new CxvMultiMapOption { Display ="Closed; use Perturbation layer around closed model", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Closed__use_Perturbation_layer_around_closed_", Value ="MMComboBox2_MultiMapOption_4"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox2_var1", Value ="PERTURBATION" } },}
				
				,new CxvMultiMapOption { Display ="Neither; ignore block during EO solution", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Neither__ignore_block_during_EO_solution", Value ="MMComboBox2_MultiMapOption_5"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox2_var1", Value ="DO-NOT-CREAT" } },}
				}});
		public Object MMComboBox2_MultiMap
		{ 
			get{return GetValue(MMComboBox2_MultiMap_Property); }
		}
		/// <summary>
		/// AUTO_PHASE Yes/No uses keys ending in _2; AUTO_PHASE_T, in the next declaration, is a
		/// separate plain variable with no enable condition tied to this choice.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMComboBox17_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox17_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox17_var1", DataPath="@main.Input.AUTO_PHASE" } },
				Options = { new CxvMultiMapOption { Display ="Yes", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Yes_2", Value ="MMComboBox17_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox17_var1", Value ="YES" } },}
				
				,new CxvMultiMapOption { Display ="No", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_No_2", Value ="MMComboBox17_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox17_var1", Value ="NO" } },}
				}});
		public Object MMComboBox17_MultiMap
		{ 
			get{return GetValue(MMComboBox17_MultiMap_Property); }
		}
		public static readonly CxvPropertyDeclaration MMLBUText10_var1_Property = CxvPropertyDeclaration.Register("MMLBUText10_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty  { DataPath="@main.Input.AUTO_PHASE_T" });
		public Object MMLBUText10_var1
		{ 
			get{return GetValue(MMLBUText10_var1_Property); }
		}
		/// <summary>
		/// Two options for FLASH_FORM; here each literal, PML or SMOOTHING, is its display text in
		/// upper case.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMComboBox10_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox10_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox10_var1", DataPath="@main.Input.FLASH_FORM" } },
				Options = { new CxvMultiMapOption { Display ="PML", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_PML", Value ="MMComboBox10_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox10_var1", Value ="PML" } },}
				
				,new CxvMultiMapOption { Display ="Smoothing", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Smoothing", Value ="MMComboBox10_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox10_var1", Value ="SMOOTHING" } },}
				}});
		public Object MMComboBox10_MultiMap
		{ 
			get{return GetValue(MMComboBox10_MultiMap_Property); }
		}
		public static readonly CxvPropertyDeclaration MMComboBox12_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox12_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox12_var1", DataPath="@main.Input.L2_COMP_MODE" } },
				Options = { new CxvMultiMapOption { Display ="Auto", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Auto", Value ="MMComboBox12_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox12_var1", Value ="AUTO" } },}
				
				,new CxvMultiMapOption { Display ="None", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_None", Value ="MMComboBox12_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox12_var1", Value ="NONE" } },}
				
				,new CxvMultiMapOption { Display ="CompID", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_CompID", Value ="MMComboBox12_MultiMapOption_3"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox12_var1", Value ="COMPID" } },}
				},IsEnabledCondition = new CxvLogicalTest{DataPath="@main.CC Nodes.L2CP1" } });
		public Object MMComboBox12_MultiMap
		{ 
			get{return GetValue(MMComboBox12_MultiMap_Property); }
		}
		public static readonly CxvPropertyDeclaration MMComboBox13_var1_Property = CxvPropertyDeclaration.Register("MMComboBox13_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty {  ExposeAs = CxvVariableTypeCode.ControlEnum , DataPath="@main.Input.EO_L2_COMP",IsEnabledCondition = new CxvLogicalTest{DataPath="@main.CC Nodes.L2CP1"} });
		public Object MMComboBox13_var1
		{ 
			get{return GetValue(MMComboBox13_var1_Property); }
		}
		/// <summary>
		/// CHECK_FREE_W Yes/No; its keys end in _3, the last suffix used for a Yes/No pair in this
		/// class.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMComboBox8_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox8_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox8_var1", DataPath="@main.Input.CHECK_FREE_W" } },
				Options = { new CxvMultiMapOption { Display ="Yes", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Yes_3", Value ="MMComboBox8_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox8_var1", Value ="YES" } },}
				
				,new CxvMultiMapOption { Display ="No", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_No_3", Value ="MMComboBox8_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox8_var1", Value ="NO" } },}
				}});
		public Object MMComboBox8_MultiMap
		{ 
			get{return GetValue(MMComboBox8_MultiMap_Property); }
		}
		/// <summary>
		/// EO_HEAVY_KEY, and EO_LIGHT_KEY and EO_DEP_COMPS below, are all ControlEnum variables
		/// without enable conditions.
		/// </summary>
		public static readonly CxvPropertyDeclaration MMComboBox6_var1_Property = CxvPropertyDeclaration.Register("MMComboBox6_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty {  ExposeAs = CxvVariableTypeCode.ControlEnum , DataPath="@main.Input.EO_HEAVY_KEY" });
		public Object MMComboBox6_var1
		{ 
			get{return GetValue(MMComboBox6_var1_Property); }
		}
		public static readonly CxvPropertyDeclaration MMComboBox5_var1_Property = CxvPropertyDeclaration.Register("MMComboBox5_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty {  ExposeAs = CxvVariableTypeCode.ControlEnum , DataPath="@main.Input.EO_LIGHT_KEY" });
		public Object MMComboBox5_var1
		{ 
			get{return GetValue(MMComboBox5_var1_Property); }
		}
		public static readonly CxvPropertyDeclaration MMComboBox3_var1_Property = CxvPropertyDeclaration.Register("MMComboBox3_var1", typeof (MMMaterial_AddOpt_ViewModel),new CxvVariableProperty {  ExposeAs = CxvVariableTypeCode.ControlEnum , DataPath="@main.Input.EO_DEP_COMPS" });
		public Object MMComboBox3_var1
		{ 
			get{return GetValue(MMComboBox3_var1_Property); }
		}
		public static readonly CxvPropertyDeclaration MMComboBox7_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox7_MultiMap", typeof (MMMaterial_AddOpt_ViewModel),new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name="MMComboBox7_var1", DataPath="@main.Input.SPARSITY" } },
				Options = { new CxvMultiMapOption { Display ="Temperature & pressure", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Temperature___pressure", Value ="MMComboBox7_MultiMapOption_1"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox7_var1", Value ="COMP-INDEP" } },}
				
				,new CxvMultiMapOption { Display ="Temperature, pressure & composition", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Temperature__pressure___composition", Value ="MMComboBox7_MultiMapOption_2"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox7_var1", Value ="FULL" } },}
				
				,new CxvMultiMapOption { Display ="Temperature, pressure & composition for water", DisplayResourceKey ="MMMaterial_AddOpt_ViewModel__CxvMultiMapOption_Display_Temperature__pressure___composition_for_water", Value ="MMComboBox7_MultiMapOption_3"
					,Values = { new CxvMultiMapValue { Variable="MMComboBox7_var1", Value ="WATER-SOLU" } },}
				},IsEnabledCondition = new CxvLogicalTest{DataPath="@main.CC Nodes.SPAR" } });
		public Object MMComboBox7_MultiMap
		{ 
			get{return GetValue(MMComboBox7_MultiMap_Property); }
		}
		#endregion
		/// <summary>
		/// The constructor does nothing; every declaration is static and set up once for the type,
		/// and the command is built lazily on first read, so an instance adds only the base class
		/// state.
		/// </summary>
		public MMMaterial_AddOpt_ViewModel(){}
    }
}
