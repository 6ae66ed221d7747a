/*
 * Hosts a tab page whose view model type is set to MMWork_Result_Work_ViewModel before
 * InitializeComponent loads the markup content.
 */
namespace BelneLia.LanroVex.MMForms.Streams.Work
{
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using BelneLia.LanroVex.MMControls;

    [ProgId("MMWork.MMWork_Result_Work")]
    public partial class MMWork_Result_Work : MMTabPage
    {
        public MMWork_Result_Work()
        {
            ViewModelType = typeof(MMWork_Result_Work_ViewModel);
            InitializeComponent();
        }
    }
}
