/*
 * Code-behind for the MMWork_Input_Specif tab page, registered under its ProgId. The constructor
 * names MMWork_Input_Specif_ViewModel as its view model type before InitializeComponent loads the
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using BelneLia.LanroVex.MMControls;
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using Microsoft.Practices.Unity;
using BelneLia.LanroVex.Localization;

namespace BelneLia.LanroVex.MMForms.Streams.Work
{
    /// <summary>
    /// Interaction logic for MMWork_Input_Specif.xaml
    /// </summary>
    [System.Runtime.InteropServices.ProgId("MMWork.MMWork_Input_Specif")]
    public partial class MMWork_Input_Specif : MMTabPage
    {
        public MMWork_Input_Specif()
        {
            this.ViewModelType = typeof(BelneLia.LanroVex.MMForms.Streams.Work.MMWork_Input_Specif_ViewModel);
            InitializeComponent();
        }
    }
}
