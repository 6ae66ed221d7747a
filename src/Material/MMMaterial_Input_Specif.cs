/*
 * Defines a tab page that, when constructed, records its view model type and then calls
 * InitializeComponent for this partial class.
 */
namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    [global::System.Runtime.InteropServices.ProgIdAttribute("MMMaterial.MMMaterial_Input_Specif")]
    public partial class MMMaterial_Input_Specif : BelneLia.LanroVex.MMControls.MMTabPage
    {
        public MMMaterial_Input_Specif()
        {
            ViewModelType = typeof(MMMaterial_Input_Specif_ViewModel);
            this.InitializeComponent();
        }
    }
}
