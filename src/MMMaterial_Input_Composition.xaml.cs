using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.MMForms.Streams.Material;

namespace BelneLia.LanroVex.MMForms.Streams
{
    /// <summary>
    /// Composition tab of the stream state dialog: composition grid, basis and total. The dialog
    /// sets its ViewModelType.
    /// </summary>
    public partial class MMMaterial_Input_Composition : MMTabPage
    {
        public MMMaterial_Input_Composition()
        {
            InitializeComponent();
        }
    }
}

namespace BelneLia.LanroVex.MMForms.Streams.ViewModels
{
    /// <summary>
    /// The composition part of the stream specification, declared in
    /// MMMaterial_Input_Specif_ViewModel.
    /// </summary>
    public class MMMaterial_Input_Composition_ViewModel : MMMaterial_Input_Specif_ViewModel
    {
    }
}
