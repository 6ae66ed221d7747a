namespace BelneLia.LanroVex.MMForms.Streams.Material {
    using BelneLia.LanroVex.MMControls;
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// MMMaterial_Result
    /// </summary>
    public partial class MMMaterial_Result : BelneLia.LanroVex.MMControls.MMTabTemplate, BelneLia.LanroVex.MMControls.IStreamResultsTabTemplate, System.Windows.Markup.IComponentConnector {
        
        internal BelneLia.LanroVex.MMControls.MMTabStrip MMSSTab1;
        
        internal BelneLia.LanroVex.MMControls.MMTabItem tab1;
        
        internal BelneLia.LanroVex.MMControls.MMTabItem tab2;
        
        internal BelneLia.LanroVex.MMControls.MMTabItem tab3;
        
        internal BelneLia.LanroVex.MMControls.MMTabItem tab4;
        
        internal BelneLia.LanroVex.MMControls.MMTabItem tab5;
        
        internal BelneLia.LanroVex.MMControls.MMTabItem tabBatch;
        
        internal BelneLia.LanroVex.MMControls.MMTabItem tabStatus;
        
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
            System.Uri resourceLocater = new System.Uri("/BelneLia.LanroVex.MMForms.Streams;component/material/mmmaterial_result.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\MMForms_Streams\material\MMMaterial_Result.xaml"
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
                this.MMSSTab1 = ((BelneLia.LanroVex.MMControls.MMTabStrip)(target));
                return;
            case 2:
                this.tab1 = ((BelneLia.LanroVex.MMControls.MMTabItem)(target));
                return;
            case 3:
                this.tab2 = ((BelneLia.LanroVex.MMControls.MMTabItem)(target));
                return;
            case 4:
                this.tab3 = ((BelneLia.LanroVex.MMControls.MMTabItem)(target));
                return;
            case 5:
                this.tab4 = ((BelneLia.LanroVex.MMControls.MMTabItem)(target));
                return;
            case 6:
                this.tab5 = ((BelneLia.LanroVex.MMControls.MMTabItem)(target));
                return;
            case 7:
                this.tabBatch = ((BelneLia.LanroVex.MMControls.MMTabItem)(target));
                return;
            case 8:
                this.tabStatus = ((BelneLia.LanroVex.MMControls.MMTabItem)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}
