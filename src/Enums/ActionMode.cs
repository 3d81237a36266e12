/*
 * Two-value mode that selects either Add or Update.
 */
namespace UMUploadFormalizedData.Model.Models.Enums
{
    public enum ActionMode
    {
        Add,

        Update
    }
}
