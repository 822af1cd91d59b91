namespace Evmevan.DotTail.Properties {
    
    
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        // Mono saves a setting that still holds its default as an empty value, which reads back as
        // another value (an empty colour), so such a setting is saved as its default's text.
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                if (value.UsingDefaultValue) {
                    value.SerializedValue = value.Property.DefaultValue;
                }
            }
        }
    }
}
