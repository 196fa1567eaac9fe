/*
 * Stores each account's settings as JSON text in SettingValue, keyed by AccountName. ToModal turns
 * it into a SystemSettingModel, and ToJson turns a model back into text for storage.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;

namespace ValriRex.Shared.Models.SystemCore
{
    public class SystemSetting
    {
        [Key]
        public string AccountName { get; set; }
        public string SettingValue { get; set; }
        

        public SystemSettingModel ToModal()
        {
            if( string.IsNullOrWhiteSpace( this.SettingValue ) )
            {
                // Blank or whitespace text gives a model with default values, so a new account
                // reads as FCRUnit "Kg/b" and WeightCriteria "Daily".
                return new SystemSettingModel();
            }
            // Malformed JSON makes JsonSerializer throw JsonException, and the literal text null
            // yields a null result.
            return  JsonSerializer.Deserialize<SystemSettingModel>(this.SettingValue);
        }

    }

    public class SystemSettingModel
    {
        public bool IsAddingRecordDays { get; set; }
        public int AddingRecordDays { get; set; }
        public bool IsEditingRecordDays { get; set; }
        public int EditingRecordDays { get; set; }

        public bool IsSupervisorCanLiftWithoutAcceptance { get; set; }
         

        public string ToJson()
        {
            if (this == null)
            {
                return "";
            }
            return JsonSerializer.Serialize(this);
        }

        /// <summary>
        /// Properties missing from stored JSON keep these initializer values when the text is
        /// deserialized.
        /// </summary>
        public string FCRUnit { get; set; } = "Kg/b";

        public string WeightCriteria { get; set; } = "Daily";
    }
}
