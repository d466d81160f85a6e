using System.Configuration;

namespace WAW.Properties {
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Mono schreibt Einstellungen, die noch ihren Vorgabewert haben, leer in die user.config;
        /// darum wird jeder Wert vor dem Speichern neu gesetzt.
        /// </summary>
        public override void Save() {
            foreach (SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }
    }
}
