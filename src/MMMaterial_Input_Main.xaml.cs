using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.MMForms.Streams.Material;

namespace BelneLia.LanroVex.MMForms.Streams
{
    /// <summary>
    /// Main tab of the stream state dialog: state specifications, total flow and solvent. The
    /// dialog sets its ViewModelType.
    /// </summary>
    public partial class MMMaterial_Input_Main : MMTabPage
    {
        public MMMaterial_Input_Main()
        {
            InitializeComponent();
        }
    }
}

namespace BelneLia.LanroVex.MMForms.Streams.ViewModels
{
    /// <summary>
    /// The state part of the stream specification, declared in MMMaterial_Input_Specif_ViewModel.
    /// </summary>
    public class MMMaterial_Input_Main_ViewModel : MMMaterial_Input_Specif_ViewModel
    {
    }
}
