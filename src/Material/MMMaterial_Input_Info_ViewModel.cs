/*
 * Presents a stream's info tab by binding view properties to data paths relative to the main
 * record: name, type, first source and destination port entries, description and comments. On the
 * first data update, an empty description input is seeded from the setup report-options text, and
 * description_var is then pointed at the description input. The type is shown as a localized,
 * read-only label. That label's resource key is built from a record type derived from the main
 * data path and from the raw type value.
 */
namespace BelneLia.LanroVex.MMForms.Streams.Material {
    using BelneLia.AspenCxs.CxsViewModel;
    using BelneLia.AspenCxs.CxsViewModel.ViewData;
    using BelneLia.LanroVex.Localization;
    using BelneLia.LanroVex.MMControls;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Linq;
    

    public class MMMaterial_Input_Info_ViewModel : MMTabPageViewModel {
        
        /// <summary>
        /// Bound to the main record itself, so the shown name is the record's own value rather than
        /// an attribute or child.
        /// </summary>
        public static readonly CxvPropertyDeclaration streamName_var_Property = CxvPropertyDeclaration.Register("streamName_var", typeof(MMMaterial_Input_Info_ViewModel), new CxvVariableProperty {
            DataPath = "@main",
            ExposeAs = CxvVariableTypeCode.String,
            IsReadOnly = new Nullable<bool>(true),
            IsCalculated = new Nullable<bool>(false),
            VariablePrompt = "The name of the stream",
            VariablePromptResourceKey = nameof(Resource.MMMaterial_Input_Info_Name),
        });
        
        /// <summary>
        /// Reads the "type" attribute of the main record; the raw value is replaced by a localized
        /// label in the streamType_var getter.
        /// </summary>
        public static readonly CxvPropertyDeclaration streamType_var_Property = CxvPropertyDeclaration.Register("streamType_var", typeof(MMMaterial_Input_Info_ViewModel), new CxvVariableProperty {
            DataPath = "@main",
            DataAttribute = "type",
            ExposeAs = CxvVariableTypeCode.Enum,
            IsReadOnly = new Nullable<bool>(false),
        });
        
        /// <summary>
        /// Only the #0 entry under Ports.SOURCE is bound; toValue_var mirrors this for Ports.DEST.
        /// </summary>
        public static readonly CxvPropertyDeclaration fromValue_var_Property = CxvPropertyDeclaration.Register("fromValue_var", typeof(MMMaterial_Input_Info_ViewModel), new CxvVariableProperty {
            DataPath = "@main.Ports.SOURCE.#0",
            ExposeAs = CxvVariableTypeCode.String,
            IsReadOnly = new Nullable<bool>(true),
            IsCalculated = new Nullable<bool>(false),
            VariablePrompt = "The source of the stream",
            VariablePromptResourceKey = nameof(Resource.MMMaterial_Input_Info_From),
        });
        
        public static readonly CxvPropertyDeclaration toValue_var_Property = CxvPropertyDeclaration.Register("toValue_var", typeof(MMMaterial_Input_Info_ViewModel), new CxvVariableProperty {
            DataPath = "@main.Ports.DEST.#0",
            ExposeAs = CxvVariableTypeCode.String,
            IsReadOnly = new Nullable<bool>(true),
            IsCalculated = new Nullable<bool>(false),
            VariablePrompt = "The destination of the stream",
            VariablePromptResourceKey = nameof(Resource.MMMaterial_Input_Info_To),
        });
        
        /// <summary>
        /// All seeding work is gated on the initial update, so a description the user clears later
        /// is not refilled from the report options.
        /// </summary>
        protected override void OnUpdateData() {
            if (this.IsInitialUpdate) {
                // An existing description is never overwritten; seeding happens only when the
                // input resolves to null or empty.
                if (string.IsNullOrEmpty(this.ResolveViewPropertyPath("descriptionInput_var.Value") as string)) {
                    string tmpDescription = this.ResolveViewPropertyPath("reportOptions_var.Value") as string;
                    if (!string.IsNullOrEmpty(tmpDescription)) {
                        // Writes to the same path that descriptionInput_var is declared on, so the
                        // seeded text appears in that input.
                        this.ExpandDataPathAndSet("@main.Input.DESCRIPTION", "value", tmpDescription);
                    }
                }
                description_var = this.descriptionInput_var; // Overwrite standard description variable.
            }
            base.OnUpdateData();
        }
        
        /// <summary>
        /// Empty means not derived yet; once set to "streams" it is cached for the life of the
        /// instance.
        /// </summary>
        private string _recType = string.Empty;
        
