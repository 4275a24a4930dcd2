using System.Resources;

namespace MileLio.Commons.Properties
{
    /// <summary>
    /// Reads the strings of Messages.resx.
    /// </summary>
    public static class Messages
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("MileLio.Commons.Properties.Messages", typeof(Messages).Assembly);

        /// <summary>
        /// Written into a closing's comments when the closing is made for a change of cashier.
        /// </summary>
        public static string TipoArqueo_CambioCajero_MSG => resourceManager.GetString("TipoArqueo_CambioCajero_MSG");
    }
}
