/*
 * Code-behind for the MMWork_Input tab template, registered under its ProgId. The constructor
 * names MMWork_Input_ViewModel as the view model type, then loads the XAML through
 * InitializeComponent.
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
    /// Interaction logic for MMWork_Input.xaml
    /// </summary>
    [System.Runtime.InteropServices.ProgId("MMWork.MMWork_Input")]
    public partial class MMWork_Input : MMTabTemplate
    {
        public MMWork_Input()
        {
            this.ViewModelType = typeof(BelneLia.LanroVex.MMForms.Streams.Work.MMWork_Input_ViewModel);
            InitializeComponent();
        }
    }
}
