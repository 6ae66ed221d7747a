/*
 * Defines two WPF tab pages and the view model that backs the second one.
 * MMMaterial_Eoopti_Model_ViewModel registers properties that tie its controls to data paths under
 * @main.Input. It also exposes a command that asks for another form to be displayed by ProgId.
 * That ProgId, "MMMaterial.MMMaterial_AddOpt", is the one given to the first page class in this
 * file. Each page names its view model type before it loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.MMControls.CompositeEvents;
using Microsoft.Practices;
using Microsoft.Practices.Unity;
using System.Runtime.InteropServices;
using System.Windows.Markup;
using System.Runtime.CompilerServices;
using BelneLia.LanroVex.Localization;
using BelneLia.WpfControls.Engineering.Core;

namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    /// <summary>
    /// Interaction logic for MMMaterial_AddOpt.xaml
    /// </summary>
    [ProgId("MMMaterial.MMMaterial_AddOpt")]
    public partial class MMMaterial_AddOpt : MMTabPage
    {
        
        public MMMaterial_AddOpt()
        {
            // The view model type is assigned before InitializeComponent loads the XAML.
            ViewModelType = typeof (MMMaterial_AddOpt_ViewModel);
            InitializeComponent();
        }

    }

    public class MMMaterial_Eoopti_Model_ViewModel : MMTabPageViewModel
    {
        
        /// <summary>
        /// Stays null until cmdAddOpt_Command is first read, and is reused after that.
        /// </summary>
        private ICommand _cmdAddOpt_Command;
                
        /// <summary>
        /// The group box's disabled prompt text is taken from the localized resources.
        /// </summary>
        public static readonly CxvPropertyDeclaration MMFrame1_state_Property = CxvPropertyDeclaration.Register("MMFrame1_state", typeof(MMMaterial_Eoopti_Model_ViewModel), new CxvGroupBoxProperty{DisabledPrompt = Localization.WpfFormsResources.MMMaterial_Eoopti_Model_Prompt1});
        
        public static readonly CxvPropertyDeclaration MMComboBox6_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox6_MultiMap", typeof(MMMaterial_Eoopti_Model_ViewModel), new CxvMultiMapProperty { Variables = { new CxvMultiMapVariable { Name = "MMComboBox6_var1", DataPath = "@main.Input.AUTO_COMPS"} }, Options = { new CxvMultiMapOption { Display = "Always", DisplayResourceKey = @"MMMaterial_Eoopti_Model_ViewModel__CxvMultiMapOption_Display_Always", PromptResourceKey = @"MMMaterial_Eoopti_Model_ViewModel__CxvMultiMapOption_Display_Always_Prompt", Value = @"MMComboBox6_MultiMapOption_1", Values = { new CxvMultiMapValue { Variable = "MMComboBox6_var1", Value = @"ALWAYS"} }}, new CxvMultiMapOption { Display = "No model comps", DisplayResourceKey = @"MMMaterial_Eoopti_Model_ViewModel__CxvMultiMapOption_Display_No_model_comps", PromptResourceKey = @"MMMaterial_Eoopti_Model_ViewModel__CxvMultiMapOption_Display_No_model_comps_Prompt", Value = @"MMComboBox6_MultiMapOption_2", Values = { new CxvMultiMapValue { Variable = "MMComboBox6_var1", Value = @"IF-NO-COMPS"} }}, new CxvMultiMapOption { Display = "Never", DisplayResourceKey = @"MMMaterial_Eoopti_Model_ViewModel__CxvMultiMapOption_Display_Never", PromptResourceKey = @"MMMaterial_Eoopti_Model_ViewModel__CxvMultiMapOption_Display_Never_Prompt", Value = @"MMComboBox6_MultiMapOption_3", Values = { new CxvMultiMapValue { Variable = "MMComboBox6_var1", Value = @"NEVER"} }}, } });
        
        /// <summary>
        /// Bound to the AUTO_COMPS_T path, which sits next to the AUTO_COMPS path used by the combo
        /// box above.
        /// </summary>
        public static readonly CxvPropertyDeclaration MMLBUText10_var1_Property = CxvPropertyDeclaration.Register("MMLBUText10_var1", typeof(MMMaterial_Eoopti_Model_ViewModel), new CxvVariableProperty{DataPath = @"@main.Input.AUTO_COMPS_T"});
        
        /// <summary>
        /// The EO_COMPS value is exposed as a character-typed variable.
        /// </summary>
        public static readonly CxvPropertyDeclaration MMComboBox1_var1_Property = CxvPropertyDeclaration.Register("MMComboBox1_var1", typeof(MMMaterial_Eoopti_Model_ViewModel), new CxvVariableProperty{ExposeAs = CxvVariableTypeCode.Character, DataPath = @"@main.Input.EO_COMPS"});
        public ICommand cmdAddOpt_Command
        {
            get
            {
                // The command is created on the first read, so later reads return that same
                // instance.
                _cmdAddOpt_Command = _cmdAddOpt_Command ?? new CxvDelegateCommand<object>(cmdAddOpt_CommandExecute);
                return _cmdAddOpt_Command;
            }
        }
            
        /// <summary>
        /// This and the next three properties are read-only and have no setters. Each one reads its
        /// value through GetValue from the matching registered declaration.
        /// </summary>
        public object MMFrame1_state
        {
            get
            {
                return GetValue(MMFrame1_state_Property);
            }
        }
            
        public object MMComboBox6_MultiMap
        {
            get
            {
                return GetValue(MMComboBox6_MultiMap_Property);
            }
        }
            
        public object MMLBUText10_var1
        {
            get
            {
                return GetValue(MMLBUText10_var1_Property);
            }
        }
            
        public object MMComboBox1_var1
        {
            get
            {
                return GetValue(MMComboBox1_var1_Property);
            }
        }
        
        /// <summary>
        /// The parameter is ignored. The method fills in a DisplayFormEventArgs and hands it to
        /// DisplayForm.
        /// </summary>
        private void cmdAddOpt_CommandExecute(object parameter)
        {
            DisplayFormEventArgs args = new DisplayFormEventArgs();
    		// This ProgId is the same as the ProgId attribute on MMMaterial_AddOpt above, so that
    		// page is the form being requested.
    		args.FormProgId = @"MMMaterial.MMMaterial_AddOpt";
			args.LegacyFlags = 0;
            args.HelpId = 177;
            args.HelpFile = @"Common.hlp";
            args.ShowPrompts = true;
            // Passes a single data path for the form to complete.
            args.CompleteDataPaths = new[] { @"@main.CC Nodes.L2CP2" };
            // The form's short name comes from the localized resources.
            args.ShortName = Localization.WpfFormsResources.MMMaterial_Eoopti_Model_Display1;
            DisplayForm(args);
        }
    }

    /// <summary>
    /// Interaction logic for MMMaterial_Eoopti_Model.xaml
    /// </summary>
    [ProgId("MMMaterial.MMMaterial_Eoopti_Model")]
    public partial class MMMaterial_Eoopti_Model : MMTabPage
    {
        
        public MMMaterial_Eoopti_Model()
        {
            // Uses the same order as the first page: the view model type is set, then the XAML is
            // loaded.
            ViewModelType = typeof (MMMaterial_Eoopti_Model_ViewModel);
            InitializeComponent();
        }
    }
}
