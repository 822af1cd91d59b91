namespace Evmevan.DotTail.Properties {
    
    
    internal sealed partial class Settings {
        
        public Settings() {
        }
    }
}
