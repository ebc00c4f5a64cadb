namespace SoftwareProcessor
{
    /// <summary>
    /// Classe Statica
    /// Configurazione del programma
    /// </summary>
    public static class SoftwareConfig
    {
        #region Public Static Property
        /// <summary>
        /// Nome del programma, sostituito alle parole chiave {swprocessor_software_name} e {swprocessor_software_name_lower}
        /// </summary>
        public static string SwName { get; set; } = "Program";
        #endregion Public Static Property
    }
}