        public object streamName_var {
            get {
                return this.GetValue(streamName_var_Property);
            }
        }
        
        private string RecType {
            get {
                // Derive recType from data path
                if (string.IsNullOrEmpty(_recType) && this.ExpandDataPath("@main").Replace("Top.appModelV8.", string.Empty).StartsWith("Streams")) {
                    _recType = "streams";
                }
                
                return _recType;
            }
        }

        /// <summary>
        /// Match the option with 'ApwnRecTypeResource'
        /// </summary>
        private string GetLocalizedOptionValue(string key, string defaultOptionValue) {
            string localizedOptionValue = string.Empty;
            if (!string.IsNullOrEmpty(key)) {
                // Example: "rectype_streams_MIX-1" becomes "rectype_streams_mix_1"; with an empty
                // RecType the key has a double underscore and usually finds nothing.
                string resourceKey = Regex.Replace(key, "[^a-zA-Z0-9]", "_").ToLower();
                localizedOptionValue = ApwnRecTypeResource.ResourceManager.GetObject(resourceKey, ApwnRecTypeResource.Culture) as string;
            }
            // Falls back to the default when the key is empty, the resource is missing, or it is
            // not a string, since the as-cast then yields null.
            if (!string.IsNullOrEmpty(localizedOptionValue)) {
                return localizedOptionValue;
            }
            
            return defaultOptionValue;
        }
        
        public object streamType_var {
            get {
                CxvVariableData typeVar = this.GetValue(streamType_var_Property) as CxvVariableData;
                // Null or empty values pass through unchanged as the original data object.
                if (typeVar != null && typeVar.Value != null && !string.IsNullOrEmpty(typeVar.Value.ToString())) {
                    string localizedType = GetLocalizedOptionValue("rectype_" + RecType + "_" + typeVar.Value.ToString(), typeVar.Value.ToString());
                    // Wrapping in new manual data makes the shown type read-only text, even though
                    // the declaration itself is writable.
                    return new CxvManualVariableData{ Value = localizedType, IsReadOnly = true, IsCalculated = false };
                } else {
                    return typeVar;
                }
            }
        }
        
        public object fromValue_var {
            get {
                return this.GetValue(fromValue_var_Property);
            }
        }
        
        public object toValue_var {
            get {
                return this.GetValue(toValue_var_Property);
            }
        }
        
        /// <summary>
        /// Assigned only in OnUpdateData; the setter raises the change notification so bound views
        /// pick up the swap.
        /// </summary>
        object _description_var;
        public object description_var {
            get { return _description_var; }
            private set {
                _description_var = value;
                OnPropertyChanged("description_var");
            }
        }
        
        /// <summary>
        /// Marked as entered input, unlike the read-only display variables above.
        /// </summary>
        public static readonly CxvPropertyDeclaration descriptionInput_var_Property = CxvPropertyDeclaration.Register("descriptionInput_var", typeof(MMMaterial_Input_Info_ViewModel), new CxvVariableProperty {
            DataPath = "@main.Input.DESCRIPTION",
            IsReadOnly = new Nullable<bool>(false),
            IsCalculated = new Nullable<bool>(false),
            IsEntered = new Nullable<bool>(true),
        });
        
        public object descriptionInput_var {
            get {
                return this.GetValue(descriptionInput_var_Property);
            }
        }
        
        /// <summary>
        /// Climbs two parents from the main record into the setup's report options; OnUpdateData
        /// reads its value as the default description.
        /// </summary>
        public static readonly CxvPropertyDeclaration reportOptions_varProperty = CxvPropertyDeclaration.Register("reportOptions_var", typeof(MMMaterial_Input_Info_ViewModel), new CxvVariableProperty {
            DataPath = "@main.@parent.@parent.Setup.ReportOptions.Stream-Names.Input.TEXT.@id",
            IsReadOnly = new Nullable<bool>(false),
            IsCalculated = new Nullable<bool>(false),
            IsEntered = new Nullable<bool>(true),
        });
        
        public object reportOptions_var {
            get {
                return this.GetValue(reportOptions_varProperty);
            }
        }
        
        /// <summary>
        /// Uses a description property declaration rather than a variable property, bound to the
        /// record's Comments node.
        /// </summary>
        public static readonly CxvPropertyDeclaration comments_var_Property = CxvPropertyDeclaration.Register("comments_var", typeof(MMMaterial_Input_Info_ViewModel), new CxvDescriptionProperty {
            DataPath = "@main.Comments",
        });
        
        public object comments_var {
            get {
                return this.GetValue(comments_var_Property);
            }
        }
    }
}
