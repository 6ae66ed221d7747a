// Stand-in for the host program: its resource classes. Each string returns its own name and the
// resource managers hold nothing.
using System.Globalization;
using System.Resources;

namespace BelneLia.LanroVex.Localization
{
    public static class WpfFormsResources
    {
        public static string MMMaterial_Eoopti_Model_Display1 => nameof(MMMaterial_Eoopti_Model_Display1);

        public static string MMMaterial_Eoopti_Model_Prompt1 => nameof(MMMaterial_Eoopti_Model_Prompt1);

        public static string MMMaterial_Input_ConvSol_Prompt1 => nameof(MMMaterial_Input_ConvSol_Prompt1);

        public static string MMMaterial_Input_ConvSol_Prompt2 => nameof(MMMaterial_Input_ConvSol_Prompt2);

        public static string MMMaterial_Input_MixedPha_Prompt1 => nameof(MMMaterial_Input_MixedPha_Prompt1);

        public static string MMMaterial_Input_MixedPha_Prompt2 => nameof(MMMaterial_Input_MixedPha_Prompt2);

        public static string MMMaterial_Input_MixedPha_Prompt3 => nameof(MMMaterial_Input_MixedPha_Prompt3);

        public static string MMMaterial_Input_NCSolid_Prompt1 => nameof(MMMaterial_Input_NCSolid_Prompt1);

        public static string MMMaterial_Input_NCSolid_Prompt2 => nameof(MMMaterial_Input_NCSolid_Prompt2);

        public static string MMMaterial_Input_Specif_Display1 => nameof(MMMaterial_Input_Specif_Display1);
    }

    public static class ApwnResources
    {
        public static string MMMaterial_Input_Stratt_Title => nameof(MMMaterial_Input_Stratt_Title);
    }

    public static class Resource
    {
        public static string MMMaterial_Input_Info_Name => nameof(MMMaterial_Input_Info_Name);

        public static string MMMaterial_Input_Info_From => nameof(MMMaterial_Input_Info_From);

        public static string MMMaterial_Input_Info_To => nameof(MMMaterial_Input_Info_To);
    }

    public static class ApwnRecTypeResource
    {
        public static ResourceManager ResourceManager { get; } = new EmptyResourceManager();

        public static CultureInfo Culture { get; set; }

        private sealed class EmptyResourceManager : ResourceManager
        {
            /// <summary>
            /// Gives null for every name and culture, while the .NET ResourceManager looks the name
            /// up in its resource sets.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                return null;
            }
        }
    }
}

namespace BelneLia.LanroVex.Localization.Properties
{
    public static class Resources
    {
        public static string MMMaterial_Input_MixedPha_Display1 => nameof(MMMaterial_Input_MixedPha_Display1);

        public static string MMMaterial_Input_MixedPha_Display2 => nameof(MMMaterial_Input_MixedPha_Display2);

        public static string MMMaterial_Input_MixedPha_Display3 => nameof(MMMaterial_Input_MixedPha_Display3);
    }
}
