/*
 * Holds fixed two-caption button sets to pass as options to the message box control, which makes
 * the last caption its cancel button.
 */
namespace BradaVan.Common.Visual
{
    public class SyMessageBoxButton
    {
        public static readonly string[] YesNo = new string[2]
        {
            "Yes",
            "No"
        };
        public static readonly string[] Continue = new string[2]
        {
            "Continue",
            "Cancel"
        };
        public static readonly string[] Update = new string[2]
        {
            "Update",
            "Cancel"
        };
    }
}
