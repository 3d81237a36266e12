// Stand-in for SMLite.Models.LibId of the code's maker, whose library no registry serves:
// only the two members that the model library uses.
namespace SMLite.Models
{
    /// <summary>
    /// Концепт: библиотека и номер
    /// </summary>
    public class LibId
    {
        /// <summary>
        /// Библиотека
        /// </summary>
        public ushort Lib { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        public uint? Id { get; set; }
    }
}
