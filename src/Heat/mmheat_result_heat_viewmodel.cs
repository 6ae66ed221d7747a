/*
 * View model for the heat results tab. It exposes three text properties from table rows, a combo
 * multimap that writes ALLSTREAMS or STREAMS to the Display node, and six label strings read from
 * the id of table rows #3 to #8. On the first OnUpdateData it chooses between the regular and
 * batch layouts by whether row #6 has an id. It then creates a data watch on rows #3 to #8, and
 * the watch's ValuesChanged event re-raises change notification for label1 to label6. Unload
 * detaches the handler and releases the watch. The regular and batch grid properties read the same
 * rows.
 */
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.Localization;
using System;
using System.Windows.Interop;
using Microsoft.Practices.Unity;

namespace BelneLia.LanroVex.MMForms.Streams.Heat
{
	public partial class MMHeat_Result_Heat_ViewModel : MMTabPageViewModel
	{
	
		/// <summary>
		/// The three text properties read rows #3, #5 and #4 in that order. Their names do not
		/// follow the row numbers, so match them by DataPath when editing.
		/// </summary>
		public static readonly CxvPropertyDeclaration txtTableLab_var1_Property = CxvPropertyDeclaration.Register(
			"txtTableLab_var1",
			typeof(MMHeat_Result_Heat_ViewModel),
			new CxvVariableProperty
			{
				ExposeAs = CxvVariableTypeCode.Text,
                DataPath = "@main.Stream Results.Table.#3"
			}
		);
		
		public object txtTableLab_var1
		{
			get { return GetValue(txtTableLab_var1_Property); }
		}

		public static readonly CxvPropertyDeclaration MMTextBox1_var1_Property = CxvPropertyDeclaration.Register(
			"MMTextBox1_var1",
			typeof(MMHeat_Result_Heat_ViewModel),
			new CxvVariableProperty
			{
				ExposeAs = CxvVariableTypeCode.Text,
                DataPath = "@main.Stream Results.Table.#5"
			}
		);
		
		public object MMTextBox1_var1
		{
			get { return GetValue(MMTextBox1_var1_Property); }
		}

		public static readonly CxvPropertyDeclaration MMTextBox3_var1_Property = CxvPropertyDeclaration.Register(
			"MMTextBox3_var1",
			typeof(MMHeat_Result_Heat_ViewModel),
			new CxvVariableProperty
			{
				ExposeAs = CxvVariableTypeCode.Text,
                DataPath = "@main.Stream Results.Table.#4"
			}
		);
		
		public object MMTextBox3_var1
		{
			get { return GetValue(MMTextBox3_var1_Property); }
		}

		/// <summary>
		/// A multimap with one variable and two options. Choosing the first option writes
		/// ALLSTREAMS to the Display node, and choosing the second writes STREAMS. Each option's
		/// Value string only identifies the option, and its Display and Prompt texts also carry
		/// resource keys.
		/// </summary>
		public static readonly CxvPropertyDeclaration cboDisplay_MultiMap_Property = CxvPropertyDeclaration.Register(
			"cboDisplay_MultiMap",
			typeof(MMHeat_Result_Heat_ViewModel),
			new CxvMultiMapProperty
			{
				Variables =
				{
					new CxvMultiMapVariable
					{
						Name = "cboDisplay_var1",
						DataPath = "@main.Stream Results.Display",
					},
				},
				Options =
				{
					new CxvMultiMapOption
					{
						Display = "All streams",
					    DisplayResourceKey = "MMHeat_Result_Heat_ViewModel__CxvMultiMapOption_Display_All_streams",
						Value = "cboDisplay_MultiMapOption_1",
						Prompt = "Display all streams",
					    PromptResourceKey = "MMHeat_Result_Heat_ViewModel__CxvMultiMapOption_Prompt_Display_all_streams",
						Values =
						{
							new CxvMultiMapValue
							{
								// Variable refers by name to cboDisplay_var1, declared in
								// Variables above. The second option uses the same name.
								Variable = "cboDisplay_var1",
								Value = "ALLSTREAMS",
							},
						},
					},

					new CxvMultiMapOption
					{
						Display = "Streams",
					    DisplayResourceKey = "MMHeat_Result_Heat_ViewModel__CxvMultiMapOption_Display_Streams",
						Value = "cboDisplay_MultiMapOption_2",
						Prompt = "Enter desired streams",
					    PromptResourceKey = "MMHeat_Result_Heat_ViewModel__CxvMultiMapOption_Prompt_Enter_desired_streams",
						Values =
						{
							new CxvMultiMapValue
							{
								Variable = "cboDisplay_var1",
								Value = "STREAMS",
							},
						},
					},
				},
			}
		);
		
