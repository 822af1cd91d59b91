namespace Evmevan.DotTail.Properties {
    
    
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        // Mono saves a setting that holds its default, or was never read, as an empty value, which
        // reads back as another value (an empty colour), so such a setting is saved as its default's text.
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                if (string.IsNullOrEmpty(value.SerializedValue as string)) {
                    value.SerializedValue = value.Property.DefaultValue;
                }
            }
        }
    }
}
