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
   /// View model for the EO options page; each combobox maps its list items to one solver input
   /// through a multimap.
   /// </summary>
   public class MMHeat_Input_Eoopti_ViewModel : MMTabPageViewModel
   {
      /// <summary>
      /// The multimap declarations are registered in the static constructor instead of field
      /// initializers, and the readonly fields below are assigned here, so every declaration exists
      /// before any instance reads them.
      /// </summary>
      static MMHeat_Input_Eoopti_ViewModel()
      {
         /// <summary>
         /// This is the CxvPropertyDeclaration for the MMComboBox2 combobox.
         /// It is used to provide a multievaluating mapping from combobox listitem to somevectors.
         /// Each listitem is assigned a 'resourceKey' and 'item' attribute to localize and identify it, respectively.
         /// </summary>
         MMComboBox2_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox2_MultiMap", typeof(MMHeat_Input_Eoopti_ViewModel), new CxvMultiMapProperty
         {
            Variables = 
            {
               new CxvMultiMapVariable{ Name="MMComboBox2_var1",DataPath="@main.Input.SOLVE_METHOD"},
            },
            Options = 
            {
               new CxvMultiMapOption
               {
                  // Each option pairs display text with a resource key for localization, a Value
                  // that identifies the list item, and the string written to SOLVE_METHOD;
                  // choosing this item writes OPEN-PERT-IN.
                  Display = "Open; on failure use Perturbation with information messages",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Open__on_failure_use_Perturbation_with_info",
                  Value = "MMComboBox2_MultiMapOption_1",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox2_var1",Value="OPEN-PERT-IN", },
                  },
               },
               new CxvMultiMapOption
               {
                  Display = "Open; on failure use Perturbation with warning messages",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Open__on_failure_use_Perturbation_with_warn",
                  Value = "MMComboBox2_MultiMapOption_2",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox2_var1",Value="OPEN-PERT-WA", },
                  },
               },
               new CxvMultiMapOption
               {
                  Display = "Open; on failure stop with error messages",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Open__on_failure_stop_with_error_messages",
                  Value = "MMComboBox2_MultiMapOption_3",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox2_var1",Value="OPEN-NOPERT", },
                  },
               },
               new CxvMultiMapOption
               {
                  Display = "Closed; use Perturbation layer around closed model",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Closed__use_Perturbation_layer_around_close",
                  Value = "MMComboBox2_MultiMapOption_4",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox2_var1",Value="PERTURBATION", },
                  },
               },
               new CxvMultiMapOption
               {
                  Display = "Neither; ignore block during EO solution",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Neither__ignore_block_during_EO_solution",
                  Value = "MMComboBox2_MultiMapOption_5",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox2_var1",Value="DO-NOT-CREAT", },
                  },
               },
            },
         });
         /// <summary>
         /// This is the CxvPropertyDeclaration for the MMComboBox1 combobox.
         /// It is used to provide a multievaluating mapping from combobox listitem to somevectors.
         /// Each listitem is assigned a 'resourceKey' and 'item' attribute to localize and identify it, respectively.
         /// </summary>
         MMComboBox1_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox1_MultiMap", typeof(MMHeat_Input_Eoopti_ViewModel), new CxvMultiMapProperty
         {
            Variables = 
            {
               new CxvMultiMapVariable{ Name="MMComboBox1_var1",DataPath="@main.Input.DERIV_METHOD"},
            },
            Options = 
            {
               new CxvMultiMapOption
               {
                  // DERIV_METHOD accepts the four strings listed here; the Value identifiers
                  // follow the pattern MMComboBox1_MultiMapOption_n and should stay unique within
                  // this map.
                  Display = "Analytical",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Analytical",
                  Value = "MMComboBox1_MultiMapOption_1",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox1_var1",Value="ANALYTICAL", },
                  },
               },
               new CxvMultiMapOption
               {
                  Display = "Numerical",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Numerical",
                  Value = "MMComboBox1_MultiMapOption_2",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox1_var1",Value="NUMERICAL", },
                  },
               },
               new CxvMultiMapOption
               {
                  Display = "Update (Analytical)",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Update__Analytical_",
                  Value = "MMComboBox1_MultiMapOption_3",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox1_var1",Value="UPDATE-ANALY", },
                  },
               },
               new CxvMultiMapOption
               {
                  Display = "Update (Numerical)",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Update__Numerical_",
                  Value = "MMComboBox1_MultiMapOption_4",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox1_var1",Value="UPDATE-NUMER", },
                  },
               },
            },
         });
         /// <summary>
         /// This is the CxvPropertyDeclaration for the MMComboBox9 combobox.
         /// It is used to provide a multievaluating mapping from combobox listitem to somevectors.
         /// Each listitem is assigned a 'resourceKey' and 'item' attribute to localize and identify it, respectively.
         /// </summary>
         MMComboBox9_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox9_MultiMap", typeof(MMHeat_Input_Eoopti_ViewModel), new CxvMultiMapProperty
         {
            Variables = 
            {
               new CxvMultiMapVariable{ Name="MMComboBox9_var1",DataPath="@main.Input.PASS_THROUGH"},
            },
            Options = 
            {
               new CxvMultiMapOption
               {
                  // PASS_THROUGH takes YES or NO; the resource keys here have no suffix, while the
                  // identical Yes/No items for MMComboBox11 use the _1 suffix so the two keys do
                  // not collide.
                  Display = "Yes",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Yes",
                  Value = "MMComboBox9_MultiMapOption_1",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox9_var1",Value="YES", },
                  },
               },
               new CxvMultiMapOption
               {
                  Display = "No",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_No",
                  Value = "MMComboBox9_MultiMapOption_2",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox9_var1",Value="NO", },
                  },
               },
            },
         });
         /// <summary>
         /// This is the CxvPropertyDeclaration for the MMComboBox11 combobox.
         /// It is used to provide a multievaluating mapping from combobox listitem to somevectors.
         /// Each listitem is assigned a 'resourceKey' and 'item' attribute to localize and identify it, respectively.
         /// </summary>
         MMComboBox11_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox11_MultiMap", typeof(MMHeat_Input_Eoopti_ViewModel), new CxvMultiMapProperty
         {
            Variables = 
            {
               new CxvMultiMapVariable{ Name="MMComboBox11_var1",DataPath="@main.Input.ALWAYS_INST"},
            },
            Options = 
            {
               new CxvMultiMapOption
               {
                  // ALWAYS_INST reuses the Yes/No text, but its resource keys end in _1 to keep
                  // them distinct from the MMComboBox9 keys.
                  Display = "Yes",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_Yes_1",
                  Value = "MMComboBox11_MultiMapOption_1",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox11_var1",Value="YES", },
                  },
               },
               new CxvMultiMapOption
               {
                  Display = "No",
                  DisplayResourceKey = "MMHeat_Input_Eoopti_ViewModel__CxvMultiMapOption_Display_No_1",
                  Value = "MMComboBox11_MultiMapOption_2",
                  Values = 
                  {
                     new CxvMultiMapValue{ Variable="MMComboBox11_var1",Value="NO", },
                  },
               },
            },
         });
      }
      /// <summary>
      /// Instances need no setup; all declarations are already registered by the static
      /// constructor.
      /// </summary>
      public MMHeat_Input_Eoopti_ViewModel() : base()
      {
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvmultimap MMComboBox2_MultiMap.
      /// </summary>
      public static readonly CxvPropertyDeclaration MMComboBox2_MultiMap_Property;
      /// <summary>
      /// The names MMComboBox2, 1, 9 and 11 match the x:Name of the comboboxes in the XAML grid, so
      /// renaming either side breaks the link.
      /// </summary>
      public object MMComboBox2_MultiMap
      {
         // Read-only wrapper; selection changes are written through the multimap to the solver
         // inputs, not through this getter.
         get { return GetValue(MMComboBox2_MultiMap_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvmultimap MMComboBox1_MultiMap.
      /// </summary>
      public static readonly CxvPropertyDeclaration MMComboBox1_MultiMap_Property;
      public object MMComboBox1_MultiMap
      {
         get { return GetValue(MMComboBox1_MultiMap_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvmultimap MMComboBox9_MultiMap.
      /// </summary>
      public static readonly CxvPropertyDeclaration MMComboBox9_MultiMap_Property;
      public object MMComboBox9_MultiMap
      {
         get { return GetValue(MMComboBox9_MultiMap_Property); }
      }

      /// <summary>
      /// This is the CxvPropertyDeclaration for the cxvmultimap MMComboBox11_MultiMap.
      /// </summary>
      public static readonly CxvPropertyDeclaration MMComboBox11_MultiMap_Property;
      public object MMComboBox11_MultiMap
      {
         get { return GetValue(MMComboBox11_MultiMap_Property); }
      }

   }


   /// <summary>
   /// This is the CxvUserControl for the heat stream EO options form.
   /// </summary>
   [ProgId("MMHeat.MMHeat_Input_Eoopti")]
   public partial class MMHeat_Input_Eoopti : MMTabPage
   {
      /// <summary>
      /// As on the input form, the view model type must be set before InitializeComponent loads the
      /// markup.
      /// </summary>
      public MMHeat_Input_Eoopti() : base()
      {
         // Sets the CxvUserControl viewmodel type to the MMHeat_Input_Eoopti_ViewModel above.
         ViewModelType = typeof(MMHeat_Input_Eoopti_ViewModel);
         InitializeComponent();
      }
   }
}
