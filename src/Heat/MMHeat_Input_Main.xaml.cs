using System.Windows;
using AspEngLocalization;
using System.Windows.Controls;
using BelneLia.LanroVex.MMControls;
using BelneLia.Resources;
using BelneLia.LanroVex.MMUtilities;
using BelneLia.WpfControls.Engineering;
using BelneLia.AspenCxs.CxsViewModel;
using System.Runtime.InteropServices;

namespace BelneLia.LanroVex.MMForms.Streams.Heat
{
   /// <summary>
   /// View model for the heat stream input form; each static declaration below binds one named
   /// value on the data node so the form and its tabs can read it as a property.
   /// </summary>
   public class MMHeat_Input_ViewModel : MMTabPageViewModel
   {

      public MMHeat_Input_ViewModel() : base()
      {
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxparameterproperty NPOINT.
      /// It is used to register a parameter with the CxvUserControl and, on CxvUserControl unload, remove the parameter from the control.
      /// This is registered so that NPOINT can be treated as a property by the code, even though it is really just a parameter on the CXS PUI node.
      /// </summary>
      public static readonly CxvPropertyDeclaration NPOINT_Property = CxvPropertyDeclaration.Register("NPOINT", typeof(MMHeat_Input_ViewModel), new CxvParameterProperty
      {
         Parameter = "NPOINT",
      });
      /// <summary>
      /// NPOINT is declared as a parameter rather than a variable, so it carries no data path and
      /// is looked up by name on the node.
      /// </summary>
      public object NPOINT
      {
         // Read-only: the value comes from the registered parameter, so there is no setter and
         // this form never writes NPOINT through the view model.
         get { return GetValue(NPOINT_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvariableproperty SPECCOMP.
      /// It is used to register a variable with the CxvUserControl and, on CxvUserControl unload, remove the variable from the control.
      /// This is registered so that SPECCOMP can be treated as a property by the code, even though it is really just a variable on the CXS PUI node.
      /// </summary>
      public static readonly CxvPropertyDeclaration SPECCOMP_Property = CxvPropertyDeclaration.Register("SPECCOMP", typeof(MMHeat_Input_ViewModel), new CxvVariableProperty
      {
         DataPath = "@main.CC Nodes.MN1",
      });
      public object SPECCOMP
      {
         get { return GetValue(SPECCOMP_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvariableproperty LOADL.
      /// It is used to register a variable with the CxvUserControl and, on CxvUserControl unload, remove the variable from the control.
      /// This is registered so that LOADL can be treated as a property by the code, even though it is really just a variable on the CXS PUI node.
      /// </summary>
      public static readonly CxvPropertyDeclaration LOADL_Property = CxvPropertyDeclaration.Register("LOADL", typeof(MMHeat_Input_ViewModel), new CxvVariableProperty
      {
         DataPath = "@main.CC Nodes.LOADL",
      });
      public object LOADL
      {
         get { return GetValue(LOADL_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvariableproperty ENTNPOINT.
      /// It is used to register a variable with the CxvUserControl and, on CxvUserControl unload, remove the variable from the control.
      /// This is registered so that ENTNPOINT can be treated as a property by the code, even though it is really just a variable on the CXS PUI node.
      /// </summary>
      public static readonly CxvPropertyDeclaration ENTNPOINT_Property = CxvPropertyDeclaration.Register("ENTNPOINT", typeof(MMHeat_Input_ViewModel), new CxvVariableProperty
      {
         DataPath = "@main.CC Nodes.ENTNPOINT",
      });
      public object ENTNPOINT
      {
         get { return GetValue(ENTNPOINT_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvariableproperty ENTVEC.
      /// It is used to register a variable with the CxvUserControl and, on CxvUserControl unload, remove the variable from the control.
      /// This is registered so that ENTVEC can be treated as a property by the code, even though it is really just a variable on the CXS PUI node.
      /// </summary>
      public static readonly CxvPropertyDeclaration ENTVEC_Property = CxvPropertyDeclaration.Register("ENTVEC", typeof(MMHeat_Input_ViewModel), new CxvVariableProperty
      {
         DataPath = "@main.CC Nodes.ENTVEC",
      });
      public object ENTVEC
      {
         get { return GetValue(ENTVEC_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvariableproperty LOAD.
      /// It is used to register a variable with the CxvUserControl and, on CxvUserControl unload, remove the variable from the control.
      /// This is registered so that LOAD can be treated as a property by the code, even though it is really just a variable on the CXS PUI node.
      /// </summary>
      public static readonly CxvPropertyDeclaration LOAD_Property = CxvPropertyDeclaration.Register("LOAD", typeof(MMHeat_Input_ViewModel), new CxvVariableProperty
      {
         DataPath = "@main.CC Nodes.LOAD",
      });
      public object LOAD
      {
         get { return GetValue(LOAD_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvariableproperty ENTOPT.
      /// It is used to register a variable with the CxvUserControl and, on CxvUserControl unload, remove the variable from the control.
      /// This is registered so that ENTOPT can be treated as a property by the code, even though it is really just a variable on the CXS PUI node.
      /// </summary>
      public static readonly CxvPropertyDeclaration ENTOPT_Property = CxvPropertyDeclaration.Register("ENTOPT", typeof(MMHeat_Input_ViewModel), new CxvVariableProperty
      {
         DataPath = "@main.CC Nodes.ENTOPT",
      });
      public object ENTOPT
      {
         get { return GetValue(ENTOPT_Property); }
      }


      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxtabitemproperty tab0.
      /// It is used to register a tabitem resource with the CxvTabControl and MMTabStrip.  
      /// Corresponding tabitems are also registered.
      /// This registration is necessary so that the control's status will update the tabstrip's status when the completion variables change.
      /// </summary>
      public static readonly CxvPropertyDeclaration tab0_var_Property = CxvPropertyDeclaration.Register("tab0_var", typeof(MMHeat_Input_ViewModel), new CxvTabItemProperty
      {
         CompleteDataPaths = { "@SPECCOMP", },
      });
      /// <summary>
      /// Tab status depends on the "@"-prefixed names matching the registered property names
      /// exactly; tab0 is complete only through SPECCOMP.
      /// </summary>
      public object tab0_var
      {
         get { return GetValue(tab0_var_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxtabitemproperty tab1.
      /// It is used to register a tabitem resource with the CxvTabControl and MMTabStrip.  
      /// Corresponding tabitems are also registered.
      /// This registration is necessary so that the control's status will update the tabstrip's status when the completion variables change.
      /// </summary>
      public static readonly CxvPropertyDeclaration tab1_var_Property = CxvPropertyDeclaration.Register("tab1_var", typeof(MMHeat_Input_ViewModel), new CxvTabItemProperty
      {
         CompleteDataPaths = { "@LOAD", },
         AccessibleDataPaths = { "@LOADL", },
         EnteredDataPaths = { "@ENTNPOINT", "@ENTVEC", },
      });
      /// <summary>
      /// Tab1 combines three checks: LOAD decides completion, LOADL decides whether the tab is
      /// accessible, and ENTNPOINT or ENTVEC mark it as entered.
      /// </summary>
      public object tab1_var
      {
         get { return GetValue(tab1_var_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxtabitemproperty tab2.
      /// It is used to register a tabitem resource with the CxvTabControl and MMTabStrip.  
      /// Corresponding tabitems are also registered.
      /// This registration is necessary so that the control's status will update the tabstrip's status when the completion variables change.
      /// </summary>
      public static readonly CxvPropertyDeclaration tab2_var_Property = CxvPropertyDeclaration.Register("tab2_var", typeof(MMHeat_Input_ViewModel), new CxvTabItemProperty
      {
         EnteredDataPaths = { "@ENTOPT", },
      });
      /// <summary>
      /// Tab2 has no completion path, only ENTOPT as an entered path, so its status can show entry
      /// but never completion from this declaration.
      /// </summary>
      public object tab2_var
      {
         get { return GetValue(tab2_var_Property); }
      }

   }

   /// <summary>
   /// This is the CxvUserControl for the heat stream input form.
   /// </summary>
   [ProgId("MMHeat.MMHeat_Input")]
   public partial class MMHeat_Input : MMTabTemplate
   {
      /// <summary>
      /// The XAML strip also holds tab8, which has no matching tab8_var declaration here, so its
      /// status is not driven by this view model.
      /// </summary>
      public MMHeat_Input() : base()
      {
         // Sets the CxvUserControl viewmodel type to the MMHeat_Input_ViewModel above.
         ViewModelType = typeof(MMHeat_Input_ViewModel);
         // ViewModelType is assigned before InitializeComponent so the base template knows which
         // view model to build when the markup loads.
         InitializeComponent();
      }
   }
}
