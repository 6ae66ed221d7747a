namespace BelneLia.LanroVex.MMForms.Streams.Material {
    using BelneLia.LanroVex.MMControls;
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// MMMaterial_Result_Materi
    /// </summary>
    public partial class MMMaterial_Result_Materi : BelneLia.LanroVex.MMControls.MMTabPage, System.Windows.Markup.IComponentConnector {
        
        internal BelneLia.LanroVex.MMControls.MMLabel cboDisplay_label;
        
        internal BelneLia.LanroVex.MMControls.MMComboEdit cboDisplay;
        
        internal BelneLia.LanroVex.MMControls.MMLabel cboFormat_label;
        
        internal BelneLia.LanroVex.MMControls.MMComboEdit cboFormat;
        
        internal BelneLia.LanroVex.MMControls.MMCmdButton cbtStreamTable;
        
        internal BelneLia.LanroVex.MMControls.MMScrollAreaMS grdStreams;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/BelneLia.LanroVex.MMForms.Streams;component/material/mmmaterial_result_materi.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\MMForms_Streams\material\MMMaterial_Result_Materi.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                this.cboDisplay_label = ((BelneLia.LanroVex.MMControls.MMLabel)(target));
                return;
            case 2:
                this.cboDisplay = ((BelneLia.LanroVex.MMControls.MMComboEdit)(target));
                return;
            case 3:
                this.cboFormat_label = ((BelneLia.LanroVex.MMControls.MMLabel)(target));
                return;
            case 4:
                this.cboFormat = ((BelneLia.LanroVex.MMControls.MMComboEdit)(target));
                return;
            case 5:
                this.cbtStreamTable = ((BelneLia.LanroVex.MMControls.MMCmdButton)(target));
                return;
            case 6:
                this.grdStreams = ((BelneLia.LanroVex.MMControls.MMScrollAreaMS)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}
