namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    using System.Windows;
    using System.Windows.Controls;
    using BelneLia.LanroVex.MMControls;
    using BelneLia.AspenCxs.CxsViewModel;
    using BelneLia.LanroVex.Localization;

    /// <summary>
    /// Interaction logic for MMMaterial_Input_MixedPha.xaml
    /// </summary>
    [System.Runtime.InteropServices.ProgId("MMMaterial.MMMaterial_Input_MixedPha")]
    public partial class MMMaterial_Input_MixedPha : MMTabPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MMMaterial_Input_MixedPha" /> class.
        /// </summary>
        public MMMaterial_Input_MixedPha()
        {
            // ViewModelType is set before InitializeComponent, so the view-model type is already
            // known when the XAML bindings under VM are created.
            ViewModelType = typeof(MMMaterial_Input_MixedPha_ViewModel);
            InitializeComponent();
        }
    }
}
