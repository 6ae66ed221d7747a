namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using BelneLia.LanroVex.MMControls;
    using BelneLia.AspenCxs.CxsViewModel;

    /// <summary>
    /// Interaction logic for MMMaterial_Input_ConvSol.xaml
    /// </summary>
    [ProgId("MMMaterial.MMMaterial_Input_ConvSol")]
    public partial class MMMaterial_Input_ConvSol : MMTabPage
    {
        public MMMaterial_Input_ConvSol()
            : base()
        {
            // ViewModelType is set before InitializeComponent so the base page knows which view
            // model to create for the controls being built.
            this.ViewModelType = typeof(MMMaterial_Input_ConvSol_ViewModel);
            this.InitializeComponent();
            // PSDScr is created by InitializeComponent, so this subscription must come after that
            // call or PSDScr is still null.
            this.PSDScr.SizeChanged += this.PSDScr_SizeChanged;
        }

        /// <summary>
        /// Handles the SizeChanged event of the PSDScr control.
        /// </summary>
        /// <param name="sender">
        /// Source of event.
        /// </param>
        /// <param name="e">
        /// Arguments for event.
        /// </param>
        private void PSDScr_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Resizing the PSD scroll area changes the space its children get, so their inner
            // borders are recomputed on every size change, including the first layout.
            this.UpdateChildInnerBorder();
        }
    }

    /// <summary>
    /// Class declaration for Material_Input_Costing
    /// </summary>
    public class MMMaterial_Input_Costing_ViewModel : MMTabPageViewModel
    {
        #region VIEWMODEL VARIABLES

        /// <summary>
        /// Property MMLBUText1_var1
        /// </summary>
        public static readonly CxvPropertyDeclaration MMLBUText1_var1_Property = CxvPropertyDeclaration.Register("MMLBUText1_var1", typeof(MMMaterial_Input_Costing_ViewModel), new CxvVariableProperty() { DataPath = "@main.Input.PRICE" });

        #endregion VIEWMODEL VARIABLES

        #region VIEWMODEL PROPERTIES

        /// <summary>
        /// This property handles the loading/updating of data variables for the MMLBUText1_var1 control
        /// </summary>
        public object MMLBUText1_var1
        {
            // The value is read from the "@main.Input.PRICE" data path registered on
            // MMLBUText1_var1_Property; there is no setter here.
            get { return this.GetValue(MMLBUText1_var1_Property); }
        }

        #endregion VIEWMODEL PROPERTIES

        #region VIEWMODEL FUNCTIONS

        /// <summary>
        /// Initializes a new instance of the Material_Input_Costing_ViewModel class.
        /// </summary>
        public MMMaterial_Input_Costing_ViewModel()
        {
        }

        #endregion VIEWMODEL FUNCTIONS
    }

    /// <summary>
    /// Interaction logic for MMMaterial_Input_Costing.xaml
    /// </summary>
    [ProgId("MMMaterial.MMMaterial_Input_Costing")]
    public partial class MMMaterial_Input_Costing : MMTabPage
    {
        #region VIEW FUNCTIONS

        /// <summary>
        /// Initializes a new instance of the MMMaterial_Input_Costing class.
        /// </summary>
        public MMMaterial_Input_Costing()
            : base()
        {
            // Same order as the other page: the view model type is fixed before the XAML controls
            // are created.
            this.ViewModelType = typeof(MMMaterial_Input_Costing_ViewModel);
            this.InitializeComponent();
        }

        #endregion VIEW FUNCTIONS
    }
}