		public object cboDisplay_MultiMap
		{
			get { return GetValue(cboDisplay_MultiMap_Property); }
		}


        /// <summary>
        /// Created only on the initial update and set back to null in Unload. While it is null, no
        /// watch or handler is attached.
        /// </summary>
        private ICxsDataWatch _watch;

        protected override void OnUpdateData()
        {
            // The base update runs first. The layout choice and watch setup run only on the
            // initial pass, so later updates never flip visibility or attach a second handler.
            base.OnUpdateData();

            if (IsInitialUpdate)
            {
                // Row #6 decides the layout. A null or empty id string shows the regular grid, and
                // any other value shows the batch grid. Both visibilities start Collapsed, so
                // exactly one becomes Visible here.
                if (string.IsNullOrEmpty(CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#6", "id"))))
                {
                    RegularVisibility = System.Windows.Visibility.Visible;
                    BatchVisibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    RegularVisibility = System.Windows.Visibility.Collapsed;
                    BatchVisibility = System.Windows.Visibility.Visible;
                }
                
                // Each path is expanded once here. A row whose expansion is null or empty is
                // skipped below and not watched.
                string Label1Path = ExpandDataPath("@main.Stream Results.Table.#3");
                string Label2Path = ExpandDataPath("@main.Stream Results.Table.#4");
                string Label3Path = ExpandDataPath("@main.Stream Results.Table.#5");
                string Label4Path = ExpandDataPath("@main.Stream Results.Table.#6");
                string Label5Path = ExpandDataPath("@main.Stream Results.Table.#7");
                string Label6Path = ExpandDataPath("@main.Stream Results.Table.#8");

                // Must exist before the handler is attached; Unload skips it while it is null.
                _watch = CreateCxsWatch();

                if (!string.IsNullOrEmpty(Label1Path))
                {
                    _watch.AddWatch(Label1Path, "id");
                }
                if (!string.IsNullOrEmpty(Label2Path))
                {
                    _watch.AddWatch(Label2Path, "id");
                }
                if (!string.IsNullOrEmpty(Label3Path))
                {
                    _watch.AddWatch(Label3Path, "id");
                }
                if (!string.IsNullOrEmpty(Label4Path))
                {
                    _watch.AddWatch(Label4Path, "id");
                }
                if (!string.IsNullOrEmpty(Label5Path))
                {
                    _watch.AddWatch(Label5Path, "id");
                }
                if (!string.IsNullOrEmpty(Label6Path))
                {
                    _watch.AddWatch(Label6Path, "id");
                }
                
                // Attached only after every available path is added. Unload removes it before
                // unloading the watch.
                _watch.ValuesChanged += _watch_ValuesChanged;
            }
        }

        /// <summary>
        /// The handler gets only plain EventArgs and cannot tell which row changed, so any change
        /// re-raises all six label notifications. Each getter then re-reads its row.
        /// </summary>
        private void _watch_ValuesChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("label1");
            OnPropertyChanged("label2");
            OnPropertyChanged("label3");
            OnPropertyChanged("label4");
            OnPropertyChanged("label5");
            OnPropertyChanged("label6");
        }

        /// <summary>
        /// The base unload runs first. Then the handler is removed before the watch is unloaded and
        /// cleared, so a repeated Unload finds null and does nothing more.
        /// </summary>
        public override void Unload()
        {
            base.Unload();
            if (_watch != null)
            {
                _watch.ValuesChanged -= _watch_ValuesChanged;
                _watch.Unload();
                _watch = null;
            }
        }

        /// <summary>
        /// Each label reads its row's id on every access and nothing is cached. The watch handler
        /// is what prompts bindings to read the labels again.
        /// </summary>
        public String label1 => CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#3", "id"));

        public String label2 => CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#4", "id"));

        public String label3 => CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#5", "id"));

        public String label4 => CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#6", "id"));

        public String label5 => CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#7", "id"));

        public String label6 => CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#8", "id"));

        /// <summary>
        /// Both visibilities default to Collapsed until the initial update sets them. The setters
        /// raise change notification even when the value has not changed.
        /// </summary>
        private System.Windows.Visibility _RegularVisibility = System.Windows.Visibility.Collapsed;

        public System.Windows.Visibility RegularVisibility
        {
            get { return _RegularVisibility; }
            set { _RegularVisibility = value; OnPropertyChanged("RegularVisibility"); }

        }

        private System.Windows.Visibility _BatchVisibility = System.Windows.Visibility.Collapsed;

        public System.Windows.Visibility BatchVisibility
        {
            get { return _BatchVisibility; }
            set { _BatchVisibility = value; OnPropertyChanged("BatchVisibility"); }

        }
    }
}
