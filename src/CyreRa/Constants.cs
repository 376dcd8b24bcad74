namespace CyreRa.Constants
{
    /// <summary>
    /// The modem module of the panel, as the status packet's Modelo_modulo byte reports it.
    /// </summary>
    public enum ModuleModel
    {
        Default = 0,
        EC200A = 1
    }
}

namespace CyreRa
{
    /// <summary>
    /// Type codes of panels that have no model class of their own. No model's FirmwareCode uses
    /// these values.
    /// </summary>
    public enum EquipCode : byte
    {
        MP1TDA8AI = 99,
        MP1TDA16 = 100,
        eMg260 = 101,
        MLoopBravo = 102
    }
}
