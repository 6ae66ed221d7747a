/*
 * Declares the view model paired with the MMMaterial_Input_Flasho tab page. It exposes four
 * read-only properties, and each reads its value through GetValue using a static declaration that
 * the static constructor registers once. Each declaration ties a name to one or more data paths
 * under @main.Input. Three of the declarations share one enabled condition read from @main.CC
 * Nodes.NOFL.MIXED. The valid-phases declaration folds three data paths into a single choice among
 * nine options.
 */
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
namespace BelneLia.LanroVex.MMForms.Streams.Material
{
	using System.Windows;
	
	/// <summary>
	/// Holds no instance state of its own; every property value comes from the base class's
	/// GetValue, keyed by one of the static declarations below.
	/// </summary>
	public class MMMaterial_Input_Flasho_ViewModel : MMTabPageViewModel
	{
		public object lbtuTolerance_var1
		{
			get
			{
				return GetValue(lbtuTolerance_var1_Property);
			}
		}

		/// <summary>
		/// Unlike the other three, this is backed by a boolean declaration, which defaults to true
		/// and treats NOFLASH as the stored value for false.
		/// </summary>
		public object chkStreamProps_var1
		{
			get
			{
				return GetValue(chkStreamProps_var1_Property);
			}
		}

		/// <summary>
		/// Returns one combined value standing for three underlying data paths rather than a single
		/// variable; see the multi-map declaration in the static constructor.
		/// </summary>
		public object cboValidPhases_MultiMap
		{
			get
			{
				return GetValue(cboValidPhases_MultiMap_Property);
			}
		}

		public object spnMaxit_var1
		{
			get
			{
				return GetValue(spnMaxit_var1_Property);
			}
		}

		/// <summary>
		/// These fields are static and readonly, so all instances share them and only the static
		/// constructor can assign them; it runs before any instance exists, so the getters never
		/// see them unset.
		/// </summary>
		public static readonly CxvPropertyDeclaration lbtuTolerance_var1_Property;
		public static readonly CxvPropertyDeclaration chkStreamProps_var1_Property;
		public static readonly CxvPropertyDeclaration cboValidPhases_MultiMap_Property;
		public static readonly CxvPropertyDeclaration spnMaxit_var1_Property;
		 
