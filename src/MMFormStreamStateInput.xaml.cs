using System.Windows;

namespace BelneLia.LanroVex.MMForms.Streams
{
    /// <summary>
    /// Dialog for a stream's state and composition. Its tab pages build their view models from
    /// the view model the host sets as its DataContext.
    /// </summary>
    public partial class FormStreamState : Window
    {
        public FormStreamState()
        {
            InitializeComponent();
        }
    }
}