		/// <summary>
		/// Empty because all configuration lives in the static declarations.
		/// </summary>
		public MMMaterial_Input_Flasho_ViewModel()
		{
		}
		/// <summary>
		/// Each Register call passes a name identical to the property that reads it and this class
		/// as the owner type.
		/// </summary>
		static MMMaterial_Input_Flasho_ViewModel()
		{
			// The IsEnabledCondition reads @main.CC Nodes.NOFL.MIXED; the valid-phases and
			// spnMaxit declarations reuse the same test, so those three controls share one enable
			// rule.
			lbtuTolerance_var1_Property = CxvPropertyDeclaration.Register("lbtuTolerance_var1", typeof(MMMaterial_Input_Flasho_ViewModel), new CxvVariableProperty{ DataPath = "@main.Input.TOL.MIXED", IsEnabledCondition = new CxvLogicalTest { DataPath = "@main.CC Nodes.NOFL.MIXED" } });
			// This is the only declaration without an IsEnabledCondition, so it is not governed by
			// the NOFL test.
			chkStreamProps_var1_Property = CxvPropertyDeclaration.Register("chkStreamProps_var1", typeof(MMMaterial_Input_Flasho_ViewModel), new CxvBooleanProperty { DataPath = "@main.Input.FL_OPTION.MIXED", FalseValue="NOFLASH", DefaultValue = true });
			// Three variables, named cboValidPhases_var1 to cboValidPhases_var3, map to NPHASE,
			// PHASE and FREE_WATER. Each option's Values refer back to those names, so renaming a
			// variable means renaming it in all nine options. Every option sets all three
			// variables. For example, Vapor-Liquid-Freewater is 2, V, YES and Vapor-Liquid is 2,
			// V, NO, so only the third value tells them apart. No two options share the same
			// triple.
			cboValidPhases_MultiMap_Property = CxvPropertyDeclaration.Register("cboValidPhases_MultiMap", typeof(MMMaterial_Input_Flasho_ViewModel), new CxvMultiMapProperty { Variables = { 
					new CxvMultiMapVariable { Name = "cboValidPhases_var1", DataPath = "@main.Input.NPHASE.MIXED" }, 
					new CxvMultiMapVariable { Name = "cboValidPhases_var2", DataPath = "@main.Input.PHASE.MIXED" }, 
					new CxvMultiMapVariable { Name = "cboValidPhases_var3", DataPath = "@main.Input.FREE_WATER.MIXED" } }, 
				Options = { 
					new CxvMultiMapOption { Display="Vapor-Only", DisplayResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Display_Vapor_Only", Value = "cboValidPhases_MultiMapOption_1", Prompt="Only a vapor phase exists.", PromptResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Prompt_Only_a_vapor_phase_exists_", Values = { 
							new CxvMultiMapValue { Variable = "cboValidPhases_var1", Value = "1" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var2", Value = "V" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var3", Value = "NO" }, 
						}
					}, 
					new CxvMultiMapOption { Display="Liquid-Only", DisplayResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Display_Liquid_Only", Value = "cboValidPhases_MultiMapOption_2", Prompt="Only a single liquid phase exists.", PromptResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Prompt_Only_a_single_liquid_phase_exists_", Values = { 
							new CxvMultiMapValue { Variable = "cboValidPhases_var1", Value = "1" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var2", Value = "L" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var3", Value = "NO" }, 
						}
					}, 
					new CxvMultiMapOption { Display="Solid-Only", DisplayResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Display_Solid_Only", Value = "cboValidPhases_MultiMapOption_3", Prompt="Only pure salts (electrolytes) or solids exist.", PromptResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Prompt_Only_pure_salts__electrolytes__or_solids", Values = { 
							new CxvMultiMapValue { Variable = "cboValidPhases_var1", Value = "1" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var2", Value = "S" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var3", Value = "NO" }, 
						}
					}, 
					new CxvMultiMapOption { Display="Vapor-Liquid", DisplayResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Display_Vapor_Liquid", Value = "cboValidPhases_MultiMapOption_4", Prompt="2 phases (vapor and liquid) are considered in phase equilibrium calculations.", PromptResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Prompt_2_phases__vapor_and_liquid__are_consider", Values = { 
							new CxvMultiMapValue { Variable = "cboValidPhases_var1", Value = "2" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var2", Value = "V" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var3", Value = "NO" }, 
						}
					}, 
					new CxvMultiMapOption { Display="Vapor-Liquid-Liquid", DisplayResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Display_Vapor_Liquid_Liquid", Value = "cboValidPhases_MultiMapOption_5", Prompt="3 phases (vapor and two liquid phases) are considered in phase equilibrium calculations.", PromptResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Prompt_3_phases__vapor_and_two_liquid_phases__a", Values = { 
							new CxvMultiMapValue { Variable = "cboValidPhases_var1", Value = "3" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var2", Value = "V" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var3", Value = "NO" }, 
						}
					}, 
					new CxvMultiMapOption { Display="Liquid-Freewater", DisplayResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Display_Liquid_Freewater", Value = "cboValidPhases_MultiMapOption_6", Prompt="2 liquid phases (organic and pure water) are considered in phase equilibrium calculations.", PromptResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Prompt_2_liquid_phases__organic_and_pure_water_", Values = { 
							new CxvMultiMapValue { Variable = "cboValidPhases_var1", Value = "1" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var2", Value = "L" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var3", Value = "YES" }, 
						}
					}, 
					new CxvMultiMapOption { Display="Vapor-Liquid-Freewater", DisplayResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Display_Vapor_Liquid_Freewater", Value = "cboValidPhases_MultiMapOption_7", Prompt="3 phases (vapor, organic, and pure water) are considered in phase equilibrium calculations.", PromptResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Prompt_3_phases__vapor__organic__and_pure_water", Values = { 
							new CxvMultiMapValue { Variable = "cboValidPhases_var1", Value = "2" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var2", Value = "V" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var3", Value = "YES" }, 
						}
					}, 
					new CxvMultiMapOption { Display="Liquid-Dirtywater", DisplayResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Display_Liquid_Dirtywater", Value = "cboValidPhases_MultiMapOption_8", Prompt="2 liquid phases (organic and dirty water) are considered in phase equilibrium calculations.", PromptResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Prompt_2_liquid_phases__organic_and_dirty_water", Values = { 
							new CxvMultiMapValue { Variable = "cboValidPhases_var1", Value = "1" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var2", Value = "L" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var3", Value = "DIRTY" }, 
						}
					}, 
					new CxvMultiMapOption { Display="Vapor-Liquid-Dirtywater", DisplayResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Display_Vapor_Liquid_Dirtywater", Value = "cboValidPhases_MultiMapOption_9", Prompt="3 phases (vapor, organic, and dirty water) are considered in phase equilibrium calculations.", PromptResourceKey = "MMMaterial_Input_Flasho_ViewModel__CxvMultiMapOption_Prompt_3_phases__vapor__organic__and_dirty_wate", Values = { 
							new CxvMultiMapValue { Variable = "cboValidPhases_var1", Value = "2" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var2", Value = "V" }, 
							new CxvMultiMapValue { Variable = "cboValidPhases_var3", Value = "DIRTY" }, 
						}
					}, 
				}, 
				IsEnabledCondition = new CxvLogicalTest { DataPath = "@main.CC Nodes.NOFL.MIXED" }
			});
			// Gated by the same NOFL logical test as the tolerance and valid-phases declarations.
			spnMaxit_var1_Property = CxvPropertyDeclaration.Register("spnMaxit_var1", typeof(MMMaterial_Input_Flasho_ViewModel), new CxvVariableProperty { DataPath = "@main.Input.MAXIT.MIXED", IsEnabledCondition = new CxvLogicalTest { DataPath = "@main.CC Nodes.NOFL.MIXED" } });

		}
	}
}
